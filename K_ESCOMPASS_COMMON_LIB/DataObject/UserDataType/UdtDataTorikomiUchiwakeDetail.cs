using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DataTorikomi内訳Detail
    /// </summary>
    [DataContract]
    public partial class UdtDataTorikomiUchiwakeDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// CINJHOHOKBNコード
        /// </summary>
        [DataMember]
        public string CIN_JHOHOKBN_CD { get; set; }

        /// <summary>
        /// CMPGYOSHALINKUID
        /// </summary>
        [DataMember]
        public int CMP_GYOSHALINK_UID { get; set; }

        /// <summary>
        /// CMPINJIKAISO
        /// </summary>
        [DataMember]
        public int? CMP_INJI_KAISO { get; set; }

        /// <summary>
        /// CMPINJIPAGENo
        /// </summary>
        [DataMember]
        public int? CMP_INJI_PAGE_NO { get; set; }

        /// <summary>
        /// CMPKOUSINHIDUKE
        /// </summary>
        [DataMember]
        public string CMP_KOUSIN_HIDUKE { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// GYOIDNo
        /// </summary>
        [DataMember]
        public long? GYO_ID_NO { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool HAIJO_FLG { get; set; }

        /// <summary>
        /// KAIPAGEフラグ
        /// </summary>
        [DataMember]
        public bool KAIPAGE_FLG { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool KANKEIGIRI_FLG { get; set; }

        /// <summary>
        /// 計備考
        /// </summary>
        [DataMember]
        public string KEI_BIKO { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get; set; }

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// MOKUHYOKG
        /// </summary>
        [DataMember]
        public decimal? MOKUHYO_KG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// PRINTAUTOKIGOSKIPフラグ
        /// </summary>
        [DataMember]
        public bool PRINT_AUTOKIGO_SKIP_FLG { get; set; }

        /// <summary>
        /// PRTKINTOWARI区分
        /// </summary>
        [DataMember]
        public int? PRT_KINTOWARI_KBN { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// SHOHIZEIフラグ
        /// </summary>
        [DataMember]
        public bool SHOHIZEI_FLG { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// ステータス区分
        /// </summary>
        [DataMember]
        public int? STATUS_KBN { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_KAISHI_KBN { get; set; }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get; set; }

        /// <summary>
        /// 内訳COMMENT
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT { get; set; }

        /// <summary>
        /// 内訳COMMENT2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT_2 { get; set; }

        /// <summary>
        /// 内訳COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 内訳KAISO名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KAISO_NM { get; set; }

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG { get; set; }

        /// <summary>
        /// 内訳KIGO区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIGO_KBN { get; set; }

        /// <summary>
        /// 内訳KIGORENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳KINUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳名称RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NM_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 内訳SU
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU { get; set; }

        /// <summary>
        /// 内訳SUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_KEISANSHIKI { get; set; }

        /// <summary>
        /// 内訳SUMARUME区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_MARUME_KBN { get; set; }

        /// <summary>
        /// 内訳SUMARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN { get; set; }

        /// <summary>
        /// 内訳SURENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳SURT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU_RT { get; set; }

        /// <summary>
        /// 内訳SUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_SHOSU_KETA { get; set; }

        /// <summary>
        /// 内訳SUUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳単位RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳TEKIRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳TN
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN { get; set; }

        /// <summary>
        /// 内訳TN端数調整コード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// 内訳TNKEISANSHIKI
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_KEISANSHIKI { get; set; }

        /// <summary>
        /// 内訳TNRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_RENDO_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳TNRT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN_RT { get; set; }

        /// <summary>
        /// 内訳TNSHOSUKETA
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_SHOSU_KETA { get; set; }

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// ユーザーCODE1TXT
        /// </summary>
        [DataMember]
        public string USER_CODE1_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE2TXT
        /// </summary>
        [DataMember]
        public string USER_CODE2_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE3TXT
        /// </summary>
        [DataMember]
        public string USER_CODE3_TXT { get; set; }

        /// <summary>
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public string YOTO_NM { get; set; }
    }
}
