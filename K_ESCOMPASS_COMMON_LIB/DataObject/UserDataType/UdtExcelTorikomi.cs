using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ExcelTorikomi
    /// </summary>
    [DataContract]
    public partial class UdtExcelTorikomi : KUserDataTypeBase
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
        /// KAISO1
        /// </summary>
        [DataMember]
        public string KAISO_1 { get; set; }

        /// <summary>
        /// KAISO10
        /// </summary>
        [DataMember]
        public string KAISO_10 { get; set; }

        /// <summary>
        /// KAISO11
        /// </summary>
        [DataMember]
        public string KAISO_11 { get; set; }

        /// <summary>
        /// KAISO12
        /// </summary>
        [DataMember]
        public string KAISO_12 { get; set; }

        /// <summary>
        /// KAISO13
        /// </summary>
        [DataMember]
        public string KAISO_13 { get; set; }

        /// <summary>
        /// KAISO14
        /// </summary>
        [DataMember]
        public string KAISO_14 { get; set; }

        /// <summary>
        /// KAISO15
        /// </summary>
        [DataMember]
        public string KAISO_15 { get; set; }

        /// <summary>
        /// KAISO2
        /// </summary>
        [DataMember]
        public string KAISO_2 { get; set; }

        /// <summary>
        /// KAISO3
        /// </summary>
        [DataMember]
        public string KAISO_3 { get; set; }

        /// <summary>
        /// KAISO4
        /// </summary>
        [DataMember]
        public string KAISO_4 { get; set; }

        /// <summary>
        /// KAISO5
        /// </summary>
        [DataMember]
        public string KAISO_5 { get; set; }

        /// <summary>
        /// KAISO6
        /// </summary>
        [DataMember]
        public string KAISO_6 { get; set; }

        /// <summary>
        /// KAISO7
        /// </summary>
        [DataMember]
        public string KAISO_7 { get; set; }

        /// <summary>
        /// KAISO8
        /// </summary>
        [DataMember]
        public string KAISO_8 { get; set; }

        /// <summary>
        /// KAISO9
        /// </summary>
        [DataMember]
        public string KAISO_9 { get; set; }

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
        public int? KEI_LEVEL_KBN_1 { get; set; }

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
        public int? KEI_LEVEL_KBN_2 { get; set; }

        /// <summary>
        /// 計レベル区分20
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_20 { get; set; }

        /// <summary>
        /// 計レベル区分3
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_3 { get; set; }

        /// <summary>
        /// 計レベル区分4
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_4 { get; set; }

        /// <summary>
        /// 計レベル区分5
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_5 { get; set; }

        /// <summary>
        /// 計レベル区分6
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_6 { get; set; }

        /// <summary>
        /// 計レベル区分7
        /// </summary>
        [DataMember]
        public int? KEI_LEVEL_KBN_7 { get; set; }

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
        public bool? MEISAI_GYOSU_FLG { get; set; }

        /// <summary>
        /// 明細KAISHIGYO
        /// </summary>
        [DataMember]
        public int? MEISAI_KAISHI_GYO { get; set; }

        /// <summary>
        /// 明細KEISHIKIフラグ
        /// </summary>
        [DataMember]
        public bool? MEISAI_KEISHIKI_FLG { get; set; }

        /// <summary>
        /// 明細SOGYOSU
        /// </summary>
        [DataMember]
        public int? MEISAI_SOGYO_SU { get; set; }

        /// <summary>
        /// 明細T名称
        /// </summary>
        [DataMember]
        public object MEISAI_T_NM { get; set; }

        /// <summary>
        /// PAGEKAISHIGYO
        /// </summary>
        [DataMember]
        public int? PAGE_KAISHI_GYO { get; set; }

        /// <summary>
        /// PAGESOGYOSU
        /// </summary>
        [DataMember]
        public int PAGE_SOGYO_SU { get; set; }

        /// <summary>
        /// RETSU備考
        /// </summary>
        [DataMember]
        public string RETSU_BIKO { get; set; }

        /// <summary>
        /// RETSU備考2
        /// </summary>
        [DataMember]
        public string RETSU_BIKO_2 { get; set; }

        /// <summary>
        /// RETSU備考3
        /// </summary>
        [DataMember]
        public string RETSU_BIKO_3 { get; set; }

        /// <summary>
        /// RETSU備考UE
        /// </summary>
        [DataMember]
        public string RETSU_BIKO_UE { get; set; }

        /// <summary>
        /// RETSUBUGAKARI
        /// </summary>
        [DataMember]
        public string RETSU_BUGAKARI { get; set; }

        /// <summary>
        /// RETSU部位
        /// </summary>
        [DataMember]
        public string RETSU_BUI { get; set; }

        /// <summary>
        /// RETSUGAKU
        /// </summary>
        [DataMember]
        public string RETSU_GAKU { get; set; }

        /// <summary>
        /// RETSUGYOZOKUSEI
        /// </summary>
        [DataMember]
        public string RETSU_GYO_ZOKUSEI { get; set; }

        /// <summary>
        /// RETSUKIGO
        /// </summary>
        [DataMember]
        public string RETSU_KIGO { get; set; }

        /// <summary>
        /// RETSU工費種別
        /// </summary>
        [DataMember]
        public string RETSU_KOHI_SHUBETSU { get; set; }

        /// <summary>
        /// RETSUMAKER
        /// </summary>
        [DataMember]
        public string RETSU_MAKER { get; set; }

        /// <summary>
        /// RETSU名称
        /// </summary>
        [DataMember]
        public string RETSU_NM { get; set; }

        /// <summary>
        /// RETSU名称UE
        /// </summary>
        [DataMember]
        public string RETSU_NM_UE { get; set; }

        /// <summary>
        /// RETSUSEKISAN備考
        /// </summary>
        [DataMember]
        public string RETSU_SEKISAN_BIKO { get; set; }

        /// <summary>
        /// RETSUSU
        /// </summary>
        [DataMember]
        public string RETSU_SU { get; set; }

        /// <summary>
        /// RETSU単位
        /// </summary>
        [DataMember]
        public string RETSU_TANI { get; set; }

        /// <summary>
        /// RETSU単価
        /// </summary>
        [DataMember]
        public string RETSU_TANKA { get; set; }

        /// <summary>
        /// RETSUTEIKA
        /// </summary>
        [DataMember]
        public string RETSU_TEIKA { get; set; }

        /// <summary>
        /// RETSUTEI掛率コード
        /// </summary>
        [DataMember]
        public string RETSU_TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// RETSU摘要1
        /// </summary>
        [DataMember]
        public string RETSU_TEKIYO_1 { get; set; }

        /// <summary>
        /// RETSU摘要2
        /// </summary>
        [DataMember]
        public string RETSU_TEKIYO_2 { get; set; }

        /// <summary>
        /// RETSU摘要3
        /// </summary>
        [DataMember]
        public string RETSU_TEKIYO_3 { get; set; }

        /// <summary>
        /// RETSU摘要下
        /// </summary>
        [DataMember]
        public string RETSU_TEKIYO_SHITA { get; set; }

        /// <summary>
        /// RETSU摘要UE
        /// </summary>
        [DataMember]
        public string RETSU_TEKIYO_UE { get; set; }

        /// <summary>
        /// SHOSUSHORI区分
        /// </summary>
        [DataMember]
        public CommonUtility.EFFECTIVE_TYPE? SHOSU_SHORI_KBN { get; set; }

        /// <summary>
        /// UCHIWAKEMEISAIGYOSU
        /// </summary>
        [DataMember]
        public int? UCHIWAKEMEISAI_GYOSU { get; set; }

        /// <summary>
        /// VER3フラグ
        /// </summary>
        [DataMember]
        public bool VER3_FLG { get; set; }
    }
}
