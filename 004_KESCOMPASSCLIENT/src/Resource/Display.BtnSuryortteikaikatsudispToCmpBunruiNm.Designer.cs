namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string BTN_SURYORTTEIKAIKATSUDISP {
            get {
                return ResourceManager.GetString("BTN_SURYORTTEIKAIKATSUDISP", resourceCulture);
            }
        }
        
        internal static string BTN_SYSTEM_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SYSTEM_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_TABUKEN_SANSYO {
            get {
                return ResourceManager.GetString("BTN_TABUKEN_SANSYO", resourceCulture);
            }
        }
        
        internal static string BTN_TAIHI_SCROLL_OFF {
            get {
                return ResourceManager.GetString("BTN_TAIHI_SCROLL_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_TAIHI_SCROLL_ON {
            get {
                return ResourceManager.GetString("BTN_TAIHI_SCROLL_ON", resourceCulture);
            }
        }
        
        internal static string BTN_TAKE_COMMENT_DEL {
            get {
                return ResourceManager.GetString("BTN_TAKE_COMMENT_DEL", resourceCulture);
            }
        }
        
        internal static string BTN_TAKE_DATA_CHANGE {
            get {
                return ResourceManager.GetString("BTN_TAKE_DATA_CHANGE", resourceCulture);
            }
        }
        
        internal static string BTN_TAKE_ERR_CLEAR {
            get {
                return ResourceManager.GetString("BTN_TAKE_ERR_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_TAKE_IN_MITSU_FILE {
            get {
                return ResourceManager.GetString("BTN_TAKE_IN_MITSU_FILE", resourceCulture);
            }
        }
        
        internal static string BTN_TAKE_NORMAL_CLEAR {
            get {
                return ResourceManager.GetString("BTN_TAKE_NORMAL_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_TANDOKU_HEIRETSU {
            get {
                return ResourceManager.GetString("BTN_TANDOKU_HEIRETSU", resourceCulture);
            }
        }
        
        internal static string BTN_TANI {
            get {
                return ResourceManager.GetString("BTN_TANI", resourceCulture);
            }
        }
        
        internal static string BTN_TANI_CODE_SET {
            get {
                return ResourceManager.GetString("BTN_TANI_CODE_SET", resourceCulture);
            }
        }
        
        internal static string BTN_TANI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_TANI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_TANIHENKAN_ENTRY {
            get {
                return ResourceManager.GetString("BTN_TANIHENKAN_ENTRY", resourceCulture);
            }
        }
        
        internal static string BTN_TANIHENKAN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_TANIHENKAN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_TANKA {
            get {
                return ResourceManager.GetString("BTN_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_TANKA_JIDO_SET {
            get {
                return ResourceManager.GetString("BTN_TANKA_JIDO_SET", resourceCulture);
            }
        }
        
        internal static string BTN_TANKA_PASTE {
            get {
                return ResourceManager.GetString("BTN_TANKA_PASTE", resourceCulture);
            }
        }
        
        internal static string BTN_TANKA_SAIYO {
            get {
                return ResourceManager.GetString("BTN_TANKA_SAIYO", resourceCulture);
            }
        }
        
        internal static string BTN_TANKA_SIMULATION {
            get {
                return ResourceManager.GetString("BTN_TANKA_SIMULATION", resourceCulture);
            }
        }
        
        internal static string BTN_TANKA_TOITSU {
            get {
                return ResourceManager.GetString("BTN_TANKA_TOITSU", resourceCulture);
            }
        }
        
        internal static string BTN_TANKA_UPDATE {
            get {
                return ResourceManager.GetString("BTN_TANKA_UPDATE", resourceCulture);
            }
        }
        
        internal static string BTN_TANKASET_DISP {
            get {
                return ResourceManager.GetString("BTN_TANKASET_DISP", resourceCulture);
            }
        }
        
        internal static string BTN_TEI_KAKERITSU_SAVE {
            get {
                return ResourceManager.GetString("BTN_TEI_KAKERITSU_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_TEIKAINKGDISP {
            get {
                return ResourceManager.GetString("BTN_TEIKAINKGDISP", resourceCulture);
            }
        }
        
        internal static string BTN_TEISHUTSU_PASTE {
            get {
                return ResourceManager.GetString("BTN_TEISHUTSU_PASTE", resourceCulture);
            }
        }
        
        internal static string BTN_TEISHUTSUKAKERITSU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_TEISHUTSUKAKERITSU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_TEKIYO {
            get {
                return ResourceManager.GetString("BTN_TEKIYO", resourceCulture);
            }
        }
        
        internal static string BTN_TEKIYO_LENGTH {
            get {
                return ResourceManager.GetString("BTN_TEKIYO_LENGTH", resourceCulture);
            }
        }
        
        internal static string BTN_TENKAI {
            get {
                return ResourceManager.GetString("BTN_TENKAI", resourceCulture);
            }
        }
        
        internal static string BTN_TEST_COMPUTE {
            get {
                return ResourceManager.GetString("BTN_TEST_COMPUTE", resourceCulture);
            }
        }
        
        internal static string BTN_THOTATSU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_THOTATSU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_TITLE {
            get {
                return ResourceManager.GetString("BTN_TITLE", resourceCulture);
            }
        }
        
        internal static string BTN_TMP_SAVE {
            get {
                return ResourceManager.GetString("BTN_TMP_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_TO_LOWER {
            get {
                return ResourceManager.GetString("BTN_TO_LOWER", resourceCulture);
            }
        }
        
        internal static string BTN_TO_MEISAI {
            get {
                return ResourceManager.GetString("BTN_TO_MEISAI", resourceCulture);
            }
        }
        
        internal static string BTN_TO_UCHIWAKE {
            get {
                return ResourceManager.GetString("BTN_TO_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string BTN_TO_UPPER {
            get {
                return ResourceManager.GetString("BTN_TO_UPPER", resourceCulture);
            }
        }
        
        internal static string BTN_TOKO_DELETE {
            get {
                return ResourceManager.GetString("BTN_TOKO_DELETE", resourceCulture);
            }
        }
        
        internal static string BTN_TOKUSHU {
            get {
                return ResourceManager.GetString("BTN_TOKUSHU", resourceCulture);
            }
        }
        
        internal static string BTN_TOKUTEI_KIGO {
            get {
                return ResourceManager.GetString("BTN_TOKUTEI_KIGO", resourceCulture);
            }
        }
        
        internal static string BTN_TOMEI {
            get {
                return ResourceManager.GetString("BTN_TOMEI", resourceCulture);
            }
        }
        
        internal static string BTN_TOP_KAISO {
            get {
                return ResourceManager.GetString("BTN_TOP_KAISO", resourceCulture);
            }
        }
        
        internal static string BTN_TORIKOMI {
            get {
                return ResourceManager.GetString("BTN_TORIKOMI", resourceCulture);
            }
        }
        
        internal static string BTN_TOROKU {
            get {
                return ResourceManager.GetString("BTN_TOROKU", resourceCulture);
            }
        }
        
        internal static string BTN_TOTAL {
            get {
                return ResourceManager.GetString("BTN_TOTAL", resourceCulture);
            }
        }
        
        internal static string BTN_TOUBETSU {
            get {
                return ResourceManager.GetString("BTN_TOUBETSU", resourceCulture);
            }
        }
        
        internal static string BTN_TRANSPARENCY {
            get {
                return ResourceManager.GetString("BTN_TRANSPARENCY", resourceCulture);
            }
        }
        
        internal static string BTN_TRANSPARENCY_CLEAR {
            get {
                return ResourceManager.GetString("BTN_TRANSPARENCY_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_TRASH {
            get {
                return ResourceManager.GetString("BTN_TRASH", resourceCulture);
            }
        }
        
        internal static string BTN_TRASH_CLAER {
            get {
                return ResourceManager.GetString("BTN_TRASH_CLAER", resourceCulture);
            }
        }
        
        internal static string BTN_TRASH_OPEN {
            get {
                return ResourceManager.GetString("BTN_TRASH_OPEN", resourceCulture);
            }
        }
        
        internal static string BTN_TSUGI_MEISAI {
            get {
                return ResourceManager.GetString("BTN_TSUGI_MEISAI", resourceCulture);
            }
        }
        
        internal static string BTN_TURN_LEFT {
            get {
                return ResourceManager.GetString("BTN_TURN_LEFT", resourceCulture);
            }
        }
        
        internal static string BTN_TURN_RIGHT {
            get {
                return ResourceManager.GetString("BTN_TURN_RIGHT", resourceCulture);
            }
        }
        
        internal static string BTN_TYPE {
            get {
                return ResourceManager.GetString("BTN_TYPE", resourceCulture);
            }
        }
        
        internal static string BTN_SynomexExcel_Out {
            get {
                return ResourceManager.GetString("BTN_SynomexExcel_Out", resourceCulture);
            }
        }
        
        internal static string BTN_UCHIWAKE {
            get {
                return ResourceManager.GetString("BTN_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string BTN_UCHIWAKE_BACK {
            get {
                return ResourceManager.GetString("BTN_UCHIWAKE_BACK", resourceCulture);
            }
        }
        
        internal static string BTN_UCHIWAKE_NEXT {
            get {
                return ResourceManager.GetString("BTN_UCHIWAKE_NEXT", resourceCulture);
            }
        }
        
        internal static string BTN_UCHIWAKEKIGO_SET {
            get {
                return ResourceManager.GetString("BTN_UCHIWAKEKIGO_SET", resourceCulture);
            }
        }
        
        internal static string BTN_UNCHECKED {
            get {
                return ResourceManager.GetString("BTN_UNCHECKED", resourceCulture);
            }
        }
        
        internal static string BTN_UNDO {
            get {
                return ResourceManager.GetString("BTN_UNDO", resourceCulture);
            }
        }
        
        internal static string BTN_UNLOCK {
            get {
                return ResourceManager.GetString("BTN_UNLOCK", resourceCulture);
            }
        }
        
        internal static string BTN_UNSET_ELIMINATE {
            get {
                return ResourceManager.GetString("BTN_UNSET_ELIMINATE", resourceCulture);
            }
        }
        
        internal static string BTN_UP_BY_SIGN {
            get {
                return ResourceManager.GetString("BTN_UP_BY_SIGN", resourceCulture);
            }
        }
        
        internal static string BTN_UPDATE {
            get {
                return ResourceManager.GetString("BTN_UPDATE", resourceCulture);
            }
        }
        
        internal static string BTN_UPLOAD {
            get {
                return ResourceManager.GetString("BTN_UPLOAD", resourceCulture);
            }
        }
        
        internal static string BTN_USER_CODE_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_USER_CODE_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_USER_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_USER_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_USER_OPTION {
            get {
                return ResourceManager.GetString("BTN_USER_OPTION", resourceCulture);
            }
        }
        
        internal static string BTN_UTILITY {
            get {
                return ResourceManager.GetString("BTN_UTILITY", resourceCulture);
            }
        }
        
        internal static string BTN_UWAGAKI {
            get {
                return ResourceManager.GetString("BTN_UWAGAKI", resourceCulture);
            }
        }
        
        internal static string BTN_UWAGAKI_SAVE {
            get {
                return ResourceManager.GetString("BTN_UWAGAKI_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_VE_SEARCH {
            get {
                return ResourceManager.GetString("BTN_VE_SEARCH", resourceCulture);
            }
        }
        
        internal static string BTN_VIEW {
            get {
                return ResourceManager.GetString("BTN_VIEW", resourceCulture);
            }
        }
        
        internal static string BTN_VIEW_TYPE {
            get {
                return ResourceManager.GetString("BTN_VIEW_TYPE", resourceCulture);
            }
        }
        
        internal static string BTN_VIEW_TYPE_MULTI {
            get {
                return ResourceManager.GetString("BTN_VIEW_TYPE_MULTI", resourceCulture);
            }
        }
        
        internal static string BTN_VIEW_TYPE_SINGLE {
            get {
                return ResourceManager.GetString("BTN_VIEW_TYPE_SINGLE", resourceCulture);
            }
        }
        
        internal static string BTN_VIEW_TYPE_TEKIYO {
            get {
                return ResourceManager.GetString("BTN_VIEW_TYPE_TEKIYO", resourceCulture);
            }
        }
        
        internal static string BTN_VIEW_TYPE_TWO_RECORD {
            get {
                return ResourceManager.GetString("BTN_VIEW_TYPE_TWO_RECORD", resourceCulture);
            }
        }
        
        internal static string BTN_VIEW_TYPE_TWO_RECORD_WORK {
            get {
                return ResourceManager.GetString("BTN_VIEW_TYPE_TWO_RECORD_WORK", resourceCulture);
            }
        }
        
        internal static string BTN_WARIKAKE {
            get {
                return ResourceManager.GetString("BTN_WARIKAKE", resourceCulture);
            }
        }
        
        internal static string BTN_WINDOW_NEW_OPEN {
            get {
                return ResourceManager.GetString("BTN_WINDOW_NEW_OPEN", resourceCulture);
            }
        }
        
        internal static string BTN_YAKANKUBUN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_YAKANKUBUN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_YES {
            get {
                return ResourceManager.GetString("BTN_YES", resourceCulture);
            }
        }
        
        internal static string BTN_YOBIKINGAKU_KEISAN {
            get {
                return ResourceManager.GetString("BTN_YOBIKINGAKU_KEISAN", resourceCulture);
            }
        }
        
        internal static string BTN_YOUTO_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_YOUTO_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_YOUTO_SEKOU_BUGAKARI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_YOUTO_SEKOU_BUGAKARI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_ZAIRYO {
            get {
                return ResourceManager.GetString("BTN_ZAIRYO", resourceCulture);
            }
        }
        
        internal static string BTN_ZAIRYO_HIKAKU_PRINT {
            get {
                return ResourceManager.GetString("BTN_ZAIRYO_HIKAKU_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_ZAIRYO_KENCHIKU_MST_MAINTE {
            get {
                return ResourceManager.GetString("BTN_ZAIRYO_KENCHIKU_MST_MAINTE", resourceCulture);
            }
        }
        
        internal static string BTN_ZEI {
            get {
                return ResourceManager.GetString("BTN_ZEI", resourceCulture);
            }
        }
        
        internal static string BTN_ZIBUKEN_SANSYO {
            get {
                return ResourceManager.GetString("BTN_ZIBUKEN_SANSYO", resourceCulture);
            }
        }
        
        internal static string BTN_ZOKUSEI {
            get {
                return ResourceManager.GetString("BTN_ZOKUSEI", resourceCulture);
            }
        }
        
        internal static string CHECK_ERROR {
            get {
                return ResourceManager.GetString("CHECK_ERROR", resourceCulture);
            }
        }
        
        internal static string CHK_SETSUBIKOJI {
            get {
                return ResourceManager.GetString("CHK_SETSUBIKOJI", resourceCulture);
            }
        }
        
        internal static string CIN_1_DATA_NO {
            get {
                return ResourceManager.GetString("CIN_1_DATA_NO", resourceCulture);
            }
        }
        
        internal static string CIN_1007_CHOHYO_NO {
            get {
                return ResourceManager.GetString("CIN_1007_CHOHYO_NO", resourceCulture);
            }
        }
        
        internal static string CIN_1008_CHOHYO_NENGAPI {
            get {
                return ResourceManager.GetString("CIN_1008_CHOHYO_NENGAPI", resourceCulture);
            }
        }
        
        internal static string CIN_1013_JUCHUSHA_NM {
            get {
                return ResourceManager.GetString("CIN_1013_JUCHUSHA_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1017_JUCHU_TANTOBU_NM {
            get {
                return ResourceManager.GetString("CIN_1017_JUCHU_TANTOBU_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1018_JUCHU_TANTOSHA_NM {
            get {
                return ResourceManager.GetString("CIN_1018_JUCHU_TANTOSHA_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1019_JUCHU_TANTO_YUBIN {
            get {
                return ResourceManager.GetString("CIN_1019_JUCHU_TANTO_YUBIN", resourceCulture);
            }
        }
        
        internal static string CIN_1020_JUCHU_TANTO_JUSHO {
            get {
                return ResourceManager.GetString("CIN_1020_JUCHU_TANTO_JUSHO", resourceCulture);
            }
        }
        
        internal static string CIN_1021_JUCHU_TANTO_TEL {
            get {
                return ResourceManager.GetString("CIN_1021_JUCHU_TANTO_TEL", resourceCulture);
            }
        }
        
        internal static string CIN_1024_HACHUSHA_NM {
            get {
                return ResourceManager.GetString("CIN_1024_HACHUSHA_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1028_HACHU_TANTOBU_NM {
            get {
                return ResourceManager.GetString("CIN_1028_HACHU_TANTOBU_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1029_HACHU_TANTOSHA_NM {
            get {
                return ResourceManager.GetString("CIN_1029_HACHU_TANTOSHA_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1043_KOJIBASHO_JUSHO {
            get {
                return ResourceManager.GetString("CIN_1043_KOJIBASHO_JUSHO", resourceCulture);
            }
        }
        
        internal static string CIN_1045_TORIHIKI_NM {
            get {
                return ResourceManager.GetString("CIN_1045_TORIHIKI_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1056_SHIHARAI_JOKEN {
            get {
                return ResourceManager.GetString("CIN_1056_SHIHARAI_JOKEN", resourceCulture);
            }
        }
        
        internal static string CIN_1069_JUCHU_MITSUMORI_JOKEN {
            get {
                return ResourceManager.GetString("CIN_1069_JUCHU_MITSUMORI_JOKEN", resourceCulture);
            }
        }
        
        internal static string CIN_1088_MEISAI_KG_KEI {
            get {
                return ResourceManager.GetString("CIN_1088_MEISAI_KG_KEI", resourceCulture);
            }
        }
        
        internal static string CIN_1089_MEI_KG_KEI_CHOSEI {
            get {
                return ResourceManager.GetString("CIN_1089_MEI_KG_KEI_CHOSEI", resourceCulture);
            }
        }
        
        internal static string CIN_1090_CHOSEIGO_CHOHYO_KG {
            get {
                return ResourceManager.GetString("CIN_1090_CHOSEIGO_CHOHYO_KG", resourceCulture);
            }
        }
        
        internal static string CIN_1096_SHOHIZEI_GAKU {
            get {
                return ResourceManager.GetString("CIN_1096_SHOHIZEI_GAKU", resourceCulture);
            }
        }
        
        internal static string CIN_1097_SAISHU_CHOHYO_KG {
            get {
                return ResourceManager.GetString("CIN_1097_SAISHU_CHOHYO_KG", resourceCulture);
            }
        }
        
        internal static string CIN_1136_BIKO {
            get {
                return ResourceManager.GetString("CIN_1136_BIKO", resourceCulture);
            }
        }
        
        internal static string CIN_1139_KOKI_NOKI_SHITEI {
            get {
                return ResourceManager.GetString("CIN_1139_KOKI_NOKI_SHITEI", resourceCulture);
            }
        }
        
        internal static string CIN_1140_MITSUMORI_YUKO_KIKAN {
            get {
                return ResourceManager.GetString("CIN_1140_MITSUMORI_YUKO_KIKAN", resourceCulture);
            }
        }
        
        internal static string CIN_1181_CHOHYO_NM {
            get {
                return ResourceManager.GetString("CIN_1181_CHOHYO_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1200_MEISAI_CD {
            get {
                return ResourceManager.GetString("CIN_1200_MEISAI_CD", resourceCulture);
            }
        }
        
        internal static string CIN_1203_TORIHIKI_CD {
            get {
                return ResourceManager.GetString("CIN_1203_TORIHIKI_CD", resourceCulture);
            }
        }
        
        internal static string CIN_1211_TEKIYO_CD {
            get {
                return ResourceManager.GetString("CIN_1211_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string CIN_1213_HINMEI_NM {
            get {
                return ResourceManager.GetString("CIN_1213_HINMEI_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1213_HINMEI_NM_1 {
            get {
                return ResourceManager.GetString("CIN_1213_HINMEI_NM_1", resourceCulture);
            }
        }
        
        internal static string CIN_1213_HINMEI_NM_2 {
            get {
                return ResourceManager.GetString("CIN_1213_HINMEI_NM_2", resourceCulture);
            }
        }
        
        internal static string CIN_1214_KIKAKU_SHIYO_TEKIYO_NM {
            get {
                return ResourceManager.GetString("CIN_1214_KIKAKU_SHIYO_TEKIYO_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1 {
            get {
                return ResourceManager.GetString("CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1", resourceCulture);
            }
        }
        
        internal static string CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2 {
            get {
                return ResourceManager.GetString("CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2", resourceCulture);
            }
        }
        
        internal static string CIN_1218_MEISAI_SU {
            get {
                return ResourceManager.GetString("CIN_1218_MEISAI_SU", resourceCulture);
            }
        }
        
        internal static string CIN_1219_MEISAI_SU_TANI {
            get {
                return ResourceManager.GetString("CIN_1219_MEISAI_SU_TANI", resourceCulture);
            }
        }
        
        internal static string CIN_1222_TANKA {
            get {
                return ResourceManager.GetString("CIN_1222_TANKA", resourceCulture);
            }
        }
        
        internal static string CIN_1223_MEISAI_KG {
            get {
                return ResourceManager.GetString("CIN_1223_MEISAI_KG", resourceCulture);
            }
        }
        
        internal static string CIN_1251_MEISAIBETSU_BIKO {
            get {
                return ResourceManager.GetString("CIN_1251_MEISAIBETSU_BIKO", resourceCulture);
            }
        }
        
        internal static string CIN_1251_MEISAIBETSU_BIKO_1 {
            get {
                return ResourceManager.GetString("CIN_1251_MEISAIBETSU_BIKO_1", resourceCulture);
            }
        }
        
        internal static string CIN_1251_MEISAIBETSU_BIKO_2 {
            get {
                return ResourceManager.GetString("CIN_1251_MEISAIBETSU_BIKO_2", resourceCulture);
            }
        }
        
        internal static string CIN_1279_KENSETSU_SHIKIZAI_CD {
            get {
                return ResourceManager.GetString("CIN_1279_KENSETSU_SHIKIZAI_CD", resourceCulture);
            }
        }
        
        internal static string CIN_1280_SOSHIN_KEKA_CD {
            get {
                return ResourceManager.GetString("CIN_1280_SOSHIN_KEKA_CD", resourceCulture);
            }
        }
        
        internal static string CIN_1281_KENSETSU_SHIKIZAI_NM {
            get {
                return ResourceManager.GetString("CIN_1281_KENSETSU_SHIKIZAI_NM", resourceCulture);
            }
        }
        
        internal static string CIN_1282_JUSHIN_KEKA_CD {
            get {
                return ResourceManager.GetString("CIN_1282_JUSHIN_KEKA_CD", resourceCulture);
            }
        }
        
        internal static string CIN_1288_MEISAI_ZOKUSEI_CD {
            get {
                return ResourceManager.GetString("CIN_1288_MEISAI_ZOKUSEI_CD", resourceCulture);
            }
        }
        
        internal static string CIN_1289_HOJO_MEISAI_CD {
            get {
                return ResourceManager.GetString("CIN_1289_HOJO_MEISAI_CD", resourceCulture);
            }
        }
        
        internal static string CIN_1292_TEIKA {
            get {
                return ResourceManager.GetString("CIN_1292_TEIKA", resourceCulture);
            }
        }
        
        internal static string CIN_2_JOHO_KBN_CD {
            get {
                return ResourceManager.GetString("CIN_2_JOHO_KBN_CD", resourceCulture);
            }
        }
        
        internal static string CIN_3_DATA_SAKUSEIBI {
            get {
                return ResourceManager.GetString("CIN_3_DATA_SAKUSEIBI", resourceCulture);
            }
        }
        
        internal static string CIN_4_HACHUSHA_CD {
            get {
                return ResourceManager.GetString("CIN_4_HACHUSHA_CD", resourceCulture);
            }
        }
        
        internal static string CIN_5_JUCHUSHA_CD {
            get {
                return ResourceManager.GetString("CIN_5_JUCHUSHA_CD", resourceCulture);
            }
        }
        
        internal static string CIN_55_JIYURAN {
            get {
                return ResourceManager.GetString("CIN_55_JIYURAN", resourceCulture);
            }
        }
        
        internal static string CIN_57_SHOHIZEI_CD {
            get {
                return ResourceManager.GetString("CIN_57_SHOHIZEI_CD", resourceCulture);
            }
        }
        
        internal static string CIN_59_KAZEI_BUNRUI_CD {
            get {
                return ResourceManager.GetString("CIN_59_KAZEI_BUNRUI_CD", resourceCulture);
            }
        }
        
        internal static string CIN_9_TEISEI_CD {
            get {
                return ResourceManager.GetString("CIN_9_TEISEI_CD", resourceCulture);
            }
        }
        
        internal static string CMP_BANGO_CD {
            get {
                return ResourceManager.GetString("CMP_BANGO_CD", resourceCulture);
            }
        }
        
        internal static string CMP_BANNASHI_ZOKUSEI {
            get {
                return ResourceManager.GetString("CMP_BANNASHI_ZOKUSEI", resourceCulture);
            }
        }
        
        internal static string CMP_BESHI_BUNBO {
            get {
                return ResourceManager.GetString("CMP_BESHI_BUNBO", resourceCulture);
            }
        }
        
        internal static string CMP_BESHI_BUNBO_SHOSU {
            get {
                return ResourceManager.GetString("CMP_BESHI_BUNBO_SHOSU", resourceCulture);
            }
        }
        
        internal static string CMP_BESHI_MEISAI_INJI {
            get {
                return ResourceManager.GetString("CMP_BESHI_MEISAI_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_BESHI_MEISAI_TITLE {
            get {
                return ResourceManager.GetString("CMP_BESHI_MEISAI_TITLE", resourceCulture);
            }
        }
        
        internal static string CMP_BESHI_SANSHOBAN_INJI {
            get {
                return ResourceManager.GetString("CMP_BESHI_SANSHOBAN_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_BESHI_TAITOL {
            get {
                return ResourceManager.GetString("CMP_BESHI_TAITOL", resourceCulture);
            }
        }
        
        internal static string CMP_BESHI_TAITOL_SHUBETSU {
            get {
                return ResourceManager.GetString("CMP_BESHI_TAITOL_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string CMP_BESHI_TANI_SU_INJI {
            get {
                return ResourceManager.GetString("CMP_BESHI_TANI_SU_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_INJI {
            get {
                return ResourceManager.GetString("CMP_BIKO_INJI", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_RAN {
            get {
                return ResourceManager.GetString("CMP_BIKO_RAN", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_SHITA_1 {
            get {
                return ResourceManager.GetString("CMP_BIKO_SHITA_1", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_SHITA_2 {
            get {
                return ResourceManager.GetString("CMP_BIKO_SHITA_2", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_SHITA_3 {
            get {
                return ResourceManager.GetString("CMP_BIKO_SHITA_3", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_SHITA_4 {
            get {
                return ResourceManager.GetString("CMP_BIKO_SHITA_4", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_UE_1 {
            get {
                return ResourceManager.GetString("CMP_BIKO_UE_1", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_UE_2 {
            get {
                return ResourceManager.GetString("CMP_BIKO_UE_2", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_UE_3 {
            get {
                return ResourceManager.GetString("CMP_BIKO_UE_3", resourceCulture);
            }
        }
        
        internal static string CMP_BIKO_UE_4 {
            get {
                return ResourceManager.GetString("CMP_BIKO_UE_4", resourceCulture);
            }
        }
        
        internal static string CMP_BUF {
            get {
                return ResourceManager.GetString("CMP_BUF", resourceCulture);
            }
        }
        
        internal static string CMP_BUI_CD {
            get {
                return ResourceManager.GetString("CMP_BUI_CD", resourceCulture);
            }
        }
        
        internal static string CMP_BUI_HIHYOJI {
            get {
                return ResourceManager.GetString("CMP_BUI_HIHYOJI", resourceCulture);
            }
        }
        
        internal static string CMP_BUKEN_NM_DETAIL {
            get {
                return ResourceManager.GetString("CMP_BUKEN_NM_DETAIL", resourceCulture);
            }
        }
        
        internal static string CMP_BUKEN_NM_HYOJI_DETAIL {
            get {
                return ResourceManager.GetString("CMP_BUKEN_NM_HYOJI_DETAIL", resourceCulture);
            }
        }
        
        internal static string CMP_BUNRUI_NM_1 {
            get {
                return ResourceManager.GetString("CMP_BUNRUI_NM_1", resourceCulture);
            }
        }
        
        internal static string CMP_BUNRUI_NM_2 {
            get {
                return ResourceManager.GetString("CMP_BUNRUI_NM_2", resourceCulture);
            }
        }
        
        internal static string CMP_BUNRUI_NM_3 {
            get {
                return ResourceManager.GetString("CMP_BUNRUI_NM_3", resourceCulture);
            }
        }
        
        internal static string CMP_BUNRUI_NM_4 {
            get {
                return ResourceManager.GetString("CMP_BUNRUI_NM_4", resourceCulture);
            }
        }
    }
}
