namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string BTN_EXPORT_EXCEL {
            get {
                return ResourceManager.GetString("BTN_EXPORT_EXCEL", resourceCulture);
            }
        }
        
        internal static string BTN_EXPORT_MST_LCA_EXCEL {
            get {
                return ResourceManager.GetString("BTN_EXPORT_MST_LCA_EXCEL", resourceCulture);
            }
        }
        
        internal static string BTN_EXPORT_TSV {
            get {
                return ResourceManager.GetString("BTN_EXPORT_TSV", resourceCulture);
            }
        }
        
        internal static string BTN_FAQ {
            get {
                return ResourceManager.GetString("BTN_FAQ", resourceCulture);
            }
        }
        
        internal static string BTN_FILE {
            get {
                return ResourceManager.GetString("BTN_FILE", resourceCulture);
            }
        }
        
        internal static string BTN_FILE_SELECT {
            get {
                return ResourceManager.GetString("BTN_FILE_SELECT", resourceCulture);
            }
        }
        
        internal static string BTN_FILE_TABLE {
            get {
                return ResourceManager.GetString("BTN_FILE_TABLE", resourceCulture);
            }
        }
        
        internal static string BTN_FILTER {
            get {
                return ResourceManager.GetString("BTN_FILTER", resourceCulture);
            }
        }
        
        internal static string BTN_FILTER_OFF {
            get {
                return ResourceManager.GetString("BTN_FILTER_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_FILTER_ON {
            get {
                return ResourceManager.GetString("BTN_FILTER_ON", resourceCulture);
            }
        }
        
        internal static string BTN_FIX_WINDOW_FRM {
            get {
                return ResourceManager.GetString("BTN_FIX_WINDOW_FRM", resourceCulture);
            }
        }
        
        internal static string BTN_FIX_WINDOW_FRM_OFF {
            get {
                return ResourceManager.GetString("BTN_FIX_WINDOW_FRM_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_FIX_WINDOW_FRM_ON {
            get {
                return ResourceManager.GetString("BTN_FIX_WINDOW_FRM_ON", resourceCulture);
            }
        }
        
        internal static string BTN_FLOAT {
            get {
                return ResourceManager.GetString("BTN_FLOAT", resourceCulture);
            }
        }
        
        internal static string BTN_FOLDER_DELETE {
            get {
                return ResourceManager.GetString("BTN_FOLDER_DELETE", resourceCulture);
            }
        }
        
        internal static string BTN_FOLDER_DOWN {
            get {
                return ResourceManager.GetString("BTN_FOLDER_DOWN", resourceCulture);
            }
        }
        
        internal static string BTN_FOLDER_EDIT {
            get {
                return ResourceManager.GetString("BTN_FOLDER_EDIT", resourceCulture);
            }
        }
        
        internal static string BTN_FOLDER_SAVE {
            get {
                return ResourceManager.GetString("BTN_FOLDER_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_FOLDER_UP {
            get {
                return ResourceManager.GetString("BTN_FOLDER_UP", resourceCulture);
            }
        }
        
        internal static string BTN_FORWARD_VIEW {
            get {
                return ResourceManager.GetString("BTN_FORWARD_VIEW", resourceCulture);
            }
        }
        
        internal static string BTN_FUKUSHA {
            get {
                return ResourceManager.GetString("BTN_FUKUSHA", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_1 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_1", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_10 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_10", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_11 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_11", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_12 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_12", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_2 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_2", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_3 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_3", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_4 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_4", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_5 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_5", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_6 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_6", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_7 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_7", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_8 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_8", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_9 {
            get {
                return ResourceManager.GetString("BTN_FUSEN_9", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_ALL_CLEAR {
            get {
                return ResourceManager.GetString("BTN_FUSEN_ALL_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_ALL_SEARCH {
            get {
                return ResourceManager.GetString("BTN_FUSEN_ALL_SEARCH", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_CLEAR {
            get {
                return ResourceManager.GetString("BTN_FUSEN_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_MEISHO {
            get {
                return ResourceManager.GetString("BTN_FUSEN_MEISHO", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_SEARCH {
            get {
                return ResourceManager.GetString("BTN_FUSEN_SEARCH", resourceCulture);
            }
        }
        
        internal static string BTN_FUSEN_SET {
            get {
                return ResourceManager.GetString("BTN_FUSEN_SET", resourceCulture);
            }
        }
        
        internal static string BTN_GACCI_CSV_INOUT {
            get {
                return ResourceManager.GetString("BTN_GACCI_CSV_INOUT", resourceCulture);
            }
        }
        
        internal static string BTN_GACCI_CSV_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_GACCI_CSV_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_GAIBU_LOCK_OFF {
            get {
                return ResourceManager.GetString("BTN_GAIBU_LOCK_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_GAIBU_LOCK_ON {
            get {
                return ResourceManager.GetString("BTN_GAIBU_LOCK_ON", resourceCulture);
            }
        }
        
        internal static string BTN_GAIBU_TANKA {
            get {
                return ResourceManager.GetString("BTN_GAIBU_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_GAIBUBUZAI_HENKAN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_GAIBUBUZAI_HENKAN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_GAIYO_BUNSEKI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_GAIYO_BUNSEKI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_GAKUSHU_TOROKU_KAISHA {
            get {
                return ResourceManager.GetString("BTN_GAKUSHU_TOROKU_KAISHA", resourceCulture);
            }
        }
        
        internal static string BTN_GENKA_SYSTEM_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_GENKA_SYSTEM_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_GENKAISO_NEBIKI_IKATSU_KEISAN {
            get {
                return ResourceManager.GetString("BTN_GENKAISO_NEBIKI_IKATSU_KEISAN", resourceCulture);
            }
        }
        
        internal static string BTN_GENKASHUKEI_SANSYO {
            get {
                return ResourceManager.GetString("BTN_GENKASHUKEI_SANSYO", resourceCulture);
            }
        }
        
        internal static string BTN_GENTANI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_GENTANI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_GROUPKEIDISP {
            get {
                return ResourceManager.GetString("BTN_GROUPKEIDISP", resourceCulture);
            }
        }
        
        internal static string BTN_GYOSHA_CLEAR {
            get {
                return ResourceManager.GetString("BTN_GYOSHA_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_GYOSHA_MITSU_HIKAKU {
            get {
                return ResourceManager.GetString("BTN_GYOSHA_MITSU_HIKAKU", resourceCulture);
            }
        }
        
        internal static string BTN_GYOSHA_SAVE {
            get {
                return ResourceManager.GetString("BTN_GYOSHA_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_GYOSHA_SEARCH {
            get {
                return ResourceManager.GetString("BTN_GYOSHA_SEARCH", resourceCulture);
            }
        }
        
        internal static string BTN_GYOSHA_TAISHO {
            get {
                return ResourceManager.GetString("BTN_GYOSHA_TAISHO", resourceCulture);
            }
        }
        
        internal static string BTN_GYOUSHABETSU_BUNRUI {
            get {
                return ResourceManager.GetString("BTN_GYOUSHABETSU_BUNRUI", resourceCulture);
            }
        }
        
        internal static string BTN_HACHUSAKI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_HACHUSAKI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_HAIKAN_CHIKAN {
            get {
                return ResourceManager.GetString("BTN_HAIKAN_CHIKAN", resourceCulture);
            }
        }
        
        internal static string BTN_HAITA_CLEAR {
            get {
                return ResourceManager.GetString("BTN_HAITA_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_HANEI {
            get {
                return ResourceManager.GetString("BTN_HANEI", resourceCulture);
            }
        }
        
        internal static string BTN_HANKAKU_SPACE {
            get {
                return ResourceManager.GetString("BTN_HANKAKU_SPACE", resourceCulture);
            }
        }
        
        internal static string BTN_HANYO_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_HANYO_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_HANYO_SUCHI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_HANYO_SUCHI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_HASU_CHOSEI_DISPLAY {
            get {
                return ResourceManager.GetString("BTN_HASU_CHOSEI_DISPLAY", resourceCulture);
            }
        }
        
        internal static string BTN_HASUCHOSEI {
            get {
                return ResourceManager.GetString("BTN_HASUCHOSEI", resourceCulture);
            }
        }
        
        internal static string BTN_HASUCHOSEIKUBUN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_HASUCHOSEIKUBUN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_HELP {
            get {
                return ResourceManager.GetString("BTN_HELP", resourceCulture);
            }
        }
        
        internal static string BTN_HENSHU_ONOFF {
            get {
                return ResourceManager.GetString("BTN_HENSHU_ONOFF", resourceCulture);
            }
        }
        
        internal static string BTN_HEYA {
            get {
                return ResourceManager.GetString("BTN_HEYA", resourceCulture);
            }
        }
        
        internal static string BTN_HIKAKU_PRINT {
            get {
                return ResourceManager.GetString("BTN_HIKAKU_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_HOTEI_FUKURI {
            get {
                return ResourceManager.GetString("BTN_HOTEI_FUKURI", resourceCulture);
            }
        }
        
        internal static string BTN_HYOJUN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_HYOJUN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_IKATSU {
            get {
                return ResourceManager.GetString("BTN_IKATSU", resourceCulture);
            }
        }
        
        internal static string BTN_IKATSU_CLEAR {
            get {
                return ResourceManager.GetString("BTN_IKATSU_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_IKATSU_DELETE {
            get {
                return ResourceManager.GetString("BTN_IKATSU_DELETE", resourceCulture);
            }
        }
        
        internal static string BTN_IMAGE_KAIJO {
            get {
                return ResourceManager.GetString("BTN_IMAGE_KAIJO", resourceCulture);
            }
        }
        
        internal static string BTN_IMAGE_SENTAKU {
            get {
                return ResourceManager.GetString("BTN_IMAGE_SENTAKU", resourceCulture);
            }
        }
        
        internal static string BTN_IMPORT {
            get {
                return ResourceManager.GetString("BTN_IMPORT", resourceCulture);
            }
        }
        
        internal static string BTN_IMPORT_EXCEL {
            get {
                return ResourceManager.GetString("BTN_IMPORT_EXCEL", resourceCulture);
            }
        }
        
        internal static string BTN_IMPORT_MST_LCA_EXCEL {
            get {
                return ResourceManager.GetString("BTN_IMPORT_MST_LCA_EXCEL", resourceCulture);
            }
        }
        
        internal static string BTN_IMPORT_TSV {
            get {
                return ResourceManager.GetString("BTN_IMPORT_TSV", resourceCulture);
            }
        }
        
        internal static string BTN_INJIJUN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_INJIJUN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_INPUT {
            get {
                return ResourceManager.GetString("BTN_INPUT", resourceCulture);
            }
        }
        
        internal static string BTN_INPUT_FORMULA {
            get {
                return ResourceManager.GetString("BTN_INPUT_FORMULA", resourceCulture);
            }
        }
        
        internal static string BTN_INPUT_MITSUMORI {
            get {
                return ResourceManager.GetString("BTN_INPUT_MITSUMORI", resourceCulture);
            }
        }
        
        internal static string BTN_INS {
            get {
                return ResourceManager.GetString("BTN_INS", resourceCulture);
            }
        }
        
        internal static string BTN_INS_PAGE {
            get {
                return ResourceManager.GetString("BTN_INS_PAGE", resourceCulture);
            }
        }
        
        internal static string BTN_INS_PASTE {
            get {
                return ResourceManager.GetString("BTN_INS_PASTE", resourceCulture);
            }
        }
        
        internal static string BTN_INS_ROW {
            get {
                return ResourceManager.GetString("BTN_INS_ROW", resourceCulture);
            }
        }
        
        internal static string BTN_ISHIKI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_ISHIKI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_ISHIKIHASEI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_ISHIKIHASEI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_ISHIKIMONO_CHECK {
            get {
                return ResourceManager.GetString("BTN_ISHIKIMONO_CHECK", resourceCulture);
            }
        }
        
        internal static string BTN_ISHIKIMONO_CREATE {
            get {
                return ResourceManager.GetString("BTN_ISHIKIMONO_CREATE", resourceCulture);
            }
        }
        
        internal static string BTN_ISHIKIMONO_EXE {
            get {
                return ResourceManager.GetString("BTN_ISHIKIMONO_EXE", resourceCulture);
            }
        }
        
        internal static string BTN_ISHIKISHUYAKU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_ISHIKISHUYAKU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_ITEM_SELECT {
            get {
                return ResourceManager.GetString("BTN_ITEM_SELECT", resourceCulture);
            }
        }
        
        internal static string BTN_JOGE_ALIGNMENT {
            get {
                return ResourceManager.GetString("BTN_JOGE_ALIGNMENT", resourceCulture);
            }
        }
        
        internal static string BTN_JOI_KAISO {
            get {
                return ResourceManager.GetString("BTN_JOI_KAISO", resourceCulture);
            }
        }
        
        internal static string BTN_JOKEN {
            get {
                return ResourceManager.GetString("BTN_JOKEN", resourceCulture);
            }
        }
        
        internal static string BTN_KAI_KAISO {
            get {
                return ResourceManager.GetString("BTN_KAI_KAISO", resourceCulture);
            }
        }
        
        internal static string BTN_KAIPAGE_LINE {
            get {
                return ResourceManager.GetString("BTN_KAIPAGE_LINE", resourceCulture);
            }
        }
        
        internal static string BTN_KAISO_IDO_DOWN {
            get {
                return ResourceManager.GetString("BTN_KAISO_IDO_DOWN", resourceCulture);
            }
        }
        
        internal static string BTN_KAISO_IDO_UP {
            get {
                return ResourceManager.GetString("BTN_KAISO_IDO_UP", resourceCulture);
            }
        }
        
        internal static string BTN_KAISO_INF_INPUT {
            get {
                return ResourceManager.GetString("BTN_KAISO_INF_INPUT", resourceCulture);
            }
        }
        
        internal static string BTN_KAISOUHASUCHOSEI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KAISOUHASUCHOSEI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KAKERITSUDISP {
            get {
                return ResourceManager.GetString("BTN_KAKERITSUDISP", resourceCulture);
            }
        }
        
        internal static string BTN_KAKUSHU_PRINT {
            get {
                return ResourceManager.GetString("BTN_KAKUSHU_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_KAMOKU {
            get {
                return ResourceManager.GetString("BTN_KAMOKU", resourceCulture);
            }
        }
        
        internal static string BTN_KAMOKU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KAMOKU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KAMOKU_SAIMOKU {
            get {
                return ResourceManager.GetString("BTN_KAMOKU_SAIMOKU", resourceCulture);
            }
        }
        
        internal static string BTN_KAMOKUBETSU_SHUKEI {
            get {
                return ResourceManager.GetString("BTN_KAMOKUBETSU_SHUKEI", resourceCulture);
            }
        }
        
        internal static string BTN_KAMOKUBETSUSEKO_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KAMOKUBETSUSEKO_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KAMOKUBETSUYOTO_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KAMOKUBETSUYOTO_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KAMOKUKENSAKU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KAMOKUKENSAKU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KEI {
            get {
                return ResourceManager.GetString("BTN_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_KEIHIRUI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KEIHIRUI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KEISANPATTERN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KEISANPATTERN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KENSAKU_RYAKU {
            get {
                return ResourceManager.GetString("BTN_KENSAKU_RYAKU", resourceCulture);
            }
        }
        
        internal static string BTN_KEY_SOSA {
            get {
                return ResourceManager.GetString("BTN_KEY_SOSA", resourceCulture);
            }
        }
        
        internal static string BTN_KIGO_AIU {
            get {
                return ResourceManager.GetString("BTN_KIGO_AIU", resourceCulture);
            }
        }
        
        internal static string BTN_KIGO_FULL_NUMBER {
            get {
                return ResourceManager.GetString("BTN_KIGO_FULL_NUMBER", resourceCulture);
            }
        }
        
        internal static string BTN_KIGO_HALF_NUMBER {
            get {
                return ResourceManager.GetString("BTN_KIGO_HALF_NUMBER", resourceCulture);
            }
        }
        
        internal static string BTN_KIGO_IROHA {
            get {
                return ResourceManager.GetString("BTN_KIGO_IROHA", resourceCulture);
            }
        }
        
        internal static string BTN_KIGO_LOWER {
            get {
                return ResourceManager.GetString("BTN_KIGO_LOWER", resourceCulture);
            }
        }
        
        internal static string BTN_KIGO_ROME_NUMBER {
            get {
                return ResourceManager.GetString("BTN_KIGO_ROME_NUMBER", resourceCulture);
            }
        }
        
        internal static string BTN_KIGO_UPPER {
            get {
                return ResourceManager.GetString("BTN_KIGO_UPPER", resourceCulture);
            }
        }
        
        internal static string BTN_KIKAKU {
            get {
                return ResourceManager.GetString("BTN_KIKAKU", resourceCulture);
            }
        }
        
        internal static string BTN_KIKAKU_KENCHIKU_MST_MAINTE {
            get {
                return ResourceManager.GetString("BTN_KIKAKU_KENCHIKU_MST_MAINTE", resourceCulture);
            }
        }
        
        internal static string BTN_KINGAKUTAISHOUGAI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KINGAKUTAISHOUGAI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KOBETSU_SENTAKU {
            get {
                return ResourceManager.GetString("BTN_KOBETSU_SENTAKU", resourceCulture);
            }
        }
        
        internal static string BTN_KOJIGAIYO {
            get {
                return ResourceManager.GetString("BTN_KOJIGAIYO", resourceCulture);
            }
        }
        
        internal static string BTN_KOUSUSHUBETSU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KOUSUSHUBETSU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KUCHOU_CHIKAN {
            get {
                return ResourceManager.GetString("BTN_KUCHOU_CHIKAN", resourceCulture);
            }
        }
        
        internal static string BTN_KUMIAWASE_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_KUMIAWASE_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_KYOURYOKUGYOUSHA_OFF {
            get {
                return ResourceManager.GetString("BTN_KYOURYOKUGYOUSHA_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_KYOURYOKUGYOUSHA_ON {
            get {
                return ResourceManager.GetString("BTN_KYOURYOKUGYOUSHA_ON", resourceCulture);
            }
        }
        
        internal static string BTN_LBUKEN {
            get {
                return ResourceManager.GetString("BTN_LBUKEN", resourceCulture);
            }
        }
        
        internal static string BTN_LEFT {
            get {
                return ResourceManager.GetString("BTN_LEFT", resourceCulture);
            }
        }
        
        internal static string BTN_LINK {
            get {
                return ResourceManager.GetString("BTN_LINK", resourceCulture);
            }
        }
        
        internal static string BTN_LOGIN {
            get {
                return ResourceManager.GetString("BTN_LOGIN", resourceCulture);
            }
        }
        
        internal static string BTN_LOGIN_CLEAR {
            get {
                return ResourceManager.GetString("BTN_LOGIN_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_LOGIN_INF {
            get {
                return ResourceManager.GetString("BTN_LOGIN_INF", resourceCulture);
            }
        }
        
        internal static string BTN_SOLVIRIX_CSV_OUT {
            get {
                return ResourceManager.GetString("BTN_SOLVIRIX_CSV_OUT", resourceCulture);
            }
        }
        
        internal static string BTN_MAE_MEISAI {
            get {
                return ResourceManager.GetString("BTN_MAE_MEISAI", resourceCulture);
            }
        }
        
        internal static string BTN_MAKER_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_MAKER_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_MAKERHYOUJUN_KAKE_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_MAKERHYOUJUN_KAKE_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_MASTER {
            get {
                return ResourceManager.GetString("BTN_MASTER", resourceCulture);
            }
        }
        
        internal static string BTN_MASTER_EXCEL_OUPUT {
            get {
                return ResourceManager.GetString("BTN_MASTER_EXCEL_OUPUT", resourceCulture);
            }
        }
        
        internal static string BTN_MASTER_TORIKOMI {
            get {
                return ResourceManager.GetString("BTN_MASTER_TORIKOMI", resourceCulture);
            }
        }
        
        internal static string BTN_MBUKEN {
            get {
                return ResourceManager.GetString("BTN_MBUKEN", resourceCulture);
            }
        }
        
        internal static string BTN_MEISAI {
            get {
                return ResourceManager.GetString("BTN_MEISAI", resourceCulture);
            }
        }
        
        internal static string BTN_MEISAI_GAKUSHU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_MEISAI_GAKUSHU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_MEISAI_SAIBAN {
            get {
                return ResourceManager.GetString("BTN_MEISAI_SAIBAN", resourceCulture);
            }
        }
        
        internal static string BTN_MEISAI_SETTING {
            get {
                return ResourceManager.GetString("BTN_MEISAI_SETTING", resourceCulture);
            }
        }
        
        internal static string BTN_MEISAI_TOTAL {
            get {
                return ResourceManager.GetString("BTN_MEISAI_TOTAL", resourceCulture);
            }
        }
        
        internal static string BTN_MEISAIGAKUSHU_ENTRY {
            get {
                return ResourceManager.GetString("BTN_MEISAIGAKUSHU_ENTRY", resourceCulture);
            }
        }
        
        internal static string BTN_MEISHO_HENKAN_ADD {
            get {
                return ResourceManager.GetString("BTN_MEISHO_HENKAN_ADD", resourceCulture);
            }
        }
        
        internal static string BTN_MEISHO_HENKAN_SETEI {
            get {
                return ResourceManager.GetString("BTN_MEISHO_HENKAN_SETEI", resourceCulture);
            }
        }
        
        internal static string BTN_MEISHO_JUMP {
            get {
                return ResourceManager.GetString("BTN_MEISHO_JUMP", resourceCulture);
            }
        }
        
        internal static string BTN_MEISHO_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_MEISHO_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_MEISYO_CODE_SET {
            get {
                return ResourceManager.GetString("BTN_MEISYO_CODE_SET", resourceCulture);
            }
        }
        
        internal static string BTN_MITSU_RETURN {
            get {
                return ResourceManager.GetString("BTN_MITSU_RETURN", resourceCulture);
            }
        }
        
        internal static string BTN_MITSUHIKAKU_EXCEL {
            get {
                return ResourceManager.GetString("BTN_MITSUHIKAKU_EXCEL", resourceCulture);
            }
        }
        
        internal static string BTN_MITSUMORI_HIDE {
            get {
                return ResourceManager.GetString("BTN_MITSUMORI_HIDE", resourceCulture);
            }
        }
        
        internal static string BTN_MITSUMORI_PREVIEW {
            get {
                return ResourceManager.GetString("BTN_MITSUMORI_PREVIEW", resourceCulture);
            }
        }
        
        internal static string BTN_MITSUMORI_PRINT {
            get {
                return ResourceManager.GetString("BTN_MITSUMORI_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_MITSUMORIDISP {
            get {
                return ResourceManager.GetString("BTN_MITSUMORIDISP", resourceCulture);
            }
        }
        
        internal static string BTN_MODE_OFF {
            get {
                return ResourceManager.GetString("BTN_MODE_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_MOJININSHIKI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_MOJININSHIKI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_MONTHLY_REPORT {
            get {
                return ResourceManager.GetString("BTN_MONTHLY_REPORT", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE {
            get {
                return ResourceManager.GetString("BTN_MOVE", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_CURSOR {
            get {
                return ResourceManager.GetString("BTN_MOVE_CURSOR", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_HORIZONTAL {
            get {
                return ResourceManager.GetString("BTN_MOVE_HORIZONTAL", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_SURYO_TANKA {
            get {
                return ResourceManager.GetString("BTN_MOVE_SURYO_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_TANKA {
            get {
                return ResourceManager.GetString("BTN_MOVE_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_UNDER_SURYO_TANKA {
            get {
                return ResourceManager.GetString("BTN_MOVE_UNDER_SURYO_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_UNINPUTTED_TANKA {
            get {
                return ResourceManager.GetString("BTN_MOVE_UNINPUTTED_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_UPPER_ALL {
            get {
                return ResourceManager.GetString("BTN_MOVE_UPPER_ALL", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_UPPER_SURYO_TANKA {
            get {
                return ResourceManager.GetString("BTN_MOVE_UPPER_SURYO_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_VERTICAL {
            get {
                return ResourceManager.GetString("BTN_MOVE_VERTICAL", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_VERTICAL_OFF {
            get {
                return ResourceManager.GetString("BTN_MOVE_VERTICAL_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_MOVE_VERTICAL_ON {
            get {
                return ResourceManager.GetString("BTN_MOVE_VERTICAL_ON", resourceCulture);
            }
        }
        
        internal static string BTN_MS_ICHIRAN_HYOJI {
            get {
                return ResourceManager.GetString("BTN_MS_ICHIRAN_HYOJI", resourceCulture);
            }
        }
    }
}
