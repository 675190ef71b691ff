using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// LineColor
    /// </summary>
    [DataContract]
    public partial class UdtLineColor : KUserDataTypeBase
    {
        /// <summary>
        /// LINECOLORHACCHUSHAコード
        /// </summary>
        [DataMember]
        public string LINE_COLOR_HACCHUSHA_CODE { get; set; }

        /// <summary>
        /// LINECOLOR端数フラグ
        /// </summary>
        [DataMember]
        public string LINE_COLOR_HASU_FLG { get; set; }

        /// <summary>
        /// LINECOLORJUCHUSHAコード
        /// </summary>
        [DataMember]
        public string LINE_COLOR_JUCHUSHA_CODE { get; set; }

        /// <summary>
        /// LINECOLORKAIGYOフラグ
        /// </summary>
        [DataMember]
        public string LINE_COLOR_KAIGYO_FLG { get; set; }

        /// <summary>
        /// LINECOLORKEIJO日付
        /// </summary>
        [DataMember]
        public string LINE_COLOR_KEIJO_DATE { get; set; }

        /// <summary>
        /// LINECOLORKISYATEXT
        /// </summary>
        [DataMember]
        public string LINE_COLOR_KISYATEXT { get; set; }

        /// <summary>
        /// LINECOLORKOUJIPLACEコード
        /// </summary>
        [DataMember]
        public string LINE_COLOR_KOUJI_PLACE_CODE { get; set; }

        /// <summary>
        /// LINECOLORKOUSEINOTE
        /// </summary>
        [DataMember]
        public string LINE_COLOR_KOUSEI_NOTE { get; set; }

        /// <summary>
        /// LINECOLOR明細KOUSEINOTE
        /// </summary>
        [DataMember]
        public string LINE_COLOR_MEISAI_KOUSEI_NOTE { get; set; }

        /// <summary>
        /// LINECOLORSEIKYU金額
        /// </summary>
        [DataMember]
        public decimal? LINE_COLOR_SEIKYU_KINGAKU { get; set; }

        /// <summary>
        /// LINECOLORSEIKYU単価
        /// </summary>
        [DataMember]
        public decimal? LINE_COLOR_SEIKYU_TANKA { get; set; }

        /// <summary>
        /// LINECOLORSHIIRESAKIコード
        /// </summary>
        [DataMember]
        public string LINE_COLOR_SHIIRESAKI_CODE { get; set; }

        /// <summary>
        /// LINECOLORSHIIRE金額
        /// </summary>
        [DataMember]
        public decimal? LINE_COLOR_SHIIRE_KINGAKU { get; set; }

        /// <summary>
        /// LINECOLORSHIIRE単価
        /// </summary>
        [DataMember]
        public decimal? LINE_COLOR_SHIIRE_TANKA { get; set; }

        /// <summary>
        /// LINECOLORSHOKEIKAZEIKB
        /// </summary>
        [DataMember]
        public string LINE_COLOR_SHOKEI_KAZEI_KB { get; set; }

        /// <summary>
        /// LINECOLORSHOUHIZEIRATE
        /// </summary>
        [DataMember]
        public string LINE_COLOR_SHOUHIZEI_RATE { get; set; }

        /// <summary>
        /// LINECOLORURIAGE金額
        /// </summary>
        [DataMember]
        public decimal? LINE_COLOR_URIAGE_KINGAKU { get; set; }

        /// <summary>
        /// LINECOLORURIAGE単価
        /// </summary>
        [DataMember]
        public decimal? LINE_COLOR_URIAGE_TANKA { get; set; }

        /// <summary>
        /// LINECOLORYAKUJYONo
        /// </summary>
        [DataMember]
        public int? LINE_COLOR_YAKUJYO_NO { get; set; }
    }
}
