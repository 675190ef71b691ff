using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// KamokubetsuSim集計一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuSimShukeiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目表示No
        /// </summary>
        [DataMember]
        public int? KAMOKU_DISP_NO { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 行No
        /// </summary>
        [DataMember]
        public int? ROW_NO { get; set; }

        /// <summary>
        /// 集計COMMENT
        /// </summary>
        [DataMember]
        public string SHUKEI_COMMENT { get; set; }

        /// <summary>
        /// 集計COMMENT2
        /// </summary>
        [DataMember]
        public string SHUKEI_COMMENT_2 { get; set; }

        /// <summary>
        /// 集計COMMENTCOLOR
        /// </summary>
        [DataMember]
        public string SHUKEI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 集計COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public string SHUKEI_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// 集計KG
        /// </summary>
        [DataMember]
        public decimal? SHUKEI_KG { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public decimal? SURYO { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public decimal? TANKA { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// TN変更RT
        /// </summary>
        [DataMember]
        public string TN_HENKO_RT { get; set; }

        /// <summary>
        /// UCHITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_TN_KOTEI_FLG { get; set; }
    }
}
