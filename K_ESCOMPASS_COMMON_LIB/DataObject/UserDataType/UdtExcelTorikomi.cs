using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ExcelTorikomi
    /// </summary>
    [DataContract]
    public class UdtExcelTorikomi : KUserDataTypeBase
    {
        /// <summary>
        /// EXCELTORIKOMI名称
        /// </summary>
        [DataMember]
        public string EXCEL_TORIKOMI_NM { get; set; }

        /// <summary>
        /// EXCELTORIKOMINo
        /// </summary>
        [DataMember]
        public int? EXCEL_TORIKOMI_NO { get; set; }

        /// <summary>
        /// FORMATEXCELHEADEROUTPUT
        /// </summary>
        [DataMember]
        public string FORMAT_EXCEL_HEADER_OUTPUT { get; set; }

        /// <summary>
        /// FORMATEXCELTITLEOUTPUT
        /// </summary>
        [DataMember]
        public string FORMAT_EXCEL_TITLE_OUTPUT { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI1
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_1 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI10
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_10 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI11
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_11 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI12
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_12 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI13
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_13 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI14
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_14 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI15
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_15 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI16
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_16 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI17
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_17 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI18
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_18 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI19
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_19 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI2
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_2 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI20
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_20 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI3
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_3 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI4
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_4 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI5
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_5 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI6
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_6 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI7
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_7 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI8
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_8 { get; set; }

        /// <summary>
        /// 計レベルHANTEIMOJI9
        /// </summary>
        [DataMember]
        public string KEI_LEVEL_HANTEIMOJI_9 { get; set; }

        /// <summary>
        /// 計レベル区分1
        /// </summary>
        [DataMember]
        public int KEI_LEVEL_KBN_1 { get; set; }

        /// <summary>
        /// 計レベル区分10
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_10 { get; set; }

        /// <summary>
        /// 計レベル区分11
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_11 { get; set; }

        /// <summary>
        /// 計レベル区分12
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_12 { get; set; }

        /// <summary>
        /// 計レベル区分13
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_13 { get; set; }

        /// <summary>
        /// 計レベル区分14
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_14 { get; set; }

        /// <summary>
        /// 計レベル区分15
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_15 { get; set; }

        /// <summary>
        /// 計レベル区分16
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_16 { get; set; }

        /// <summary>
        /// 計レベル区分17
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_17 { get; set; }

        /// <summary>
        /// 計レベル区分18
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_18 { get; set; }

        /// <summary>
        /// 計レベル区分19
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_19 { get; set; }

        /// <summary>
        /// 計レベル区分2
        /// </summary>
        [DataMember]
        public int KEI_LEVEL_KBN_2 { get; set; }

        /// <summary>
        /// 計レベル区分20
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_20 { get; set; }

        /// <summary>
        /// 計レベル区分3
        /// </summary>
        [DataMember]
        public int KEI_LEVEL_KBN_3 { get; set; }

        /// <summary>
        /// 計レベル区分4
        /// </summary>
        [DataMember]
        public int KEI_LEVEL_KBN_4 { get; set; }

        /// <summary>
        /// 計レベル区分5
        /// </summary>
        [DataMember]
        public int KEI_LEVEL_KBN_5 { get; set; }

        /// <summary>
        /// 計レベル区分6
        /// </summary>
        [DataMember]
        public int KEI_LEVEL_KBN_6 { get; set; }

        /// <summary>
        /// 計レベル区分7
        /// </summary>
        [DataMember]
        public int KEI_LEVEL_KBN_7 { get; set; }

        /// <summary>
        /// 計レベル区分8
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_8 { get; set; }

        /// <summary>
        /// 計レベル区分9
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_9 { get; set; }

        /// <summary>
        /// 明細GYOSUフラグ
        /// </summary>
        [DataMember]
        public bool MEISAI_GYOSU_FLG { get; set; }

        /// <summary>
        /// 明細KAISHIGYO
        /// </summary>
        [DataMember]
        public int MEISAI_KAISHI_GYO { get; set; }

        /// <summary>
        /// 明細KEISHIKIフラグ
        /// </summary>
        [DataMember]
        public bool MEISAI_KEISHIKI_FLG { get; set; }

        /// <summary>
        /// SHOSUSHORI区分
        /// </summary>
        [DataMember]
        public int SHOSU_SHORI_KBN { get; set; }

        /// <summary>
        /// TANE
        /// </summary>
        [DataMember]
        public int TANE { get; set; }

        /// <summary>
        /// TANEENDDATE
        /// </summary>
        [DataMember]
        public DateTime TANE_ENDDATE { get; set; }

        /// <summary>
        /// UDATE
        /// </summary>
        [DataMember]
        public DateTime UDATE { get; set; }

        /// <summary>
        /// VER3フラグ
        /// </summary>
        [DataMember]
        public bool VER3_FLG { get; set; }
    }
}
