using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPrint設定
    /// </summary>
    [DataContract]
    public partial class UdtMstPrintSetei : KUserDataTypeBase
    {
        /// <summary>
        /// BESHIMEITANISUINJIフラグ
        /// </summary>
        [DataMember]
        public bool? BESHIMEI_TANISU_INJI_FLG { get; set; }

        /// <summary>
        /// BESHIKEIGYOHYOGEN区分
        /// </summary>
        [DataMember]
        public int BESHI_KEIGYO_HYOGEN_KBN { get; set; }

        /// <summary>
        /// BESHIKEIHYOGEN規格
        /// </summary>
        [DataMember]
        public string BESHI_KEIHYOGEN_KIKAKU { get; set; }

        /// <summary>
        /// BESHIKEIHYOGENMEISYO
        /// </summary>
        [DataMember]
        public string BESHI_KEIHYOGEN_MEISYO { get; set; }

        /// <summary>
        /// BESHITITLE
        /// </summary>
        [DataMember]
        public string BESHI_TITLE { get; set; }

        /// <summary>
        /// BESHITITLEPOS区分
        /// </summary>
        [DataMember]
        public string BESHI_TITLE_POS_KBN { get; set; }

        /// <summary>
        /// 備考PAGEINJIICHI区分
        /// </summary>
        [DataMember]
        public int BIKO_PAGE_INJI_ICHI_KBN { get; set; }

        /// <summary>
        /// 備考PRTフラグ
        /// </summary>
        [DataMember]
        public bool? BIKO_PRT_FLG { get; set; }

        /// <summary>
        /// 備考RETSU名称
        /// </summary>
        [DataMember]
        public string BIKO_RETSU_NM { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// COMMENT1RETSU名称
        /// </summary>
        [DataMember]
        public string COMMENT_1_RETSU_NM { get; set; }

        /// <summary>
        /// COMMENT2RETSU名称
        /// </summary>
        [DataMember]
        public string COMMENT_2_RETSU_NM { get; set; }

        /// <summary>
        /// COMMENTFONT区分
        /// </summary>
        [DataMember]
        public string COMMENT_FONT_KBN { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime? CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// DAI1物件名称区分
        /// </summary>
        [DataMember]
        public int? DAI1_BUKEN_NM_KBN { get; set; }

        /// <summary>
        /// DAIICHIKAISOU物件名称
        /// </summary>
        [DataMember]
        public string DAIICHI_KAISOU_BUKEN_NAME { get; set; }

        /// <summary>
        /// DAIICHIKAISOUKEIHYOGEN規格
        /// </summary>
        [DataMember]
        public string DAIICHI_KAISOU_KEIHYOGEN_KIKAKU { get; set; }

        /// <summary>
        /// DAIICHIKAISOUKEIHYOGENMEISYO
        /// </summary>
        [DataMember]
        public string DAIICHI_KAISOU_KEIHYOGEN_MEISYO { get; set; }

        /// <summary>
        /// DAINIKAISOUIKOUKEIHYOGEN規格
        /// </summary>
        [DataMember]
        public string DAINI_KAISOUIKOU_KEIHYOGEN_KIKAKU { get; set; }

        /// <summary>
        /// DAINIKAISOUIKOUKEIHYOGENMEISYO
        /// </summary>
        [DataMember]
        public string DAINI_KAISOUIKOU_KEIHYOGEN_MEISYO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// FOOTERFONT区分
        /// </summary>
        [DataMember]
        public int? FOOTER_FONT_KBN { get; set; }

        /// <summary>
        /// FORMAT区分
        /// </summary>
        [DataMember]
        public string FORMAT_KBN { get; set; }

        /// <summary>
        /// HEADERFONT区分
        /// </summary>
        [DataMember]
        public string HEADER_FONT_KBN { get; set; }

        /// <summary>
        /// HEADERHIZUKESHOSHIKI区分
        /// </summary>
        [DataMember]
        public int? HEADER_HIZUKESHOSHIKI_KBN { get; set; }

        /// <summary>
        /// HEADERHIZUKE名称
        /// </summary>
        [DataMember]
        public string HEADER_HIZUKE_NM { get; set; }

        /// <summary>
        /// HEADERIMAGEBIN
        /// </summary>
        [DataMember]
        public byte[] HEADER_IMAGE_BIN { get; set; }

        /// <summary>
        /// HEADERIMAGEPOSRT
        /// </summary>
        [DataMember]
        public decimal? HEADER_IMAGE_POS_RT { get; set; }

        /// <summary>
        /// HEADERKAISHA名称
        /// </summary>
        [DataMember]
        public string HEADER_KAISHA_NM { get; set; }

        /// <summary>
        /// HEADERPRT区分
        /// </summary>
        [DataMember]
        public int? HEADER_PRT_KBN { get; set; }

        /// <summary>
        /// HEADERPRTPOS区分
        /// </summary>
        [DataMember]
        public int? HEADER_PRT_POS_KBN { get; set; }

        /// <summary>
        /// HEADERTITLE
        /// </summary>
        [DataMember]
        public string HEADER_TITLE { get; set; }

        /// <summary>
        /// HEADERTITLEINJIPAGE区分
        /// </summary>
        [DataMember]
        public int HEADER_TITLE_INJIPAGE_KBN { get; set; }

        /// <summary>
        /// HEADERTITLE区分
        /// </summary>
        [DataMember]
        public int? HEADER_TITLE_KBN { get; set; }

        /// <summary>
        /// 表紙INJI区分
        /// </summary>
        [DataMember]
        public int HYOSHI_INJI_KBN { get; set; }

        /// <summary>
        /// INSATSU区分
        /// </summary>
        [DataMember]
        public string INSATSU_KBN { get; set; }

        /// <summary>
        /// JODANINJIフラグ
        /// </summary>
        [DataMember]
        public bool? JODAN_INJI_FLG { get; set; }

        /// <summary>
        /// 鑑FONTDIRECTORY
        /// </summary>
        [DataMember]
        public string KAGAMI_FONT_DIRECTORY { get; set; }

        /// <summary>
        /// 鑑FONTIDO
        /// </summary>
        [DataMember]
        public string KAGAMI_FONT_IDO { get; set; }

        /// <summary>
        /// 鑑FONT区分
        /// </summary>
        [DataMember]
        public int? KAGAMI_FONT_KBN { get; set; }

        /// <summary>
        /// 鑑FONTRYOGAEDIRECTORY
        /// </summary>
        [DataMember]
        public string KAGAMI_FONT_RYOGAE_DIRECTORY { get; set; }

        /// <summary>
        /// 鑑OUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? KAGAMI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// 鑑タイプ区分
        /// </summary>
        [DataMember]
        public int KAGAMI_TYPE_KBN { get; set; }

        /// <summary>
        /// KAIMEISAIOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? KAIMEISAI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// KARAMEISAIGYOINJIフラグ
        /// </summary>
        [DataMember]
        public bool? KARAMEISAIGYO_INJI_FLG { get; set; }

        /// <summary>
        /// KEIGYO単価INJIフラグ
        /// </summary>
        [DataMember]
        public bool? KEIGYO_TANKA_INJI_FLG { get; set; }

        /// <summary>
        /// 計FONT区分
        /// </summary>
        [DataMember]
        public string KEI_FONT_KBN { get; set; }

        /// <summary>
        /// KENCHIKU備考INJI区分
        /// </summary>
        [DataMember]
        public int KENCHIKU_BIKO_INJI_KBN { get; set; }

        /// <summary>
        /// KGPRTフラグ
        /// </summary>
        [DataMember]
        public bool? KG_PRT_FLG { get; set; }

        /// <summary>
        /// KGRETSU名称
        /// </summary>
        [DataMember]
        public string KG_RETSU_NM { get; set; }

        /// <summary>
        /// KIJUNSU
        /// </summary>
        [DataMember]
        public decimal? KIJUN_SU { get; set; }

        /// <summary>
        /// KJNMENSEKIRENDO区分
        /// </summary>
        [DataMember]
        public decimal? KJN_MENSEKI_RENDO_KBN { get; set; }

        /// <summary>
        /// KJNSUMENSEKIKANZANフラグ
        /// </summary>
        [DataMember]
        public bool? KJN_SUMENSEKI_KANZAN_FLG { get; set; }

        /// <summary>
        /// KJNSUTANI区分
        /// </summary>
        [DataMember]
        public int? KJN_SUTANI_KBN { get; set; }

        /// <summary>
        /// KJNSU単価INJIフラグ
        /// </summary>
        [DataMember]
        public bool? KJN_SU_TANKA_INJI_FLG { get; set; }

        /// <summary>
        /// KOBETSUHANISHITEI区分
        /// </summary>
        [DataMember]
        public int KOBETSU_HANISHITEI_KBN { get; set; }

        /// <summary>
        /// KOSEIHIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? KOSEIHI_INJI_FLG { get; set; }

        /// <summary>
        /// MAINASU表示区分
        /// </summary>
        [DataMember]
        public int? MAINASU_HYOJI_KBN { get; set; }

        /// <summary>
        /// 明細KAISOUKEIHYOGEN規格
        /// </summary>
        [DataMember]
        public string MEISAI_KAISOU_KEIHYOGEN_KIKAKU { get; set; }

        /// <summary>
        /// 明細KAISOUKEIHYOGENMEISYO
        /// </summary>
        [DataMember]
        public string MEISAI_KAISOU_KEIHYOGEN_MEISYO { get; set; }

        /// <summary>
        /// 明細OUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? MEISAI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// 名称RETSU名称
        /// </summary>
        [DataMember]
        public string MEISHO_RETSU_NM { get; set; }

        /// <summary>
        /// MEI部位DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_BUI_DOJOHYOGEN_KBN { get; set; }

        /// <summary>
        /// MEI部位INJIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_BUI_INJI_FLG { get; set; }

        /// <summary>
        /// MEIFONT区分
        /// </summary>
        [DataMember]
        public string MEI_FONT_KBN { get; set; }

        /// <summary>
        /// MEIKEIGYOHYOGEN区分
        /// </summary>
        [DataMember]
        public string MEI_KEIGYO_HYOGEN_KBN { get; set; }

        /// <summary>
        /// MEIKGTAISHOGAI名称INJI区分
        /// </summary>
        [DataMember]
        public int MEI_KGTAISHOGAI_NM_INJI_KBN { get; set; }

        /// <summary>
        /// MEI名称DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_NM_DOJOHYOGEN_KBN { get; set; }

        /// <summary>
        /// MEISHOKEISEIGYO区分
        /// </summary>
        [DataMember]
        public int MEI_SHOKEI_SEIGYO_KBN { get; set; }

        /// <summary>
        /// MEITANIISHIKIHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_TANIISHIKI_HYOGEN_KBN { get; set; }

        /// <summary>
        /// MEI単位CENTERINGフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TANI_CENTERING_FLG { get; set; }

        /// <summary>
        /// MEI単位DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_TANI_DOJOHYOGEN_KBN { get; set; }

        /// <summary>
        /// MEI摘要DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int MEI_TEKIYO_DOJOHYOGEN_KBN { get; set; }

        /// <summary>
        /// MEITITLEJIGYOKUHAKUフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TITLE_JIGYOKUHAKU_FLG { get; set; }

        /// <summary>
        /// MEIZEROINJIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_ZERO_INJI_FLG { get; set; }

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public int? MITSUMORI_NO { get; set; }

        /// <summary>
        /// MITSUDAISHIKISHIJIKAIS
        /// </summary>
        [DataMember]
        public int MITSU_DAISHIKI_SHIJI_KAIS { get; set; }

        /// <summary>
        /// MITSUSHOUSHIKISHIJIKAIS
        /// </summary>
        [DataMember]
        public int MITSU_SHOUSHIKI_SHIJI_KAIS { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 値引KOMOKU名称
        /// </summary>
        [DataMember]
        public string NEBIKI_KOMOKU_NM { get; set; }

        /// <summary>
        /// NIJISANJIMEISAIOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool NIJISANJIMEISAI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// NOHINHOSOKUKEIYAKUSHOSHIKI選択
        /// </summary>
        [DataMember]
        public bool NOHIN_HOSOKU_KEIYAKU_SHOSHIKI_SENTAKU { get; set; }

        /// <summary>
        /// OUCHIWAKEOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? OUCHIWAKE_OUTPUT_FLG { get; set; }

        /// <summary>
        /// OUCHIKEIGYOHYOGEN区分
        /// </summary>
        [DataMember]
        public string OUCHI_KEIGYO_HYOGEN_KBN { get; set; }

        /// <summary>
        /// OUCHITANIISHIKIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? OUCHI_TANIISHIKI_INJI_FLG { get; set; }

        /// <summary>
        /// OUCHI単位DOJOHYOGEN区分
        /// </summary>
        [DataMember]
        public int OUCHI_TANI_DOJOHYOGEN_KBN { get; set; }

        /// <summary>
        /// OUCHITITLE
        /// </summary>
        [DataMember]
        public string OUCHI_TITLE { get; set; }

        /// <summary>
        /// OUCHITITLEPOS区分
        /// </summary>
        [DataMember]
        public int? OUCHI_TITLE_POS_KBN { get; set; }

        /// <summary>
        /// 親FONT区分
        /// </summary>
        [DataMember]
        public string OYA_FONT_KBN { get; set; }

        /// <summary>
        /// PAGESHITEI変更PAGE
        /// </summary>
        [DataMember]
        public int? PAGESHITEI_HENKO_PAGE { get; set; }

        /// <summary>
        /// PAGESHITEIKAISHI
        /// </summary>
        [DataMember]
        public int? PAGESHITEI_KAISHI { get; set; }

        /// <summary>
        /// PAGESHITEISENTOINJIフラグ
        /// </summary>
        [DataMember]
        public bool? PAGESHITEI_SENTO_INJI_FLG { get; set; }

        /// <summary>
        /// PAGESHITEISHURYO
        /// </summary>
        [DataMember]
        public int? PAGESHITEI_SHURYO { get; set; }

        /// <summary>
        /// PAGETYPEKASENNフラグ
        /// </summary>
        [DataMember]
        public bool? PAGETYPE_KASENN_FLG { get; set; }

        /// <summary>
        /// PERSONALID
        /// </summary>
        [DataMember]
        public string PERSONAL_ID { get; set; }

        /// <summary>
        /// RANGAIPAGEKEIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? RANGAI_PAGEKEI_INJI_FLG { get; set; }

        /// <summary>
        /// RETSUMEIFONT区分
        /// </summary>
        [DataMember]
        public string RETSUMEI_FONT_KBN { get; set; }

        /// <summary>
        /// RETSUTUKATANIINJI区分
        /// </summary>
        [DataMember]
        public int? RETSU_TUKATANI_INJI_KBN { get; set; }

        /// <summary>
        /// SAGAKURETSU名称
        /// </summary>
        [DataMember]
        public string SAGAKU_RETSU_NM { get; set; }

        /// <summary>
        /// 選択フラグ
        /// </summary>
        [DataMember]
        public bool? SENTAKU_FLG { get; set; }

        /// <summary>
        /// SETSUBISEKOINJI区分
        /// </summary>
        [DataMember]
        public int? SETSUBI_SEKO_INJI_KBN { get; set; }

        /// <summary>
        /// SETSUBIYOTOINJI区分
        /// </summary>
        [DataMember]
        public int? SETSUBI_YOTO_INJI_KBN { get; set; }

        /// <summary>
        /// SHANAI管理CHOHYOフラグ
        /// </summary>
        [DataMember]
        public bool? SHANAI_KANRI_CHOHYO_FLG { get; set; }

        /// <summary>
        /// SHANAIKOTEINo
        /// </summary>
        [DataMember]
        public object SHANAI_KOTEI_NO { get; set; }

        /// <summary>
        /// SHOSHIKI名称
        /// </summary>
        [DataMember]
        public string SHOSHIKI_NM { get; set; }

        /// <summary>
        /// SHOSHIKINo
        /// </summary>
        [DataMember]
        public int? SHOSHIKI_NO { get; set; }

        /// <summary>
        /// SHOSUIKAZEROINJI区分
        /// </summary>
        [DataMember]
        public int? SHOSUIKA_ZERO_INJI_KBN { get; set; }

        /// <summary>
        /// SOTOLINESTYLE区分
        /// </summary>
        [DataMember]
        public int? SOTO_LINE_STYLE_KBN { get; set; }

        /// <summary>
        /// SUKEISANSHIKIGEDANフラグ
        /// </summary>
        [DataMember]
        public bool? SU_KEISANSHIKI_GEDAN_FLG { get; set; }

        /// <summary>
        /// SUKEISANSHIKIJODANフラグ
        /// </summary>
        [DataMember]
        public bool? SU_KEISANSHIKI_JODAN_FLG { get; set; }

        /// <summary>
        /// SUPRTフラグ
        /// </summary>
        [DataMember]
        public bool? SU_PRT_FLG { get; set; }

        /// <summary>
        /// SURETSU名称
        /// </summary>
        [DataMember]
        public string SU_RETSU_NM { get; set; }

        /// <summary>
        /// SUSHOSUINJIフラグ
        /// </summary>
        [DataMember]
        public bool? SU_SHOSU_INJI_FLG { get; set; }

        /// <summary>
        /// SUZEROGYOINJIフラグ
        /// </summary>
        [DataMember]
        public bool? SU_ZEROGYO_INJI_FLG { get; set; }

        /// <summary>
        /// 単位PRTフラグ
        /// </summary>
        [DataMember]
        public bool? TANI_PRT_FLG { get; set; }

        /// <summary>
        /// 単位RETSU名称
        /// </summary>
        [DataMember]
        public string TANI_RETSU_NM { get; set; }

        /// <summary>
        /// 単位SUINJIICHIフラグ
        /// </summary>
        [DataMember]
        public bool? TANI_SU_INJIICHI_FLG { get; set; }

        /// <summary>
        /// 単価KGKUGIRIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? TANKA_KG_KUGIRI_INJI_FLG { get; set; }

        /// <summary>
        /// 摘要DOITSUPAGEINJIフラグ
        /// </summary>
        [DataMember]
        public bool? TEKIYO_DOITSUPAGE_INJI_FLG { get; set; }

        /// <summary>
        /// 摘要JOGEINJIフラグ
        /// </summary>
        [DataMember]
        public bool? TEKIYO_JOGE_INJI_FLG { get; set; }

        /// <summary>
        /// 摘要RETSU名称
        /// </summary>
        [DataMember]
        public string TEKIYO_RETSU_NM { get; set; }

        /// <summary>
        /// TEMPLATE区分
        /// </summary>
        [DataMember]
        public int? TEMPLATE_KBN { get; set; }

        /// <summary>
        /// TNPRTフラグ
        /// </summary>
        [DataMember]
        public bool? TN_PRT_FLG { get; set; }

        /// <summary>
        /// TNRETSU名称
        /// </summary>
        [DataMember]
        public string TN_RETSU_NM { get; set; }

        /// <summary>
        /// TSUBO単価RETSU名称
        /// </summary>
        [DataMember]
        public string TSUBO_TANKA_RETSU_NM { get; set; }

        /// <summary>
        /// 内訳HANISHITEI区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_HANISHITEI_KBN { get; set; }

        /// <summary>
        /// 内訳OUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? UCHIWAKE_OUTPUT_FLG { get; set; }

        /// <summary>
        /// UCHIFOOTERCENTERDETAIL区分
        /// </summary>
        [DataMember]
        public int? UCHI_FOOTER_CENTER_DETAIL_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERCENTERINJI区分
        /// </summary>
        [DataMember]
        public int UCHI_FOOTER_CENTER_INJI_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERCENTERMONGON
        /// </summary>
        [DataMember]
        public string UCHI_FOOTER_CENTER_MONGON { get; set; }

        /// <summary>
        /// UCHIFOOTERCOMENT
        /// </summary>
        [DataMember]
        public string UCHI_FOOTER_COMENT { get; set; }

        /// <summary>
        /// UCHIFOOTERGAZOBINARY
        /// </summary>
        [DataMember]
        public byte[] UCHI_FOOTER_GAZO_BINARY { get; set; }

        /// <summary>
        /// UCHIFOOTERGAZOICHI
        /// </summary>
        [DataMember]
        public decimal? UCHI_FOOTER_GAZO_ICHI { get; set; }

        /// <summary>
        /// UCHIFOOTERLEFTDETAIL区分
        /// </summary>
        [DataMember]
        public int? UCHI_FOOTER_LEFT_DETAIL_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERLEFTINJI区分
        /// </summary>
        [DataMember]
        public int UCHI_FOOTER_LEFT_INJI_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERLEFTMONGON
        /// </summary>
        [DataMember]
        public string UCHI_FOOTER_LEFT_MONGON { get; set; }

        /// <summary>
        /// UCHIFOOTERPAGETYPE区分
        /// </summary>
        [DataMember]
        public int? UCHI_FOOTER_PAGETYPE_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERRIGHTDETAIL区分
        /// </summary>
        [DataMember]
        public int UCHI_FOOTER_RIGHT_DETAIL_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERRIGHTINJI区分
        /// </summary>
        [DataMember]
        public int UCHI_FOOTER_RIGHT_INJI_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERRIGHTMONGON
        /// </summary>
        [DataMember]
        public string UCHI_FOOTER_RIGHT_MONGON { get; set; }

        /// <summary>
        /// UCHIKEIGYOHYOGEN区分
        /// </summary>
        [DataMember]
        public string UCHI_KEIGYO_HYOGEN_KBN { get; set; }

        /// <summary>
        /// UCHIKIGOINJI区分
        /// </summary>
        [DataMember]
        public int UCHI_KIGO_INJI_KBN { get; set; }

        /// <summary>
        /// UCHIKYOTSUKOHIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_KYOTSUKOHI_INJI_FLG { get; set; }

        /// <summary>
        /// UCHILINESTYLE区分
        /// </summary>
        [DataMember]
        public int? UCHI_LINE_STYLE_KBN { get; set; }

        /// <summary>
        /// UCHISAISHUKEIINJIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_SAISHUKEI_INJI_FLG { get; set; }

        /// <summary>
        /// UCHITANIISHIKIHYOGEN区分
        /// </summary>
        [DataMember]
        public int UCHI_TANIISHIKI_HYOGEN_KBN { get; set; }

        /// <summary>
        /// UCHI単位DOJO区分
        /// </summary>
        [DataMember]
        public int UCHI_TANI_DOJO_KBN { get; set; }

        /// <summary>
        /// UCHITITLE
        /// </summary>
        [DataMember]
        public string UCHI_TITLE { get; set; }

        /// <summary>
        /// UCHITITLEPOS区分
        /// </summary>
        [DataMember]
        public int? UCHI_TITLE_POS_KBN { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// YOKOSHOOUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool? YOKOSHO_OUTPUT_FLG { get; set; }

        /// <summary>
        /// YOKOFONT区分
        /// </summary>
        [DataMember]
        public int? YOKO_FONT_KBN { get; set; }
    }
}
