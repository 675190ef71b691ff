using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Baisu明細一覧
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtBaisuMeisaiList : KUserDataTypeBase
    {
        /// <summary>
        /// HAIJOフラグFIRST
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG_FIRST { get; set; }

        /// <summary>
        /// HAIJOフラグSECOND
        /// </summary>
        [DataMember]
        public bool HAIJO_FLG_SECOND { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// 明細備考FIRST
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO_FIRST { get; set; }

        /// <summary>
        /// 明細名称FIRST
        /// </summary>
        [DataMember]
        public string MEISAI_NM_FIRST { get; set; }

        /// <summary>
        /// 明細名称SECOND
        /// </summary>
        [DataMember]
        public string MEISAI_NM_SECOND { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細TNFIRST
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN_FIRST { get; set; }

        /// <summary>
        /// 明細TNSECOND
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN_SECOND { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_NM { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM { get; set; }

        /// <summary>
        /// SUMKGFIRST
        /// </summary>
        [DataMember]
        public decimal? SUM_KG_FIRST { get; set; }

        /// <summary>
        /// SUMKGSECOND
        /// </summary>
        [DataMember]
        public decimal? SUM_KG_SECOND { get; set; }

        /// <summary>
        /// SUMSUSECOND
        /// </summary>
        [DataMember]
        public decimal? SUM_SU_SECOND { get; set; }

        /// <summary>
        /// 単位コードSECOND
        /// </summary>
        [DataMember]
        public string TANI_CD_SECOND { get; set; }

        /// <summary>
        /// 単位名称SECOND
        /// </summary>
        [DataMember]
        public string TANI_NM_SECOND { get; set; }

        /// <summary>
        /// 摘要名称FIRST
        /// </summary>
        [DataMember]
        public string TEKIYO_NM_FIRST { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
