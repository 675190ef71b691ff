using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.IO;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// ExcelCreate
    /// </summary>
    public partial class DObjExcelCreate
    {
        /// <summary>
        /// AMIKAKEPRINTCOMMENTフラグ
        /// </summary>
        public bool AMIKAKE_PRINT_COMMENT_FLG { get; set; }

        /// <summary>
        /// AMIKAKEPRINTFUSENフラグ
        /// </summary>
        public bool AMIKAKE_PRINT_FUSEN_FLG { get; set; }

        /// <summary>
        /// BESHIKEIGYOHYOGEN区分
        /// </summary>
        public int BESHI_KEIGYO_HYOGEN_KBN { get; set; }

        /// <summary>
        /// BESHIKEIHYOGEN規格
        /// </summary>
        public string BESHI_KEIHYOGEN_KIKAKU { get; set; }

        /// <summary>
        /// BESHIKEIHYOGENMEISYO
        /// </summary>
        public string BESHI_KEIHYOGEN_MEISYO { get; set; }

        /// <summary>
        /// BESSHIMEITANISUINJIフラグ
        /// </summary>
        public bool BESSHIMEI_TANISU_INJI_FLG { get; set; }

        /// <summary>
        /// BESSHITITLE
        /// </summary>
        public string BESSHI_TITLE { get; set; }

        /// <summary>
        /// BESSHITITLEPOS区分
        /// </summary>
        public string BESSHI_TITLE_POS_KBN { get; set; }

        /// <summary>
        /// 備考PAGEINJIICHI区分
        /// </summary>
        public int BIKO_PAGE_INJI_ICHI_KBN { get; set; }

        /// <summary>
        /// 備考PRTフラグ
        /// </summary>
        public bool? BIKO_PRT_FLG { get; set; }

        /// <summary>
        /// 備考RETSU名称
        /// </summary>
        public string BIKO_RETSU_NM { get; set; }

        /// <summary>
        /// COMMENT1RETSU名称
        /// </summary>
        public string COMMENT_1_RETSU_NM { get; set; }

        /// <summary>
        /// COMMENT2RETSU名称
        /// </summary>
        public string COMMENT_2_RETSU_NM { get; set; }

        /// <summary>
        /// COMMENTFONT区分
        /// </summary>
        public string COMMENT_FONT_KBN { get; set; }

        /// <summary>
        /// COMMENTPRINTフラグ
        /// </summary>
        public bool COMMENT_PRINT_FLG { get; set; }

        /// <summary>
        /// COPYFROMGRPCD
        /// </summary>
        public string COPY_FROM_GRPCD { get; set; }

        /// <summary>
        /// DAI1BUKKEN名称区分
        /// </summary>
        public int? DAI1_BUKKEN_NM_KBN { get; set; }

        /// <summary>
        /// DAIICHIKAISOU物件MEISYO
        /// </summary>
        public string DAIICHI_KAISOU_BUKEN_MEISYO { get; set; }

        /// <summary>
        /// DAIICHIKAISOUKEIHYOGEN規格
        /// </summary>
        public string DAIICHI_KAISOU_KEIHYOGEN_KIKAKU { get; set; }

        /// <summary>
        /// DAIICHIKAISOUKEIHYOGENMEISYO
        /// </summary>
        public string DAIICHI_KAISOU_KEIHYOGEN_MEISYO { get; set; }

        /// <summary>
        /// DAIICHIKAISOUPAGESU
        /// </summary>
        public int? DAIICHI_KAISOU_PAGESU { get; set; }

        /// <summary>
        /// DAINIKAISOUIKOUKEIHYOGEN規格
        /// </summary>
        public string DAINI_KAISOUIKOU_KEIHYOGEN_KIKAKU { get; set; }

        /// <summary>
        /// DAINIKAISOUIKOUKEIHYOGENMEISYO
        /// </summary>
        public string DAINI_KAISOUIKOU_KEIHYOGEN_MEISYO { get; set; }

        /// <summary>
        /// 表示フラグ
        /// </summary>
        public bool? DISP_FLG { get; set; }

        /// <summary>
        /// EXCELTEIKYO名称
        /// </summary>
        public string EXCEL_TEIKYO_NM { get; set; }

        /// <summary>
        /// EXCELTEIKYONo
        /// </summary>
        public int? EXCEL_TEIKYO_NO { get; set; }

        /// <summary>
        /// FOOTERFONT区分
        /// </summary>
        public int? FOOTER_FONT_KBN { get; set; }

        /// <summary>
        /// FOOTERLGYO
        /// </summary>
        public int? FOOTER_L_GYO { get; set; }

        /// <summary>
        /// FOOTERLRETSU
        /// </summary>
        public int? FOOTER_L_RETSU { get; set; }

        /// <summary>
        /// FOOTERMGYO
        /// </summary>
        public int? FOOTER_M_GYO { get; set; }

        /// <summary>
        /// FOOTERMRETSU
        /// </summary>
        public int? FOOTER_M_RETSU { get; set; }

        /// <summary>
        /// FOOTERRGYO
        /// </summary>
        public int? FOOTER_R_GYO { get; set; }

        /// <summary>
        /// FOOTERRRETSU
        /// </summary>
        public int? FOOTER_R_RETSU { get; set; }

        /// <summary>
        /// GRPCDRETSU名称
        /// </summary>
        public string GRPCD_RETSU_NM { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        public bool HAIJO_FLG { get; set; }

        /// <summary>
        /// HEADERFONT区分
        /// </summary>
        public string HEADER_FONT_KBN { get; set; }

        /// <summary>
        /// HEADERHIZUKESHOSHIKI区分
        /// </summary>
        public int? HEADER_HIZUKESHOSHIKI_KBN { get; set; }

        /// <summary>
        /// HEADERHIZUKE名称
        /// </summary>
        public string HEADER_HIZUKE_NM { get; set; }

        /// <summary>
        /// HEADERIMAGEBIN
        /// </summary>
        public byte[] HEADER_IMAGE_BIN { get; set; }

        /// <summary>
        /// HEADERIMAGEPOSRT
        /// </summary>
        public decimal? HEADER_IMAGE_POS_RT { get; set; }

        /// <summary>
        /// HEADERKAISHA名称
        /// </summary>
        public string HEADER_KAISHA_NM { get; set; }

        /// <summary>
        /// HEADERLGYO
        /// </summary>
        public int? HEADER_L_GYO { get; set; }

        /// <summary>
        /// HEADERLRETSU
        /// </summary>
        public int? HEADER_L_RETSU { get; set; }

        /// <summary>
        /// HEADERMGYO
        /// </summary>
        public int? HEADER_M_GYO { get; set; }

        /// <summary>
        /// HEADERMRETSU
        /// </summary>
        public int? HEADER_M_RETSU { get; set; }

        /// <summary>
        /// HEADERPRT区分
        /// </summary>
        public int? HEADER_PRT_KBN { get; set; }

        /// <summary>
        /// HEADERPRTPOS区分
        /// </summary>
        public int? HEADER_PRT_POS_KBN { get; set; }

        /// <summary>
        /// HEADERRGYO
        /// </summary>
        public int? HEADER_R_GYO { get; set; }

        /// <summary>
        /// HEADERRRETSU
        /// </summary>
        public int? HEADER_R_RETSU { get; set; }

        /// <summary>
        /// HEADERTITLE
        /// </summary>
        public string HEADER_TITLE { get; set; }

        /// <summary>
        /// HEADERTITLEINJIPAGE区分
        /// </summary>
        public int HEADER_TITLE_INJIPAGE_KBN { get; set; }

        /// <summary>
        /// HEADERTITLE区分
        /// </summary>
        public int? HEADER_TITLE_KBN { get; set; }

        /// <summary>
        /// 表紙INJI区分
        /// </summary>
        public int HYOSHI_INJI_KBN { get; set; }

        /// <summary>
        /// ISSHIKIKONKYOPRT区分
        /// </summary>
        public int? ISSHIKI_KONKYO_PRT_KBN { get; set; }

        /// <summary>
        /// JYODANINJIフラグ
        /// </summary>
        public bool JYODAN_INJI_FLG { get; set; }

        /// <summary>
        /// 鑑FONT区分
        /// </summary>
        public int? KAGAMI_FONT_KBN { get; set; }

        /// <summary>
        /// 鑑OUTPUTフラグ
        /// </summary>
        public bool KAGAMI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// 鑑タイプ区分
        /// </summary>
        public int? KAGAMI_TYPE_KBN { get; set; }

        /// <summary>
        /// KAIMEISAIOUTPUTフラグ
        /// </summary>
        public bool KAIMEISAI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// KAISYA名称GYO
        /// </summary>
        public int? KAISYA_NM_GYO { get; set; }

        /// <summary>
        /// KAISYA名称RETSU
        /// </summary>
        public int? KAISYA_NM_RETSU { get; set; }

        /// <summary>
        /// KAMOKUBETSUモード
        /// </summary>
        public int KAMOKUBETSU_MODE { get; set; }

        /// <summary>
        /// KARAMEISAIGYOINJIフラグ
        /// </summary>
        public bool KARAMEISAIGYO_INJI_FLG { get; set; }

        /// <summary>
        /// KEIGYO単価INJIフラグ
        /// </summary>
        public bool KEIGYO_TANKA_INJI_FLG { get; set; }

        /// <summary>
        /// KEISANSHIKIフラグ
        /// </summary>
        public bool KEISANSHIKI_FLG { get; set; }

        /// <summary>
        /// 計FONT区分
        /// </summary>
        public string KEI_FONT_KBN { get; set; }

        /// <summary>
        /// KENCHIKU備考INJI区分
        /// </summary>
        public int KENCHIKU_BIKO_INJI_KBN { get; set; }

        /// <summary>
        /// KGPRTフラグ
        /// </summary>
        public bool KG_PRT_FLG { get; set; }

        /// <summary>
        /// KGRETSU名称
        /// </summary>
        public string KG_RETSU_NM { get; set; }

        /// <summary>
        /// KIJUNSU
        /// </summary>
        public decimal? KIJUN_SU { get; set; }

        /// <summary>
        /// KJNMENSEKIRENDO区分
        /// </summary>
        public decimal? KJN_MENSEKI_RENDO_KBN { get; set; }

        /// <summary>
        /// KJNSUMENSEKIKANZANフラグ
        /// </summary>
        public bool KJN_SUMENSEKI_KANZAN_FLG { get; set; }

        /// <summary>
        /// KJNSUTANI区分
        /// </summary>
        public int? KJN_SUTANI_KBN { get; set; }

        /// <summary>
        /// KJNSU単価INJIフラグ
        /// </summary>
        public bool KJN_SU_TANKA_INJI_FLG { get; set; }

        /// <summary>
        /// KOSEIHIINJIフラグ
        /// </summary>
        public bool KOSEIHI_INJI_FLG { get; set; }

        /// <summary>
        /// MAINASU表示区分
        /// </summary>
        public int? MAINASU_HYOJI_KBN { get; set; }

        /// <summary>
        /// 明細KAISHIGYO
        /// </summary>
        public int? MEISAI_KAISHI_GYO { get; set; }

        /// <summary>
        /// 明細KAISOUKEIHYOGEN規格
        /// </summary>
        public string MEISAI_KAISOU_KEIHYOGEN_KIKAKU { get; set; }

        /// <summary>
        /// 明細KAISOUKEIHYOGENMEISYO
        /// </summary>
        public string MEISAI_KAISOU_KEIHYOGEN_MEISYO { get; set; }

        /// <summary>
        /// 明細レベル区分
        /// </summary>
        public int MEISAI_LEVEL_KBN { get; set; }

        /// <summary>
        /// 明細OUTPUTフラグ
        /// </summary>
        public bool MEISAI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// 明細SOGYOSU
        /// </summary>
        public int? MEISAI_SOGYO_SU { get; set; }

        /// <summary>
        /// 名称RETSU名称
        /// </summary>
        public string MEISHO_RETSU_NM { get; set; }

        /// <summary>
        /// MEI部位DOJYOHYOGEN区分
        /// </summary>
        public int MEI_BUI_DOJYOHYOGEN_KBN { get; set; }

        /// <summary>
        /// MEI部位INJIフラグ
        /// </summary>
        public bool MEI_BUI_INJI_FLG { get; set; }

        /// <summary>
        /// MEIFONT区分
        /// </summary>
        public string MEI_FONT_KBN { get; set; }

        /// <summary>
        /// MEIKEIGYOHYOGEN区分
        /// </summary>
        public string MEI_KEIGYO_HYOGEN_KBN { get; set; }

        /// <summary>
        /// MEI計内訳MEISYOINJIフラグ
        /// </summary>
        public bool MEI_KEI_UCHIWAKE_MEISYO_INJI_FLG { get; set; }

        /// <summary>
        /// MEIKGTAISHOGAI名称INJI区分
        /// </summary>
        public int MEI_KGTAISHOGAI_NM_INJI_KBN { get; set; }

        /// <summary>
        /// MEI名称DOJYOHYOGEN区分
        /// </summary>
        public int MEI_NM_DOJYOHYOGEN_KBN { get; set; }

        /// <summary>
        /// MEISHOKEISEIGYO区分
        /// </summary>
        public int MEI_SHOKEI_SEIGYO_KBN { get; set; }

        /// <summary>
        /// MEITANIISSHIKIINJIフラグ
        /// </summary>
        public bool MEI_TANIISSHIKI_INJI_FLG { get; set; }

        /// <summary>
        /// MEI単位CENTERINGフラグ
        /// </summary>
        public bool MEI_TANI_CENTERING_FLG { get; set; }

        /// <summary>
        /// MEI単位DOJYOHYOGEN区分
        /// </summary>
        public int MEI_TANI_DOJYOHYOGEN_KBN { get; set; }

        /// <summary>
        /// MEI摘要DOJYOHYOGEN区分
        /// </summary>
        public int MEI_TEKIYO_DOJYOHYOGEN_KBN { get; set; }

        /// <summary>
        /// MEITITLEJIGYOKUHAKUフラグ
        /// </summary>
        public bool MEI_TITLE_JIGYOKUHAKU_FLG { get; set; }

        /// <summary>
        /// MEIZEROINJIフラグ
        /// </summary>
        public bool MEI_ZERO_INJI_FLG { get; set; }

        /// <summary>
        /// MITSUMORISHOフラグ
        /// </summary>
        public bool? MITSUMORISHO_FLG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 値引KOMOKU名称
        /// </summary>
        public string NEBIKI_KOMOKU_NM { get; set; }

        /// <summary>
        /// NIJISANJMEISAIOUTPUTフラグ
        /// </summary>
        public bool NIJISANJMEISAI_OUTPUT_FLG { get; set; }

        /// <summary>
        /// OUCHIWAKEOUTPUTフラグ
        /// </summary>
        public bool OUCHIWAKE_OUTPUT_FLG { get; set; }

        /// <summary>
        /// OUCHIKEIGYOHYOGEN区分
        /// </summary>
        public string OUCHI_KEIGYO_HYOGEN_KBN { get; set; }

        /// <summary>
        /// OUCHITANIISSHIKIINJIフラグ
        /// </summary>
        public bool OUCHI_TANIISSHIKI_INJI_FLG { get; set; }

        /// <summary>
        /// OUCHI単位DOJYOHYOGEN区分
        /// </summary>
        public int OUCHI_TANI_DOJYOHYOGEN_KBN { get; set; }

        /// <summary>
        /// OUCHITITLE
        /// </summary>
        public string OUCHI_TITLE { get; set; }

        /// <summary>
        /// OUCHITITLEPOS区分
        /// </summary>
        public int? OUCHI_TITLE_POS_KBN { get; set; }

        /// <summary>
        /// OUTKAISHA名称
        /// </summary>
        public string OUT_KAISHA_NM { get; set; }

        /// <summary>
        /// 親FONT区分
        /// </summary>
        public string OYA_FONT_KBN { get; set; }

        /// <summary>
        /// PAGENOGYO
        /// </summary>
        public int? PAGENO_GYO { get; set; }

        /// <summary>
        /// PAGENORETSU
        /// </summary>
        public int? PAGENO_RETSU { get; set; }

        /// <summary>
        /// PAGESHITEI変更PAGE
        /// </summary>
        public int? PAGESHITEI_HENKO_PAGE { get; set; }

        /// <summary>
        /// PAGESHITEIKAISHI
        /// </summary>
        public int? PAGESHITEI_KAISHI { get; set; }

        /// <summary>
        /// PAGESHITEISENTOINJIフラグ
        /// </summary>
        public bool PAGESHITEI_SENTO_INJI_FLG { get; set; }

        /// <summary>
        /// PAGESHITEISHURYO
        /// </summary>
        public int? PAGESHITEI_SHURYO { get; set; }

        /// <summary>
        /// PAGETYPEKASENNフラグ
        /// </summary>
        public bool PAGETYPE_KASENN_FLG { get; set; }

        /// <summary>
        /// PAGEKAISHIGYO
        /// </summary>
        public int? PAGE_KAISHI_GYO { get; set; }

        /// <summary>
        /// PAGENoフラグ
        /// </summary>
        public bool PAGE_NO_FLG { get; set; }

        /// <summary>
        /// PAGERANGAI計GYO
        /// </summary>
        public int? PAGE_RANGAI_KEI_GYO { get; set; }

        /// <summary>
        /// PAGERANGAI計RETSU
        /// </summary>
        public int? PAGE_RANGAI_KEI_RETSU { get; set; }

        /// <summary>
        /// PAGESOGYOSU
        /// </summary>
        public int? PAGE_SOGYO_SU { get; set; }

        /// <summary>
        /// PdfFlag
        /// </summary>
        public bool PdfFlag { get; set; }

        /// <summary>
        /// RANGAIPAGEKEIINJIフラグ
        /// </summary>
        public bool RANGAI_PAGEKEI_INJI_FLG { get; set; }

        /// <summary>
        /// RETSUMEIFONT区分
        /// </summary>
        public string RETSUMEI_FONT_KBN { get; set; }

        /// <summary>
        /// RETSU備考
        /// </summary>
        public string RETSU_BIKO { get; set; }

        /// <summary>
        /// RETSU部位
        /// </summary>
        public string RETSU_BUI { get; set; }

        /// <summary>
        /// RETSUGAKU
        /// </summary>
        public string RETSU_GAKU { get; set; }

        /// <summary>
        /// RETSUGRPCD
        /// </summary>
        public string RETSU_GRPCD { get; set; }

        /// <summary>
        /// RETSUGRPINFO
        /// </summary>
        public string RETSU_GRPINFO { get; set; }

        /// <summary>
        /// RETSU業者名称
        /// </summary>
        public string RETSU_GYOSHA_NM { get; set; }

        /// <summary>
        /// RETSUGYOZOKUSEI
        /// </summary>
        public string RETSU_GYO_ZOKUSEI { get; set; }

        /// <summary>
        /// RETSUKEIHIKOIMTN
        /// </summary>
        public string RETSU_KEIHIKOIM_TN { get; set; }

        /// <summary>
        /// RETSUKIGO
        /// </summary>
        public string RETSU_KIGO { get; set; }

        /// <summary>
        /// RETSU見積TN
        /// </summary>
        public string RETSU_MITSUMORI_TN { get; set; }

        /// <summary>
        /// RETSU名称
        /// </summary>
        public string RETSU_NM { get; set; }

        /// <summary>
        /// RETSUSATEI率
        /// </summary>
        public string RETSU_SATEI_RITSU { get; set; }

        /// <summary>
        /// RETSUSEKISAN備考
        /// </summary>
        public string RETSU_SEKISAN_BIKO { get; set; }

        /// <summary>
        /// RETSUSU
        /// </summary>
        public string RETSU_SU { get; set; }

        /// <summary>
        /// RETSU単位
        /// </summary>
        public string RETSU_TANI { get; set; }

        /// <summary>
        /// RETSU単価
        /// </summary>
        public string RETSU_TANKA { get; set; }

        /// <summary>
        /// RETSU摘要
        /// </summary>
        public string RETSU_TEKIYO { get; set; }

        /// <summary>
        /// RETSUTUKATANIINJI区分
        /// </summary>
        public int? RETSU_TUKATANI_INJI_KBN { get; set; }

        /// <summary>
        /// SAGAKURETSU名称
        /// </summary>
        public string SAGAKU_RETSU_NM { get; set; }

        /// <summary>
        /// 選択フラグ
        /// </summary>
        public bool? SENTAKU_FLG { get; set; }

        /// <summary>
        /// SENTOINJITSUBANフラグ
        /// </summary>
        public bool SENTO_INJI_TSUBAN_FLG { get; set; }

        /// <summary>
        /// SETSUBISEKOINJI区分
        /// </summary>
        public int? SETSUBI_SEKO_INJI_KBN { get; set; }

        /// <summary>
        /// SETSUBIYOTOINJI区分
        /// </summary>
        public int? SETSUBI_YOTO_INJI_KBN { get; set; }

        /// <summary>
        /// SHANAI管理CHOHYOフラグ
        /// </summary>
        public bool SHANAI_KANRI_CHOHYO_FLG { get; set; }

        /// <summary>
        /// SHANAI管理TATECHOHYOGYO
        /// </summary>
        public int? SHANAI_KANRI_TATE_CHOHYO_GYO { get; set; }

        /// <summary>
        /// SHANAI管理TATECHOHYORETSU
        /// </summary>
        public int? SHANAI_KANRI_TATE_CHOHYO_RETSU { get; set; }

        /// <summary>
        /// SHANAI管理YOKOCHOHYOGYO
        /// </summary>
        public int? SHANAI_KANRI_YOKO_CHOHYO_GYO { get; set; }

        /// <summary>
        /// SHANAI管理YOKOCHOHYORETSU
        /// </summary>
        public int? SHANAI_KANRI_YOKO_CHOHYO_RETSU { get; set; }

        /// <summary>
        /// SHEETBUNKATSU区分
        /// </summary>
        public int SHEET_BUNKATSU_KBN { get; set; }

        /// <summary>
        /// SHOSHIKI名称
        /// </summary>
        public string SHOSHIKI_NM { get; set; }

        /// <summary>
        /// SHOSHIKINo
        /// </summary>
        public int? SHOSHIKI_NO { get; set; }

        /// <summary>
        /// SHOSHIKI設定区分
        /// </summary>
        public int SHOSHIKI_SETEI_KBN { get; set; }

        /// <summary>
        /// SHOSUIKAZEROINJI区分
        /// </summary>
        public int? SHOSUIKA_ZERO_INJI_KBN { get; set; }

        /// <summary>
        /// SOTOLINESTYLE区分
        /// </summary>
        public int? SOTO_LINE_STYLE_KBN { get; set; }

        /// <summary>
        /// SUKEISANSHIKIGEDANフラグ
        /// </summary>
        public bool SU_KEISANSHIKI_GEDAN_FLG { get; set; }

        /// <summary>
        /// SUKEISANSHIKIJYODANフラグ
        /// </summary>
        public bool SU_KEISANSHIKI_JYODAN_FLG { get; set; }

        /// <summary>
        /// SUPRTフラグ
        /// </summary>
        public bool SU_PRT_FLG { get; set; }

        /// <summary>
        /// SURETSU名称
        /// </summary>
        public string SU_RETSU_NM { get; set; }

        /// <summary>
        /// SUSHOSUINJIフラグ
        /// </summary>
        public bool SU_SHOSU_INJI_FLG { get; set; }

        /// <summary>
        /// SUZEROGYOINJIフラグ
        /// </summary>
        public bool SU_ZEROGYO_INJI_FLG { get; set; }

        /// <summary>
        /// SYSTEMHYOJUNフラグ
        /// </summary>
        public bool SYSTEM_HYOJUN_FLG { get; set; }

        /// <summary>
        /// 単位PRTフラグ
        /// </summary>
        public bool TANI_PRT_FLG { get; set; }

        /// <summary>
        /// 単位RETSU名称
        /// </summary>
        public string TANI_RETSU_NM { get; set; }

        /// <summary>
        /// 単位SUINJIICHIフラグ
        /// </summary>
        public bool? TANI_SU_INJIICHI_FLG { get; set; }

        /// <summary>
        /// 単価KGKUGIRIINJIフラグ
        /// </summary>
        public bool? TANKA_KG_KUGIRI_INJI_FLG { get; set; }

        /// <summary>
        /// TEIKYOKEISHIKIフラグ
        /// </summary>
        public bool? TEIKYO_KEISHIKI_FLG { get; set; }

        /// <summary>
        /// 摘要DOITSUPAGEINJIフラグ
        /// </summary>
        public bool TEKIYO_DOITSUPAGE_INJI_FLG { get; set; }

        /// <summary>
        /// 摘要JYOGEINJIフラグ
        /// </summary>
        public bool? TEKIYO_JYOGE_INJI_FLG { get; set; }

        /// <summary>
        /// 摘要RETSU名称
        /// </summary>
        public string TEKIYO_RETSU_NM { get; set; }

        /// <summary>
        /// TEMPLATE区分
        /// </summary>
        public int? TEMPLATE_KBN { get; set; }

        /// <summary>
        /// TNKGHYOJIKIRIKAEフラグ
        /// </summary>
        public bool TNKG_HYOJIKIRIKAE_FLG { get; set; }

        /// <summary>
        /// TNPRTフラグ
        /// </summary>
        public bool TN_PRT_FLG { get; set; }

        /// <summary>
        /// TNRETSU名称
        /// </summary>
        public string TN_RETSU_NM { get; set; }

        /// <summary>
        /// TSUBO単価RETSU名称
        /// </summary>
        public string TSUBO_TANKA_RETSU_NM { get; set; }

        /// <summary>
        /// TemplateFile
        /// </summary>
        public FileInfo TemplateFile { get; set; }

        /// <summary>
        /// TemplateSheet
        /// </summary>
        public string TemplateSheet { get; set; }

        /// <summary>
        /// 内訳COMMENTGYO
        /// </summary>
        public int? UCHIWAKE_COMMENT_GYO { get; set; }

        /// <summary>
        /// 内訳COMMENTRETSU
        /// </summary>
        public int? UCHIWAKE_COMMENT_RETSU { get; set; }

        /// <summary>
        /// 内訳OUTPUTフラグ
        /// </summary>
        public bool UCHIWAKE_OUTPUT_FLG { get; set; }

        /// <summary>
        /// 内訳TITLEGYO
        /// </summary>
        public int? UCHIWAKE_TITLE_GYO { get; set; }

        /// <summary>
        /// 内訳TITLERETSU
        /// </summary>
        public int? UCHIWAKE_TITLE_RETSU { get; set; }

        /// <summary>
        /// UCHIFOOTERCENTERDETAIL区分
        /// </summary>
        public int? UCHI_FOOTER_CENTER_DETAIL_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERCENTERINJI区分
        /// </summary>
        public int UCHI_FOOTER_CENTER_INJI_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERCENTERMONGON
        /// </summary>
        public string UCHI_FOOTER_CENTER_MONGON { get; set; }

        /// <summary>
        /// UCHIFOOTERCOMENT
        /// </summary>
        public string UCHI_FOOTER_COMENT { get; set; }

        /// <summary>
        /// UCHIFOOTERGAZOBINARY
        /// </summary>
        public byte[] UCHI_FOOTER_GAZO_BINARY { get; set; }

        /// <summary>
        /// UCHIFOOTERGAZOICHI
        /// </summary>
        public decimal? UCHI_FOOTER_GAZO_ICHI { get; set; }

        /// <summary>
        /// UCHIFOOTERLEFTDETAIL区分
        /// </summary>
        public int? UCHI_FOOTER_LEFT_DETAIL_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERLEFTINJI区分
        /// </summary>
        public int UCHI_FOOTER_LEFT_INJI_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERLEFTMONGON
        /// </summary>
        public string UCHI_FOOTER_LEFT_MONGON { get; set; }

        /// <summary>
        /// UCHIFOOTERPAGETYPE区分
        /// </summary>
        public int? UCHI_FOOTER_PAGETYPE_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERRIGHTDETAIL区分
        /// </summary>
        public int? UCHI_FOOTER_RIGHT_DETAIL_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERRIGHTINJI区分
        /// </summary>
        public int UCHI_FOOTER_RIGHT_INJI_KBN { get; set; }

        /// <summary>
        /// UCHIFOOTERRIGHTMONGON
        /// </summary>
        public string UCHI_FOOTER_RIGHT_MONGON { get; set; }

        /// <summary>
        /// UCHIKEIGYOHYOGEN区分
        /// </summary>
        public string UCHI_KEIGYO_HYOGEN_KBN { get; set; }

        /// <summary>
        /// UCHIKIGOINJI区分
        /// </summary>
        public int UCHI_KIGO_INJI_KBN { get; set; }

        /// <summary>
        /// UCHIKYOTSUKOUHIINJIフラグ
        /// </summary>
        public bool UCHI_KYOTSUKOUHI_INJI_FLG { get; set; }

        /// <summary>
        /// UCHILINESTYLE区分
        /// </summary>
        public int? UCHI_LINE_STYLE_KBN { get; set; }

        /// <summary>
        /// UCHITANIISSHIKIINJIフラグ
        /// </summary>
        public bool UCHI_TANIISSHIKI_INJI_FLG { get; set; }

        /// <summary>
        /// UCHI単位DOJYOフラグ
        /// </summary>
        public bool UCHI_TANI_DOJYO_FLG { get; set; }

        /// <summary>
        /// UCHITITLE
        /// </summary>
        public string UCHI_TITLE { get; set; }

        /// <summary>
        /// UCHITITLEPOS区分
        /// </summary>
        public int? UCHI_TITLE_POS_KBN { get; set; }

        /// <summary>
        /// UCHIZEROINJIフラグ
        /// </summary>
        public bool UCHI_ZERO_INJI_FLG { get; set; }

        /// <summary>
        /// UdtMstPrint備考設定
        /// </summary>
        public IEnumerable<UdtMstPrintBikoSetei> UdtMstPrintBikoSetei { get; set; }

        /// <summary>
        /// YOKOSHOOUTPUTフラグ
        /// </summary>
        public bool YOKOSHO_OUTPUT_FLG { get; set; }

        /// <summary>
        /// YOUKOUFONT区分
        /// </summary>
        public int? YOUKOU_FONT_KBN { get; set; }

        /// <summary>
        /// customDpi
        /// </summary>
        public double customDpi { get; set; }

        /// <summary>
        /// dataOffer
        /// </summary>
        public bool? dataOffer { get; set; }

        /// <summary>
        /// detailComment
        /// </summary>
        public bool? detailComment { get; set; }

        /// <summary>
        /// io物件設定
        /// </summary>
        public UdtIOBukenSetei ioBukenSetei { get; set; }

        /// <summary>
        /// io物件設定Detail
        /// </summary>
        public IEnumerable<UdtIOBukenSeteiDetail> ioBukenSeteiDetail { get; set; }

        /// <summary>
        /// 明細Syokei
        /// </summary>
        public bool? meisaiSyokei { get; set; }

        /// <summary>
        /// print一式設定
        /// </summary>
        public IEnumerable<UdtMstPrintIshikiSetei> printIshikiSetei { get; set; }

        /// <summary>
        /// printKaiso設定
        /// </summary>
        public IEnumerable<UdtMstPrintKaisoSetei> printKaisoSetei { get; set; }

        /// <summary>
        /// print設定
        /// </summary>
        public IEnumerable<UdtMstPrintSetei> printSetei { get; set; }

        /// <summary>
        /// print設定Detail
        /// </summary>
        public IEnumerable<UdtMstPrintSeteiDetail> printSeteiDetail { get; set; }

        /// <summary>
        /// selectDetailsレベル
        /// </summary>
        public int? selectDetailsLevel { get; set; }

        /// <summary>
        /// selectInequality
        /// </summary>
        public int selectInequality { get; set; }

        /// <summary>
        /// totalComment
        /// </summary>
        public bool? totalComment { get; set; }

        /// <summary>
        /// 内訳No一覧
        /// </summary>
        public IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeNoList { get; set; }

        /// <summary>
        /// 内訳ShiteiNo一覧
        /// </summary>
        public IEnumerable<UdtReadUchiwakeTreeRetShitei> uchiwakeShiteiNoList { get; set; }

        /// <summary>
        /// yokoshoChkInf
        /// </summary>
        public UdtMstYoko[] yokoshoChkInf { get; set; }
    }
}
