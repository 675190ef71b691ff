namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string CMP_CHUKEIGYO_IRO {
            get {
                return ResourceManager.GetString("CMP_CHUKEIGYO_IRO", resourceCulture);
            }
        }
        
        internal static string CMP_CHUKEIGYO_NM {
            get {
                return ResourceManager.GetString("CMP_CHUKEIGYO_NM", resourceCulture);
            }
        }
        
        internal static string CMP_COMMENT {
            get {
                return ResourceManager.GetString("CMP_COMMENT", resourceCulture);
            }
        }

        internal static string CMP_COMMENT_1 {
            get {
                return ResourceManager.GetString("CMP_COMMENT_1", resourceCulture);
            }
        }
        
        internal static string CMP_COMMENT_2 {
            get {
                return ResourceManager.GetString("CMP_COMMENT_2", resourceCulture);
            }
        }

        internal static string CMP_COMMENT_3 {
            get {
                return ResourceManager.GetString("CMP_COMMENT_3", resourceCulture);
            }
        }

        internal static string CMP_COMMENT_4 {
            get {
                return ResourceManager.GetString("CMP_COMMENT_4", resourceCulture);
            }
        }

        internal static string CMP_COMMENTGYO_IRO {
            get {
                return ResourceManager.GetString("CMP_COMMENTGYO_IRO", resourceCulture);
            }
        }
        
        internal static string CMP_DAIKEIGYO_IRO {
            get {
                return ResourceManager.GetString("CMP_DAIKEIGYO_IRO", resourceCulture);
            }
        }
        
        internal static string CMP_DAIKEIGYO_NM {
            get {
                return ResourceManager.GetString("CMP_DAIKEIGYO_NM", resourceCulture);
            }
        }
        
        internal static string CMP_DATASHUBETSU {
            get {
                return ResourceManager.GetString("CMP_DATASHUBETSU", resourceCulture);
            }
        }
        
        internal static string CMP_FILE_NM {
            get {
                return ResourceManager.GetString("CMP_FILE_NM", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_CHUO {
            get {
                return ResourceManager.GetString("CMP_FOOTER_CHUO", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_CHUO_DETAIL {
            get {
                return ResourceManager.GetString("CMP_FOOTER_CHUO_DETAIL", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_FONT {
            get {
                return ResourceManager.GetString("CMP_FOOTER_FONT", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_GAZO_HYOJIICHI {
            get {
                return ResourceManager.GetString("CMP_FOOTER_GAZO_HYOJIICHI", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_GAZO_PATH {
            get {
                return ResourceManager.GetString("CMP_FOOTER_GAZO_PATH", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_HIDARI {
            get {
                return ResourceManager.GetString("CMP_FOOTER_HIDARI", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_HIDARI_DETAIL {
            get {
                return ResourceManager.GetString("CMP_FOOTER_HIDARI_DETAIL", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_MIGI {
            get {
                return ResourceManager.GetString("CMP_FOOTER_MIGI", resourceCulture);
            }
        }
        
        internal static string CMP_FOOTER_MIGI_DETAIL {
            get {
                return ResourceManager.GetString("CMP_FOOTER_MIGI_DETAIL", resourceCulture);
            }
        }
        
        internal static string CMP_FUSEN {
            get {
                return ResourceManager.GetString("CMP_FUSEN", resourceCulture);
            }
        }
        
        internal static string CMP_FUSEN_JOTAI {
            get {
                return ResourceManager.GetString("CMP_FUSEN_JOTAI", resourceCulture);
            }
        }
        
        internal static string CMP_GAIBU_KEIGYO_NM {
            get {
                return ResourceManager.GetString("CMP_GAIBU_KEIGYO_NM", resourceCulture);
            }
        }

        internal static string CMP_GYOSHA_NM_1 {
            get {
                return ResourceManager.GetString("CMP_GYOSHA_NM_1", resourceCulture);
            }
        }
        
        internal static string CMP_GYOSHA_NM_2 {
            get {
                return ResourceManager.GetString("CMP_GYOSHA_NM_2", resourceCulture);
            }
        }
        
        internal static string CMP_GYOSHA_NM_3 {
            get {
                return ResourceManager.GetString("CMP_GYOSHA_NM_3", resourceCulture);
            }
        }

        internal static string CMP_GYOSHA_NM_4 {
            get {
                return ResourceManager.GetString("CMP_GYOSHA_NM_4", resourceCulture);
            }
        }
        
        internal static string CMP_GYOSHU_CD {
            get {
                return ResourceManager.GetString("CMP_GYOSHU_CD", resourceCulture);
            }
        }
        
        internal static string CMP_HEADER_FONT {
            get {
                return ResourceManager.GetString("CMP_HEADER_FONT", resourceCulture);
            }
        }
        
        internal static string CMP_HEADER_GAZO_HYOJIICHI {
            get {
                return ResourceManager.GetString("CMP_HEADER_GAZO_HYOJIICHI", resourceCulture);
            }
        }
        
        internal static string CMP_HEADER_GAZO_PATH {
            get {
                return ResourceManager.GetString("CMP_HEADER_GAZO_PATH", resourceCulture);
            }
        }
        
        internal static string CMP_HENKO_CD {
            get {
                return ResourceManager.GetString("CMP_HENKO_CD", resourceCulture);
            }
        }
        
        internal static string CMP_HIDUKE_SETEI_1 {
            get {
                return ResourceManager.GetString("CMP_HIDUKE_SETEI_1", resourceCulture);
            }
        }

        internal static string CMP_HIDUKE_SETEI_2 {
            get {
                return ResourceManager.GetString("CMP_HIDUKE_SETEI_2", resourceCulture);
            }
        }
        
        internal static string CMP_HIDUKE_SYA_NM {
            get {
                return ResourceManager.GetString("CMP_HIDUKE_SYA_NM", resourceCulture);
            }
        }
        
        internal static string CMP_HIROI_CD {
            get {
                return ResourceManager.GetString("CMP_HIROI_CD", resourceCulture);
            }
        }
        
        internal static string CMP_HOJO_MEISAI_CD {
            get {
                return ResourceManager.GetString("CMP_HOJO_MEISAI_CD", resourceCulture);
            }
        }
        
        internal static string CMP_HOJO_SU_1 {
            get {
                return ResourceManager.GetString("CMP_HOJO_SU_1", resourceCulture);
            }
        }
        
        internal static string CMP_HOJO_SU_2 {
            get {
                return ResourceManager.GetString("CMP_HOJO_SU_2", resourceCulture);
            }
        }
        
        internal static string CMP_HOJO_SU_3 {
            get {
                return ResourceManager.GetString("CMP_HOJO_SU_3", resourceCulture);
            }
        }

        internal static string CMP_HOJO_SU_4 {
            get {
                return ResourceManager.GetString("CMP_HOJO_SU_4", resourceCulture);
            }
        }
        
        internal static string CMP_HOJO_SU_TANI_1 {
            get {
                return ResourceManager.GetString("CMP_HOJO_SU_TANI_1", resourceCulture);
            }
        }
        
        internal static string CMP_HOJO_SU_TANI_2 {
            get {
                return ResourceManager.GetString("CMP_HOJO_SU_TANI_2", resourceCulture);
            }
        }
        
        internal static string CMP_HOJO_SU_TANI_3 {
            get {
                return ResourceManager.GetString("CMP_HOJO_SU_TANI_3", resourceCulture);
            }
        }
        
        internal static string CMP_HOJO_SU_TANI_4 {
            get {
                return ResourceManager.GetString("CMP_HOJO_SU_TANI_4", resourceCulture);
            }
        }
        
        internal static string CMP_HYOSHI_INJI {
            get {
                return ResourceManager.GetString("CMP_HYOSHI_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_HYOSHI_INJI_DETAIL {
            get {
                return ResourceManager.GetString("CMP_HYOSHI_INJI_DETAIL", resourceCulture);
            }
        }
        
        internal static string CMP_INJI_FONT_NM {
            get {
                return ResourceManager.GetString("CMP_INJI_FONT_NM", resourceCulture);
            }
        }
        
        internal static string CMP_JODAN_HIHYOJI {
            get {
                return ResourceManager.GetString("CMP_JODAN_HIHYOJI", resourceCulture);
            }
        }
        
        internal static string CMP_JUSHINKEKA_CD {
            get {
                return ResourceManager.GetString("CMP_JUSHINKEKA_CD", resourceCulture);
            }
        }
        
        internal static string CMP_JUZOKU_BUNBO {
            get {
                return ResourceManager.GetString("CMP_JUZOKU_BUNBO", resourceCulture);
            }
        }
        
        internal static string CMP_KAIPAGEZOKUSEI {
            get {
                return ResourceManager.GetString("CMP_KAIPAGEZOKUSEI", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO {
            get {
                return ResourceManager.GetString("CMP_KAISO", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO1 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO1", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO10 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO10", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO11 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO11", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO12 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO12", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO13 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO13", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO14 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO14", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO15 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO15", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO16 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO16", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO2 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO2", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO3 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO3", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO4 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO4", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO5 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO5", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO6 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO6", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO7 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO7", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO8 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO8", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO_NO9 {
            get {
                return ResourceManager.GetString("CMP_KAISO_NO9", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO1_HYOGEN_MAE {
            get {
                return ResourceManager.GetString("CMP_KAISO1_HYOGEN_MAE", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO1_KEI_BIKO {
            get {
                return ResourceManager.GetString("CMP_KAISO1_KEI_BIKO", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO1_SOKEI_INJI {
            get {
                return ResourceManager.GetString("CMP_KAISO1_SOKEI_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_KAISO2_HYOGEN_ATO {
            get {
                return ResourceManager.GetString("CMP_KAISO2_HYOGEN_ATO", resourceCulture);
            }
        }
        
        internal static string CMP_KAKE_RT_1 {
            get {
                return ResourceManager.GetString("CMP_KAKE_RT_1", resourceCulture);
            }
        }
        
        internal static string CMP_KAKE_RT_2 {
            get {
                return ResourceManager.GetString("CMP_KAKE_RT_2", resourceCulture);
            }
        }
        
        internal static string CMP_KAKE_RT_3 {
            get {
                return ResourceManager.GetString("CMP_KAKE_RT_3", resourceCulture);
            }
        }

        internal static string CMP_KAKE_RT_4 {
            get {
                return ResourceManager.GetString("CMP_KAKE_RT_4", resourceCulture);
            }
        }
        
        internal static string CMP_KAMOKU_CD {
            get {
                return ResourceManager.GetString("CMP_KAMOKU_CD", resourceCulture);
            }
        }
        
        internal static string CMP_KANKEIDUKE_1 {
            get {
                return ResourceManager.GetString("CMP_KANKEIDUKE_1", resourceCulture);
            }
        }
        
        internal static string CMP_KANKEIDUKE_2 {
            get {
                return ResourceManager.GetString("CMP_KANKEIDUKE_2", resourceCulture);
            }
        }
        
        internal static string CMP_KANKEIDUKE_3 {
            get {
                return ResourceManager.GetString("CMP_KANKEIDUKE_3", resourceCulture);
            }
        }
        
        internal static string CMP_KANKEIDUKE_4 {
            get {
                return ResourceManager.GetString("CMP_KANKEIDUKE_4", resourceCulture);
            }
        }
        
        internal static string CMP_KANKEIGIRI_IRO {
            get {
                return ResourceManager.GetString("CMP_KANKEIGIRI_IRO", resourceCulture);
            }
        }
        
        internal static string CMP_KARI_GYOSHA_CD {
            get {
                return ResourceManager.GetString("CMP_KARI_GYOSHA_CD", resourceCulture);
            }
        }
        
        internal static string CMP_KARI_GYOSHA_NM {
            get {
                return ResourceManager.GetString("CMP_KARI_GYOSHA_NM", resourceCulture);
            }
        }
        
        internal static string CMP_KEIBIKO {
            get {
                return ResourceManager.GetString("CMP_KEIBIKO", resourceCulture);
            }
        }
        
        internal static string CMP_KEIGYO_TANKA_INJI {
            get {
                return ResourceManager.GetString("CMP_KEIGYO_TANKA_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_KEIHYOGEN_ATO {
            get {
                return ResourceManager.GetString("CMP_KEIHYOGEN_ATO", resourceCulture);
            }
        }
        
        internal static string CMP_KEIHYOGEN_MAE {
            get {
                return ResourceManager.GetString("CMP_KEIHYOGEN_MAE", resourceCulture);
            }
        }
        
        internal static string CMP_KENSETSU_SHIKIZAI_CD {
            get {
                return ResourceManager.GetString("CMP_KENSETSU_SHIKIZAI_CD", resourceCulture);
            }
        }
        
        internal static string CMP_KG_INJI {
            get {
                return ResourceManager.GetString("CMP_KG_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_KG_MAINASU_KIGO {
            get {
                return ResourceManager.GetString("CMP_KG_MAINASU_KIGO", resourceCulture);
            }
        }
        
        internal static string CMP_KG_RAN {
            get {
                return ResourceManager.GetString("CMP_KG_RAN", resourceCulture);
            }
        }
        
        internal static string CMP_KG_UE_1 {
            get {
                return ResourceManager.GetString("CMP_KG_UE_1", resourceCulture);
            }
        }
        
        internal static string CMP_KG_UE_2 {
            get {
                return ResourceManager.GetString("CMP_KG_UE_2", resourceCulture);
            }
        }
        
        internal static string CMP_KG_UE_3 {
            get {
                return ResourceManager.GetString("CMP_KG_UE_3", resourceCulture);
            }
        }
        
        internal static string CMP_KG_UE_4 {
            get {
                return ResourceManager.GetString("CMP_KG_UE_4", resourceCulture);
            }
        }
        
        internal static string CMP_KG0_KINGAKU_INJI {
            get {
                return ResourceManager.GetString("CMP_KG0_KINGAKU_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_KG0_MEISAI_INJI {
            get {
                return ResourceManager.GetString("CMP_KG0_MEISAI_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_KIKAKU_CD {
            get {
                return ResourceManager.GetString("CMP_KIKAKU_CD", resourceCulture);
            }
        }
        
        internal static string CMP_KIKAKU_SHITA {
            get {
                return ResourceManager.GetString("CMP_KIKAKU_SHITA", resourceCulture);
            }
        }
        
        internal static string CMP_KIKAKU_UE {
            get {
                return ResourceManager.GetString("CMP_KIKAKU_UE", resourceCulture);
            }
        }
        
        internal static string CMP_KINGAKU_1 {
            get {
                return ResourceManager.GetString("CMP_KINGAKU_1", resourceCulture);
            }
        }
        
        internal static string CMP_KINGAKU_2 {
            get {
                return ResourceManager.GetString("CMP_KINGAKU_2", resourceCulture);
            }
        }
        
        internal static string CMP_KINGAKU_3 {
            get {
                return ResourceManager.GetString("CMP_KINGAKU_3", resourceCulture);
            }
        }
        
        internal static string CMP_KINGAKU_4 {
            get {
                return ResourceManager.GetString("CMP_KINGAKU_4", resourceCulture);
            }
        }
        
        internal static string CMP_KINTO_WARITSUKE {
            get {
                return ResourceManager.GetString("CMP_KINTO_WARITSUKE", resourceCulture);
            }
        }
        
        internal static string CMP_KOJI_NM {
            get {
                return ResourceManager.GetString("CMP_KOJI_NM", resourceCulture);
            }
        }
        
        internal static string CMP_KOMOKU_CD {
            get {
                return ResourceManager.GetString("CMP_KOMOKU_CD", resourceCulture);
            }
        }
        
        internal static string CMP_KOSHIN_HIDUKE {
            get {
                return ResourceManager.GetString("CMP_KOSHIN_HIDUKE", resourceCulture);
            }
        }
        
        internal static string CMP_KOSHIN_HIDUKE_HENKOBI {
            get {
                return ResourceManager.GetString("CMP_KOSHIN_HIDUKE_HENKOBI", resourceCulture);
            }
        }
        
        internal static string CMP_KOSHIN_HIZUKE {
            get {
                return ResourceManager.GetString("CMP_KOSHIN_HIZUKE", resourceCulture);
            }
        }
        
        internal static string CMP_KUBUN_CD {
            get {
                return ResourceManager.GetString("CMP_KUBUN_CD", resourceCulture);
            }
        }
        
        internal static string CMP_LIST_CD {
            get {
                return ResourceManager.GetString("CMP_LIST_CD", resourceCulture);
            }
        }
        
        internal static string CMP_MAKER_CD {
            get {
                return ResourceManager.GetString("CMP_MAKER_CD", resourceCulture);
            }
        }
        
        internal static string CMP_MAKER_NM {
            get {
                return ResourceManager.GetString("CMP_MAKER_NM", resourceCulture);
            }
        }
        
        internal static string CMP_MEISAI_BANGO {
            get {
                return ResourceManager.GetString("CMP_MEISAI_BANGO", resourceCulture);
            }
        }
        
        internal static string CMP_MEISAI_BANGO2 {
            get {
                return ResourceManager.GetString("CMP_MEISAI_BANGO2", resourceCulture);
            }
        }
        
        internal static string CMP_MEISAI_CD {
            get {
                return ResourceManager.GetString("CMP_MEISAI_CD", resourceCulture);
            }
        }
        
        internal static string CMP_MEISAI_FONT {
            get {
                return ResourceManager.GetString("CMP_MEISAI_FONT", resourceCulture);
            }
        }
        
        internal static string CMP_MEISAI_TITLE_KUHAKUGYO {
            get {
                return ResourceManager.GetString("CMP_MEISAI_TITLE_KUHAKUGYO", resourceCulture);
            }
        }
        
        internal static string CMP_MEISAI_TYPE {
            get {
                return ResourceManager.GetString("CMP_MEISAI_TYPE", resourceCulture);
            }
        }
        
        internal static string CMP_MEISAIGYO_IRO {
            get {
                return ResourceManager.GetString("CMP_MEISAIGYO_IRO", resourceCulture);
            }
        }
        
        internal static string CMP_MEISHO_RAN {
            get {
                return ResourceManager.GetString("CMP_MEISHO_RAN", resourceCulture);
            }
        }
        
        internal static string CMP_MEISHO_SHITA {
            get {
                return ResourceManager.GetString("CMP_MEISHO_SHITA", resourceCulture);
            }
        }
        
        internal static string CMP_MEISHO_UE {
            get {
                return ResourceManager.GetString("CMP_MEISHO_UE", resourceCulture);
            }
        }
        
        internal static string CMP_MISHIYO1 {
            get {
                return ResourceManager.GetString("CMP_MISHIYO1", resourceCulture);
            }
        }
        
        internal static string CMP_MISHIYO2 {
            get {
                return ResourceManager.GetString("CMP_MISHIYO2", resourceCulture);
            }
        }
        
        internal static string CMP_MISHIYO3 {
            get {
                return ResourceManager.GetString("CMP_MISHIYO3", resourceCulture);
            }
        }
        
        internal static string CMP_MISHIYO4 {
            get {
                return ResourceManager.GetString("CMP_MISHIYO4", resourceCulture);
            }
        }
        
        internal static string CMP_MISHIYO5 {
            get {
                return ResourceManager.GetString("CMP_MISHIYO5", resourceCulture);
            }
        }
        
        internal static string CMP_MISHIYO6 {
            get {
                return ResourceManager.GetString("CMP_MISHIYO6", resourceCulture);
            }
        }
        
        internal static string CMP_MITSUMORI_TANKA_1 {
            get {
                return ResourceManager.GetString("CMP_MITSUMORI_TANKA_1", resourceCulture);
            }
        }
        
        internal static string CMP_MITSUMORI_TANKA_2 {
            get {
                return ResourceManager.GetString("CMP_MITSUMORI_TANKA_2", resourceCulture);
            }
        }
        
        internal static string CMP_MITSUMORI_TANKA_3 {
            get {
                return ResourceManager.GetString("CMP_MITSUMORI_TANKA_3", resourceCulture);
            }
        }

        internal static string CMP_MITSUMORI_TANKA_4 {
            get {
                return ResourceManager.GetString("CMP_MITSUMORI_TANKA_4", resourceCulture);
            }
        }
        
        internal static string CMP_MOKUHYO_KG_1 {
            get {
                return ResourceManager.GetString("CMP_MOKUHYO_KG_1", resourceCulture);
            }
        }
        
        internal static string CMP_MOKUHYO_KG_2 {
            get {
                return ResourceManager.GetString("CMP_MOKUHYO_KG_2", resourceCulture);
            }
        }
        
        internal static string CMP_MOKUHYO_KG_3 {
            get {
                return ResourceManager.GetString("CMP_MOKUHYO_KG_3", resourceCulture);
            }
        }
        
        internal static string CMP_MOKUHYO_KG_4 {
            get {
                return ResourceManager.GetString("CMP_MOKUHYO_KG_4", resourceCulture);
            }
        }
        
        internal static string CMP_NAIBU_KEIGYO_NM {
            get {
                return ResourceManager.GetString("CMP_NAIBU_KEIGYO_NM", resourceCulture);
            }
        }
        
        internal static string CMP_NAIGAI_KBN {
            get {
                return ResourceManager.GetString("CMP_NAIGAI_KBN", resourceCulture);
            }
        }
        
        internal static string CMP_NEBIKI_1 {
            get {
                return ResourceManager.GetString("CMP_NEBIKI_1", resourceCulture);
            }
        }
        
        internal static string CMP_NEBIKI_2 {
            get {
                return ResourceManager.GetString("CMP_NEBIKI_2", resourceCulture);
            }
        }
        
        internal static string CMP_NEBIKI_3 {
            get {
                return ResourceManager.GetString("CMP_NEBIKI_3", resourceCulture);
            }
        }
        
        internal static string CMP_NEBIKI_4 {
            get {
                return ResourceManager.GetString("CMP_NEBIKI_4", resourceCulture);
            }
        }
        
        internal static string CMP_NEBIKI_HYOGEN {
            get {
                return ResourceManager.GetString("CMP_NEBIKI_HYOGEN", resourceCulture);
            }
        }
        
        internal static string CMP_NYURYOKU_ZOKUSEI {
            get {
                return ResourceManager.GetString("CMP_NYURYOKU_ZOKUSEI", resourceCulture);
            }
        }
        
        internal static string CMP_OUTPUTNO {
            get {
                return ResourceManager.GetString("CMP_OUTPUTNO", resourceCulture);
            }
        }
        
        internal static string CMP_PAGE_BANGO {
            get {
                return ResourceManager.GetString("CMP_PAGE_BANGO", resourceCulture);
            }
        }
        
        internal static string CMP_PAGE_TYPE_KASEN {
            get {
                return ResourceManager.GetString("CMP_PAGE_TYPE_KASEN", resourceCulture);
            }
        }
        
        internal static string CMP_RANGAI_PAGE_INJI {
            get {
                return ResourceManager.GetString("CMP_RANGAI_PAGE_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_RECORDZOKUSEI {
            get {
                return ResourceManager.GetString("CMP_RECORDZOKUSEI", resourceCulture);
            }
        }
        
        internal static string CMP_SAIYO_GYOSHA_BANGO {
            get {
                return ResourceManager.GetString("CMP_SAIYO_GYOSHA_BANGO", resourceCulture);
            }
        }
        
        internal static string CMP_SAIYO_GYOSHA_NM {
            get {
                return ResourceManager.GetString("CMP_SAIYO_GYOSHA_NM", resourceCulture);
            }
        }
        
        internal static string CMP_SAIYOTANKUBUN_1 {
            get {
                return ResourceManager.GetString("CMP_SAIYOTANKUBUN_1", resourceCulture);
            }
        }
        
        internal static string CMP_SAIYOTANKUBUN_2 {
            get {
                return ResourceManager.GetString("CMP_SAIYOTANKUBUN_2", resourceCulture);
            }
        }

        internal static string CMP_SAIYOTANKUBUN_3 {
            get {
                return ResourceManager.GetString("CMP_SAIYOTANKUBUN_3", resourceCulture);
            }
        }
        
        internal static string CMP_SAIYOTANKUBUN_4 {
            get {
                return ResourceManager.GetString("CMP_SAIYOTANKUBUN_4", resourceCulture);
            }
        }
        
        internal static string CMP_SANKO_KEIGYO_IRO {
            get {
                return ResourceManager.GetString("CMP_SANKO_KEIGYO_IRO", resourceCulture);
            }
        }
        
        internal static string CMP_SANKO_KEIGYO_NM {
            get {
                return ResourceManager.GetString("CMP_SANKO_KEIGYO_NM", resourceCulture);
            }
        }
        
        internal static string CMP_SHITAKAISO_DATASHUBETSU {
            get {
                return ResourceManager.GetString("CMP_SHITAKAISO_DATASHUBETSU", resourceCulture);
            }
        }
        
        internal static string CMP_SHITAKAISO_KBN {
            get {
                return ResourceManager.GetString("CMP_SHITAKAISO_KBN", resourceCulture);
            }
        }
        
        internal static string CMP_SHIYO_KIKAN_1 {
            get {
                return ResourceManager.GetString("CMP_SHIYO_KIKAN_1", resourceCulture);
            }
        }
        
        internal static string CMP_SHIYO_KIKAN_2 {
            get {
                return ResourceManager.GetString("CMP_SHIYO_KIKAN_2", resourceCulture);
            }
        }
        
        internal static string CMP_SHIYO_KIKAN_3 {
            get {
                return ResourceManager.GetString("CMP_SHIYO_KIKAN_3", resourceCulture);
            }
        }
        
        internal static string CMP_SHIYO_KIKAN_4 {
            get {
                return ResourceManager.GetString("CMP_SHIYO_KIKAN_4", resourceCulture);
            }
        }
        
        internal static string CMP_SHIYO_KIKAN_TANI_1 {
            get {
                return ResourceManager.GetString("CMP_SHIYO_KIKAN_TANI_1", resourceCulture);
            }
        }
        
        internal static string CMP_SHIYO_KIKAN_TANI_2 {
            get {
                return ResourceManager.GetString("CMP_SHIYO_KIKAN_TANI_2", resourceCulture);
            }
        }
        
        internal static string CMP_SHIYO_KIKAN_TANI_3 {
            get {
                return ResourceManager.GetString("CMP_SHIYO_KIKAN_TANI_3", resourceCulture);
            }
        }
        
        internal static string CMP_SHIYO_KIKAN_TANI_4 {
            get {
                return ResourceManager.GetString("CMP_SHIYO_KIKAN_TANI_4", resourceCulture);
            }
        }
        
        internal static string CMP_SHOHIZEI_GYO_IRO {
            get {
                return ResourceManager.GetString("CMP_SHOHIZEI_GYO_IRO", resourceCulture);
            }
        }
        
        internal static string CMP_SHOHIZEI_GYO_NM {
            get {
                return ResourceManager.GetString("CMP_SHOHIZEI_GYO_NM", resourceCulture);
            }
        }
        
        internal static string CMP_SHOKEIGYO_IRO {
            get {
                return ResourceManager.GetString("CMP_SHOKEIGYO_IRO", resourceCulture);
            }
        }
        
        internal static string CMP_SHOKEIGYO_KAIPEGE {
            get {
                return ResourceManager.GetString("CMP_SHOKEIGYO_KAIPEGE", resourceCulture);
            }
        }
        
        internal static string CMP_SHOKEIGYO_NM {
            get {
                return ResourceManager.GetString("CMP_SHOKEIGYO_NM", resourceCulture);
            }
        }
        
        internal static string CMP_SHOSHA_CD {
            get {
                return ResourceManager.GetString("CMP_SHOSHA_CD", resourceCulture);
            }
        }
        
        internal static string CMP_SHOSHA_NM {
            get {
                return ResourceManager.GetString("CMP_SHOSHA_NM", resourceCulture);
            }
        }
        
        internal static string CMP_SHOSUHYOGEN_1 {
            get {
                return ResourceManager.GetString("CMP_SHOSUHYOGEN_1", resourceCulture);
            }
        }
        
        internal static string CMP_SHOSUHYOGEN_2 {
            get {
                return ResourceManager.GetString("CMP_SHOSUHYOGEN_2", resourceCulture);
            }
        }
        
        internal static string CMP_SHOSUHYOGEN_3 {
            get {
                return ResourceManager.GetString("CMP_SHOSUHYOGEN_3", resourceCulture);
            }
        }
        
        internal static string CMP_SHOSUHYOGEN_4 {
            get {
                return ResourceManager.GetString("CMP_SHOSUHYOGEN_4", resourceCulture);
            }
        }
        
        internal static string CMP_SHOSUIKA0HYOJI_DETAIL {
            get {
                return ResourceManager.GetString("CMP_SHOSUIKA0HYOJI_DETAIL", resourceCulture);
            }
        }
        
        internal static string CMP_SHUKEI_BANGO1 {
            get {
                return ResourceManager.GetString("CMP_SHUKEI_BANGO1", resourceCulture);
            }
        }
        
        internal static string CMP_SHUKEI_BUI_NM {
            get {
                return ResourceManager.GetString("CMP_SHUKEI_BUI_NM", resourceCulture);
            }
        }
        
        internal static string CMP_SHUKEI_CD {
            get {
                return ResourceManager.GetString("CMP_SHUKEI_CD", resourceCulture);
            }
        }

        internal static string CMP_SHUMOKU_CD {
            get {
                return ResourceManager.GetString("CMP_SHUMOKU_CD", resourceCulture);
            }
        }
    }
}
