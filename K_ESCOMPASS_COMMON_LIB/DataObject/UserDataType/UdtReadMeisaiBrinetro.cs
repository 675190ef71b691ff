using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read明細Brinetro
    /// </summary>
    [DataContract]
    public partial class UdtReadMeisaiBrinetro : KUserDataTypeBase
    {
        /// <summary>
        /// IS明細フラグ
        /// </summary>
        [DataMember]
        public bool IS_MEISAI_FLG { get; set; }

        /// <summary>
        /// KAISO
        /// </summary>
        [DataMember]
        public string KAISO { get; set; }

        /// <summary>
        /// 明細備考0
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO_0 { get; set; }

        /// <summary>
        /// 明細KG0
        /// </summary>
        [DataMember]
        public string MEISAI_KG_0 { get; set; }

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
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public string MEISAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 明細SU0
        /// </summary>
        [DataMember]
        public string MEISAI_SU_0 { get; set; }

        /// <summary>
        /// 明細TN0
        /// </summary>
        [DataMember]
        public string MEISAI_TN_0 { get; set; }

        /// <summary>
        /// 明細ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int MEISAI_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public int? OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public int? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// SEKISAN備考
        /// </summary>
        [DataMember]
        public string SEKISAN_BIKO { get; set; }

        /// <summary>
        /// 単位名称0
        /// </summary>
        [DataMember]
        public string TANI_NM_0 { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// TREEレベル
        /// </summary>
        [DataMember]
        public int TREE_LEVEL { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳TREE表示NoPATH
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TREE_DISP_NO_PATH { get; set; }
    }
}
