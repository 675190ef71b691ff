using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read明細SynomexExcel
    /// </summary>
    [DataContract]
    public partial class UdtReadMeisaiSynomexExcel : KUserDataTypeBase
    {
        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get; set; }

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public object BUI_NM { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// IS明細フラグ
        /// </summary>
        [DataMember]
        public bool IS_MEISAI_FLG { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 明細備考0
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO_0 { get; set; }

        /// <summary>
        /// 明細備考1
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO_1 { get; set; }

        /// <summary>
        /// 明細備考2
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO_2 { get; set; }

        /// <summary>
        /// 明細備考3
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO_3 { get; set; }

        /// <summary>
        /// 明細KG0
        /// </summary>
        [DataMember]
        public int? MEISAI_KG_0 { get; set; }

        /// <summary>
        /// 明細KG1
        /// </summary>
        [DataMember]
        public int? MEISAI_KG_1 { get; set; }

        /// <summary>
        /// 明細KG2
        /// </summary>
        [DataMember]
        public int? MEISAI_KG_2 { get; set; }

        /// <summary>
        /// 明細KG3
        /// </summary>
        [DataMember]
        public int? MEISAI_KG_3 { get; set; }

        /// <summary>
        /// 明細KINUCHI区分0
        /// </summary>
        [DataMember]
        public int MEISAI_KIN_UCHI_KBN_0 { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細SU0
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_0 { get; set; }

        /// <summary>
        /// 明細SU1
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_1 { get; set; }

        /// <summary>
        /// 明細SU2
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_2 { get; set; }

        /// <summary>
        /// 明細SU3
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_3 { get; set; }

        /// <summary>
        /// 明細TN0
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_0 { get; set; }

        /// <summary>
        /// 明細TN1
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_1 { get; set; }

        /// <summary>
        /// 明細TN2
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN_2 { get; set; }

        /// <summary>
        /// 明細TN3
        /// </summary>
        [DataMember]
        public int? MEISAI_TN_3 { get; set; }

        /// <summary>
        /// 明細ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int MEISAI_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public int? NAIGAI_KBN { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 単位名称0
        /// </summary>
        [DataMember]
        public object TANI_NM_0 { get; set; }

        /// <summary>
        /// 単位名称1
        /// </summary>
        [DataMember]
        public object TANI_NM_1 { get; set; }

        /// <summary>
        /// 単位名称2
        /// </summary>
        [DataMember]
        public object TANI_NM_2 { get; set; }

        /// <summary>
        /// 単位名称3
        /// </summary>
        [DataMember]
        public object TANI_NM_3 { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// TREE表示NoPATH
        /// </summary>
        [DataMember]
        public string TREE_DISP_NO_PATH { get; set; }

        /// <summary>
        /// TREEレベル
        /// </summary>
        [DataMember]
        public int TREE_LEVEL { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
