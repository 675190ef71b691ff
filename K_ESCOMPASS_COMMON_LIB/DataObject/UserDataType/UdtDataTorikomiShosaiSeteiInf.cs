using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DataTorikomi詳細設定Inf
    /// </summary>
    [DataContract]
    public partial class UdtDataTorikomiShosaiSeteiInf : KUserDataTypeBase
    {
        /// <summary>
        /// ALLNUM
        /// </summary>
        [DataMember]
        public decimal? ALL_NUM { get; set; }

        /// <summary>
        /// CMNOTIMPORTフラグ
        /// </summary>
        [DataMember]
        public bool CM_NOT_IMPORT_FLG { get; set; }

        /// <summary>
        /// DETAILALLNUM
        /// </summary>
        [DataMember]
        public decimal? DETAIL_ALL_NUM { get; set; }

        /// <summary>
        /// DETAILCOMMENTIMPORTフラグ
        /// </summary>
        [DataMember]
        public bool DETAIL_COMMENT_IMPORT_FLG { get; set; }

        /// <summary>
        /// DETAIL行STNUM
        /// </summary>
        [DataMember]
        public int? DETAIL_ROW_ST_NUM { get; set; }

        /// <summary>
        /// DETAILSHEETCHOICE
        /// </summary>
        [DataMember]
        public bool? DETAIL_SHEET_CHOICE { get; set; }

        /// <summary>
        /// ITEMDETAILROWSNUM
        /// </summary>
        [DataMember]
        public int? ITEM_DETAIL_ROWS_NUM { get; set; }

        /// <summary>
        /// NUMUNITCOMMENTフラグ
        /// </summary>
        [DataMember]
        public bool? NUM_UNIT_COMMENT_FLG { get; set; }

        /// <summary>
        /// NUMUNITSUMMARYフラグ
        /// </summary>
        [DataMember]
        public bool? NUM_UNIT_SUMMARY_FLG { get; set; }

        /// <summary>
        /// REMARKSCMCOMMENTフラグ
        /// </summary>
        [DataMember]
        public bool? REMARKS_CM_COMMENT_FLG { get; set; }

        /// <summary>
        /// SEPSHEETNOTIMPORTフラグ
        /// </summary>
        [DataMember]
        public bool SEP_SHEET_NOT_IMPORT_FLG { get; set; }

        /// <summary>
        /// SHOSUSHORI区分
        /// </summary>
        [DataMember]
        public CommonUtility.EFFECTIVE_TYPE? SHOSU_SHORI_KBN { get; set; }

        /// <summary>
        /// START行NUM
        /// </summary>
        [DataMember]
        public int? START_ROW_NUM { get; set; }

        /// <summary>
        /// WPNOTIMPORTフラグ
        /// </summary>
        [DataMember]
        public bool WP_NOT_IMPORT_FLG { get; set; }
    }
}
