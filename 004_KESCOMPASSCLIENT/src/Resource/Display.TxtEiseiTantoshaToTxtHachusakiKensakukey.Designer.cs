namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string TXT_EISEI_TANTOSHA_MEISHO {
            get {
                return ResourceManager.GetString("TXT_EISEI_TANTOSHA_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_ELIMINATE {
            get {
                return ResourceManager.GetString("TXT_ELIMINATE", resourceCulture);
            }
        }
        
        internal static string TXT_ELIMINATE_KAI {
            get {
                return ResourceManager.GetString("TXT_ELIMINATE_KAI", resourceCulture);
            }
        }
        
        internal static string TXT_EMPLACEMENT_COST {
            get {
                return ResourceManager.GetString("TXT_EMPLACEMENT_COST", resourceCulture);
            }
        }
        
        internal static string TXT_EMPTY_TANKA_INPUT {
            get {
                return ResourceManager.GetString("TXT_EMPTY_TANKA_INPUT", resourceCulture);
            }
        }
        
        internal static string TXT_EMPTY_TANKA_LABEL1 {
            get {
                return ResourceManager.GetString("TXT_EMPTY_TANKA_LABEL1", resourceCulture);
            }
        }
        
        internal static string TXT_EMPTY_TANKA_LABEL2 {
            get {
                return ResourceManager.GetString("TXT_EMPTY_TANKA_LABEL2", resourceCulture);
            }
        }
        
        internal static string TXT_EMPTY_TANKA_LABEL3 {
            get {
                return ResourceManager.GetString("TXT_EMPTY_TANKA_LABEL3", resourceCulture);
            }
        }
        
        internal static string TXT_END_PAGE {
            get {
                return ResourceManager.GetString("TXT_END_PAGE", resourceCulture);
            }
        }
        
        internal static string TXT_ENGLISH {
            get {
                return ResourceManager.GetString("TXT_ENGLISH", resourceCulture);
            }
        }
        
        internal static string TXT_ENTER {
            get {
                return ResourceManager.GetString("TXT_ENTER", resourceCulture);
            }
        }
        
        internal static string TXT_ENZERO_INJI {
            get {
                return ResourceManager.GetString("TXT_ENZERO_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_EQUAL {
            get {
                return ResourceManager.GetString("TXT_EQUAL", resourceCulture);
            }
        }
        
        internal static string TXT_EQUAL_LAYOUT {
            get {
                return ResourceManager.GetString("TXT_EQUAL_LAYOUT", resourceCulture);
            }
        }
        
        internal static string TXT_EQUIP_SET {
            get {
                return ResourceManager.GetString("TXT_EQUIP_SET", resourceCulture);
            }
        }
        
        internal static string TXT_ERRORCELL_SAKUJO {
            get {
                return ResourceManager.GetString("TXT_ERRORCELL_SAKUJO", resourceCulture);
            }
        }
        
        internal static string TXT_ESEI_TANTO_CODE {
            get {
                return ResourceManager.GetString("TXT_ESEI_TANTO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_ESEI_TANTOSYA {
            get {
                return ResourceManager.GetString("TXT_ESEI_TANTOSYA", resourceCulture);
            }
        }
        
        internal static string TXT_EVERY_CLASS_DIVIDE {
            get {
                return ResourceManager.GetString("TXT_EVERY_CLASS_DIVIDE", resourceCulture);
            }
        }
        
        internal static string TXT_EX_COMPUTE {
            get {
                return ResourceManager.GetString("TXT_EX_COMPUTE", resourceCulture);
            }
        }
        
        internal static string TXT_EXCE_KAKO_SHEET_NAME {
            get {
                return ResourceManager.GetString("TXT_EXCE_KAKO_SHEET_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_EXCE_KAKO_SHEET_NAME_2 {
            get {
                return ResourceManager.GetString("TXT_EXCE_KAKO_SHEET_NAME_2", resourceCulture);
            }
        }
        
        internal static string TXT_EXCEL_ALL_DISP {
            get {
                return ResourceManager.GetString("TXT_EXCEL_ALL_DISP", resourceCulture);
            }
        }
        
        internal static string TXT_EXCEL_COL_PRESET {
            get {
                return ResourceManager.GetString("TXT_EXCEL_COL_PRESET", resourceCulture);
            }
        }
        
        internal static string TXT_EXCEL_DATA {
            get {
                return ResourceManager.GetString("TXT_EXCEL_DATA", resourceCulture);
            }
        }
        
        internal static string TXT_EXCEL_OUT_PUT_SETTING {
            get {
                return ResourceManager.GetString("TXT_EXCEL_OUT_PUT_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_EXCEL_ROW_PRESET {
            get {
                return ResourceManager.GetString("TXT_EXCEL_ROW_PRESET", resourceCulture);
            }
        }
        
        internal static string TXT_EXCEL_SHEET_PRESET {
            get {
                return ResourceManager.GetString("TXT_EXCEL_SHEET_PRESET", resourceCulture);
            }
        }
        
        internal static string TXT_EXCEL_SHEET_ROW_SETUP {
            get {
                return ResourceManager.GetString("TXT_EXCEL_SHEET_ROW_SETUP", resourceCulture);
            }
        }
        
        internal static string TXT_EXCEL_TEMPLATE {
            get {
                return ResourceManager.GetString("TXT_EXCEL_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string TXT_EXCELOUT {
            get {
                return ResourceManager.GetString("TXT_EXCELOUT", resourceCulture);
            }
        }
        
        internal static string TXT_EXCLUDE_INVALID_TANI_FALSE {
            get {
                return ResourceManager.GetString("TXT_EXCLUDE_INVALID_TANI_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_EXCLUDE_INVALID_TANI_TRUE {
            get {
                return ResourceManager.GetString("TXT_EXCLUDE_INVALID_TANI_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_EXECUTE {
            get {
                return ResourceManager.GetString("TXT_EXECUTE", resourceCulture);
            }
        }
        
        internal static string TXT_EXECUTION {
            get {
                return ResourceManager.GetString("TXT_EXECUTION", resourceCulture);
            }
        }
        
        internal static string TXT_EXP_KAISO_CODE_AT_BCS_FALSE {
            get {
                return ResourceManager.GetString("TXT_EXP_KAISO_CODE_AT_BCS_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_EXP_KAISO_CODE_AT_BCS_TRUE {
            get {
                return ResourceManager.GetString("TXT_EXP_KAISO_CODE_AT_BCS_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_EXPORT {
            get {
                return ResourceManager.GetString("TXT_EXPORT", resourceCulture);
            }
        }
        
        internal static string TXT_EXPORT_ANOTHER_1 {
            get {
                return ResourceManager.GetString("TXT_EXPORT_ANOTHER_1", resourceCulture);
            }
        }
        
        internal static string TXT_F010_1_01 {
            get {
                return ResourceManager.GetString("TXT_F010_1_01", resourceCulture);
            }
        }
        
        internal static string TXT_F010_1_02 {
            get {
                return ResourceManager.GetString("TXT_F010_1_02", resourceCulture);
            }
        }
        
        internal static string TXT_F010_1_03 {
            get {
                return ResourceManager.GetString("TXT_F010_1_03", resourceCulture);
            }
        }
        
        internal static string TXT_F010_2_01 {
            get {
                return ResourceManager.GetString("TXT_F010_2_01", resourceCulture);
            }
        }
        
        internal static string TXT_F010_2_02 {
            get {
                return ResourceManager.GetString("TXT_F010_2_02", resourceCulture);
            }
        }
        
        internal static string TXT_F010_2_03 {
            get {
                return ResourceManager.GetString("TXT_F010_2_03", resourceCulture);
            }
        }
        
        internal static string TXT_F010_3_01 {
            get {
                return ResourceManager.GetString("TXT_F010_3_01", resourceCulture);
            }
        }
        
        internal static string TXT_F010_3_02 {
            get {
                return ResourceManager.GetString("TXT_F010_3_02", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_01 {
            get {
                return ResourceManager.GetString("TXT_F010_4_01", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_02 {
            get {
                return ResourceManager.GetString("TXT_F010_4_02", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_03 {
            get {
                return ResourceManager.GetString("TXT_F010_4_03", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_04 {
            get {
                return ResourceManager.GetString("TXT_F010_4_04", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_05 {
            get {
                return ResourceManager.GetString("TXT_F010_4_05", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_06 {
            get {
                return ResourceManager.GetString("TXT_F010_4_06", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_07 {
            get {
                return ResourceManager.GetString("TXT_F010_4_07", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_08 {
            get {
                return ResourceManager.GetString("TXT_F010_4_08", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_09 {
            get {
                return ResourceManager.GetString("TXT_F010_4_09", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_10 {
            get {
                return ResourceManager.GetString("TXT_F010_4_10", resourceCulture);
            }
        }
        
        internal static string TXT_F010_4_SIMU {
            get {
                return ResourceManager.GetString("TXT_F010_4_SIMU", resourceCulture);
            }
        }
        
        internal static string TXT_F010_DEST {
            get {
                return ResourceManager.GetString("TXT_F010_DEST", resourceCulture);
            }
        }
        
        internal static string TXT_F010_GROUP_CD {
            get {
                return ResourceManager.GetString("TXT_F010_GROUP_CD", resourceCulture);
            }
        }
        
        internal static string TXT_F010_GROUP_HEADER1 {
            get {
                return ResourceManager.GetString("TXT_F010_GROUP_HEADER1", resourceCulture);
            }
        }
        
        internal static string TXT_F010_GROUP_HEADER2 {
            get {
                return ResourceManager.GetString("TXT_F010_GROUP_HEADER2", resourceCulture);
            }
        }
        
        internal static string TXT_F010_KEY1 {
            get {
                return ResourceManager.GetString("TXT_F010_KEY1", resourceCulture);
            }
        }
        
        internal static string TXT_F010_KEY2 {
            get {
                return ResourceManager.GetString("TXT_F010_KEY2", resourceCulture);
            }
        }
        
        internal static string TXT_F010_KEY3 {
            get {
                return ResourceManager.GetString("TXT_F010_KEY3", resourceCulture);
            }
        }
        
        internal static string TXT_F010_KEY4 {
            get {
                return ResourceManager.GetString("TXT_F010_KEY4", resourceCulture);
            }
        }
        
        internal static string TXT_F010_KGA {
            get {
                return ResourceManager.GetString("TXT_F010_KGA", resourceCulture);
            }
        }
        
        internal static string TXT_F010_KGB {
            get {
                return ResourceManager.GetString("TXT_F010_KGB", resourceCulture);
            }
        }
        
        internal static string TXT_F010_RIRONTI {
            get {
                return ResourceManager.GetString("TXT_F010_RIRONTI", resourceCulture);
            }
        }
        
        internal static string TXT_F010_RIRONTI_SAGAKU {
            get {
                return ResourceManager.GetString("TXT_F010_RIRONTI_SAGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_F010_SAGAKU_BA {
            get {
                return ResourceManager.GetString("TXT_F010_SAGAKU_BA", resourceCulture);
            }
        }
        
        internal static string TXT_F010_SOURCE {
            get {
                return ResourceManager.GetString("TXT_F010_SOURCE", resourceCulture);
            }
        }
        
        internal static string TXT_F010_STATUSBAR {
            get {
                return ResourceManager.GetString("TXT_F010_STATUSBAR", resourceCulture);
            }
        }
        
        internal static string TXT_F010_TARGET_LABEL {
            get {
                return ResourceManager.GetString("TXT_F010_TARGET_LABEL", resourceCulture);
            }
        }
        
        internal static string TXT_F010_TREE_LABEL {
            get {
                return ResourceManager.GetString("TXT_F010_TREE_LABEL", resourceCulture);
            }
        }
        
        internal static string TXT_F010_WARIKAKE {
            get {
                return ResourceManager.GetString("TXT_F010_WARIKAKE", resourceCulture);
            }
        }
        
        internal static string TXT_FAQ {
            get {
                return ResourceManager.GetString("TXT_FAQ", resourceCulture);
            }
        }
        
        internal static string TXT_FILE_IMPORT_YES_NO {
            get {
                return ResourceManager.GetString("TXT_FILE_IMPORT_YES_NO", resourceCulture);
            }
        }
        
        internal static string TXT_FILE_KIND {
            get {
                return ResourceManager.GetString("TXT_FILE_KIND", resourceCulture);
            }
        }
        
        internal static string TXT_FILE_NAME {
            get {
                return ResourceManager.GetString("TXT_FILE_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_FILE_SIZE {
            get {
                return ResourceManager.GetString("TXT_FILE_SIZE", resourceCulture);
            }
        }
        
        internal static string TXT_FILE_UPLOAD {
            get {
                return ResourceManager.GetString("TXT_FILE_UPLOAD", resourceCulture);
            }
        }
        
        internal static string TXT_FILENAME {
            get {
                return ResourceManager.GetString("TXT_FILENAME", resourceCulture);
            }
        }
        
        internal static string TXT_FINAL_UPDATE_TIME {
            get {
                return ResourceManager.GetString("TXT_FINAL_UPDATE_TIME", resourceCulture);
            }
        }
        
        internal static string TXT_FIRST {
            get {
                return ResourceManager.GetString("TXT_FIRST", resourceCulture);
            }
        }
        
        internal static string TXT_FKS_URL {
            get {
                return ResourceManager.GetString("TXT_FKS_URL", resourceCulture);
            }
        }
        
        internal static string TXT_FOLDER {
            get {
                return ResourceManager.GetString("TXT_FOLDER", resourceCulture);
            }
        }
        
        internal static string TXT_FONT {
            get {
                return ResourceManager.GetString("TXT_FONT", resourceCulture);
            }
        }
        
        internal static string TXT_FORMAT_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_FORMAT_KINGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_FORMAT_SURYO {
            get {
                return ResourceManager.GetString("TXT_FORMAT_SURYO", resourceCulture);
            }
        }
        
        internal static string TXT_FORMAT_TANI {
            get {
                return ResourceManager.GetString("TXT_FORMAT_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_FORMAT_TANKA {
            get {
                return ResourceManager.GetString("TXT_FORMAT_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_FORMAT_TANKA_KOTEIFLG {
            get {
                return ResourceManager.GetString("TXT_FORMAT_TANKA_KOTEIFLG", resourceCulture);
            }
        }
        
        internal static string TXT_FORMULA {
            get {
                return ResourceManager.GetString("TXT_FORMULA", resourceCulture);
            }
        }
        
        internal static string TXT_FOUR_CLASSES {
            get {
                return ResourceManager.GetString("TXT_FOUR_CLASSES", resourceCulture);
            }
        }
        
        internal static string TXT_FOUR_CLASSES_D {
            get {
                return ResourceManager.GetString("TXT_FOUR_CLASSES_D", resourceCulture);
            }
        }
        
        internal static string TXT_FOUR_CLASSES_G {
            get {
                return ResourceManager.GetString("TXT_FOUR_CLASSES_G", resourceCulture);
            }
        }
        
        internal static string TXT_FROM {
            get {
                return ResourceManager.GetString("TXT_FROM", resourceCulture);
            }
        }
        
        internal static string TXT_FUKUGO {
            get {
                return ResourceManager.GetString("TXT_FUKUGO", resourceCulture);
            }
        }
        
        internal static string TXT_FUKUGO_FLG {
            get {
                return ResourceManager.GetString("TXT_FUKUGO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_FUKUGO_TANKA {
            get {
                return ResourceManager.GetString("TXT_FUKUGO_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_FUKUGO_TANKA_KEISAN_HO {
            get {
                return ResourceManager.GetString("TXT_FUKUGO_TANKA_KEISAN_HO", resourceCulture);
            }
        }
        
        internal static string TXT_FUKUGO_TANKA_SETSUBI_INSATSU {
            get {
                return ResourceManager.GetString("TXT_FUKUGO_TANKA_SETSUBI_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_FUNCTION {
            get {
                return ResourceManager.GetString("TXT_FUNCTION", resourceCulture);
            }
        }
        
        internal static string TXT_FUSEN {
            get {
                return ResourceManager.GetString("TXT_FUSEN", resourceCulture);
            }
        }
        
        internal static string TXT_FUSEN_COLOR {
            get {
                return ResourceManager.GetString("TXT_FUSEN_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_FUSEN_KENSAKU {
            get {
                return ResourceManager.GetString("TXT_FUSEN_KENSAKU", resourceCulture);
            }
        }
        
        internal static string TXT_FUSEN_NOT_OVERWRITE {
            get {
                return ResourceManager.GetString("TXT_FUSEN_NOT_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string TXT_FUSEN_OVERWRITE {
            get {
                return ResourceManager.GetString("TXT_FUSEN_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string TXT_FUSEN_ROW {
            get {
                return ResourceManager.GetString("TXT_FUSEN_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_FUSEN_SETEI {
            get {
                return ResourceManager.GetString("TXT_FUSEN_SETEI", resourceCulture);
            }
        }
        
        internal static string TXT_FUYOKOMOKU_ARI {
            get {
                return ResourceManager.GetString("TXT_FUYOKOMOKU_ARI", resourceCulture);
            }
        }
        
        internal static string TXT_FUYOKOMOKU_NASHI {
            get {
                return ResourceManager.GetString("TXT_FUYOKOMOKU_NASHI", resourceCulture);
            }
        }
        
        internal static string TXT_G_COLUMN {
            get {
                return ResourceManager.GetString("TXT_G_COLUMN", resourceCulture);
            }
        }
        
        internal static string TXT_G060_011_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_G060_011_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_BUZAI_HENKAN_MST {
            get {
                return ResourceManager.GetString("TXT_GAIBU_BUZAI_HENKAN_MST", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_CD {
            get {
                return ResourceManager.GetString("TXT_GAIBU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_KEI {
            get {
                return ResourceManager.GetString("TXT_GAIBU_KEI", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_LOCK {
            get {
                return ResourceManager.GetString("TXT_GAIBU_LOCK", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_RENKEI {
            get {
                return ResourceManager.GetString("TXT_GAIBU_RENKEI", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_TANKA_IMPORT {
            get {
                return ResourceManager.GetString("TXT_GAIBU_TANKA_IMPORT", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_TANKA_MASTER {
            get {
                return ResourceManager.GetString("TXT_GAIBU_TANKA_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_TORIKOMI {
            get {
                return ResourceManager.GetString("TXT_GAIBU_TORIKOMI", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBU_TORIKOMI_INF {
            get {
                return ResourceManager.GetString("TXT_GAIBU_TORIKOMI_INF", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBUHENKO {
            get {
                return ResourceManager.GetString("TXT_GAIBUHENKO", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBUTORIKOMI {
            get {
                return ResourceManager.GetString("TXT_GAIBUTORIKOMI", resourceCulture);
            }
        }
        
        internal static string TXT_GAIBUTORIKOMI_DATA {
            get {
                return ResourceManager.GetString("TXT_GAIBUTORIKOMI_DATA", resourceCulture);
            }
        }
        
        internal static string TXT_GAICHU_SHORI_UMU {
            get {
                return ResourceManager.GetString("TXT_GAICHU_SHORI_UMU", resourceCulture);
            }
        }
        
        internal static string TXT_GAIHEKI {
            get {
                return ResourceManager.GetString("TXT_GAIHEKI", resourceCulture);
            }
        }
        
        internal static string TXT_GAIKO_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_GAIKO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_GAIYO {
            get {
                return ResourceManager.GetString("TXT_GAIYO", resourceCulture);
            }
        }
        
        internal static string TXT_GAIYO_MASTER {
            get {
                return ResourceManager.GetString("TXT_GAIYO_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_GAKUSHU_MEISHO_BUZAI {
            get {
                return ResourceManager.GetString("TXT_GAKUSHU_MEISHO_BUZAI", resourceCulture);
            }
        }
        
        internal static string TXT_GAKUSHU_MEISHO_GAIBU {
            get {
                return ResourceManager.GetString("TXT_GAKUSHU_MEISHO_GAIBU", resourceCulture);
            }
        }
        
        internal static string TXT_GAKUSHU_TANI_BUZAI {
            get {
                return ResourceManager.GetString("TXT_GAKUSHU_TANI_BUZAI", resourceCulture);
            }
        }
        
        internal static string TXT_GAKUSHU_TANI_GAIBU {
            get {
                return ResourceManager.GetString("TXT_GAKUSHU_TANI_GAIBU", resourceCulture);
            }
        }
        
        internal static string TXT_GAKUSHU_TEKIYO_BUZAI {
            get {
                return ResourceManager.GetString("TXT_GAKUSHU_TEKIYO_BUZAI", resourceCulture);
            }
        }
        
        internal static string TXT_GAKUSHU_TEKIYO_GAIBU {
            get {
                return ResourceManager.GetString("TXT_GAKUSHU_TEKIYO_GAIBU", resourceCulture);
            }
        }
        
        internal static string TXT_GAKUSHU_TOROKU_SETUMEI {
            get {
                return ResourceManager.GetString("TXT_GAKUSHU_TOROKU_SETUMEI", resourceCulture);
            }
        }
        
        internal static string TXT_GEDAN {
            get {
                return ResourceManager.GetString("TXT_GEDAN", resourceCulture);
            }
        }
        
        internal static string TXT_GEDAN_INJI {
            get {
                return ResourceManager.GetString("TXT_GEDAN_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_GEN_KAISO_KAIKEI {
            get {
                return ResourceManager.GetString("TXT_GEN_KAISO_KAIKEI", resourceCulture);
            }
        }
        
        internal static string TXT_GEN_KAISO_KEI {
            get {
                return ResourceManager.GetString("TXT_GEN_KAISO_KEI", resourceCulture);
            }
        }
        
        internal static string TXT_GEN_KAISO_MOKUHYO {
            get {
                return ResourceManager.GetString("TXT_GEN_KAISO_MOKUHYO", resourceCulture);
            }
        }
        
        internal static string TXT_GEN_KAISO_NEBIKI {
            get {
                return ResourceManager.GetString("TXT_GEN_KAISO_NEBIKI", resourceCulture);
            }
        }
        
        internal static string TXT_GENKA_NM {
            get {
                return ResourceManager.GetString("TXT_GENKA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_GENKAISOU {
            get {
                return ResourceManager.GetString("TXT_GENKAISOU", resourceCulture);
            }
        }
        
        internal static string TXT_GENKASHUKEI {
            get {
                return ResourceManager.GetString("TXT_GENKASHUKEI", resourceCulture);
            }
        }
        
        internal static string TXT_GENTANI {
            get {
                return ResourceManager.GetString("TXT_GENTANI", resourceCulture);
            }
        }
        
        internal static string TXT_GENTANI_MST {
            get {
                return ResourceManager.GetString("TXT_GENTANI_MST", resourceCulture);
            }
        }
        
        internal static string TXT_GENTANI_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_GENTANI_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_GEPPO_KANRIHYO {
            get {
                return ResourceManager.GetString("TXT_GEPPO_KANRIHYO", resourceCulture);
            }
        }
        
        internal static string TXT_GET_ALL_SHEET {
            get {
                return ResourceManager.GetString("TXT_GET_ALL_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_GETSU {
            get {
                return ResourceManager.GetString("TXT_GETSU", resourceCulture);
            }
        }
        
        internal static string TXT_GL {
            get {
                return ResourceManager.GetString("TXT_GL", resourceCulture);
            }
        }
        
        internal static string TXT_GOKEI_ROW {
            get {
                return ResourceManager.GetString("TXT_GOKEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_GOUSEI_DAIKA {
            get {
                return ResourceManager.GetString("TXT_GOUSEI_DAIKA", resourceCulture);
            }
        }
        
        internal static string TXT_GROUP_MEISHO {
            get {
                return ResourceManager.GetString("TXT_GROUP_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_GRP_MEI_TA {
            get {
                return ResourceManager.GetString("TXT_GRP_MEI_TA", resourceCulture);
            }
        }
        
        internal static string TXT_GRPBOX_SHEETBUNKATSU {
            get {
                return ResourceManager.GetString("TXT_GRPBOX_SHEETBUNKATSU", resourceCulture);
            }
        }
        
        internal static string TXT_GTOUP_NAME_MST {
            get {
                return ResourceManager.GetString("TXT_GTOUP_NAME_MST", resourceCulture);
            }
        }
        
        internal static string TXT_GTOUP_NAME_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_GTOUP_NAME_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_GUIDE {
            get {
                return ResourceManager.GetString("TXT_GUIDE", resourceCulture);
            }
        }
        
        internal static string TXT_GYAKUSUNPO_KEISU {
            get {
                return ResourceManager.GetString("TXT_GYAKUSUNPO_KEISU", resourceCulture);
            }
        }
        
        internal static string TXT_GYO_ID_NO {
            get {
                return ResourceManager.GetString("TXT_GYO_ID_NO", resourceCulture);
            }
        }
        
        internal static string TXT_GYO_SEKISAN_BIKO {
            get {
                return ResourceManager.GetString("TXT_GYO_SEKISAN_BIKO", resourceCulture);
            }
        }
        
        internal static string TXT_GYO_ZOKUSEI {
            get {
                return ResourceManager.GetString("TXT_GYO_ZOKUSEI", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA {
            get {
                return ResourceManager.GetString("TXT_GYOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_ADD_ROW {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_ADD_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_ADD_ROW_COLOR {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_ADD_ROW_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_ADOPT_ROW_COLOR {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_ADOPT_ROW_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_KG {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_KG", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_MEI {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_MEI", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_MITSUMORI_SEARCH {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_MITSUMORI_SEARCH", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_NAME {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_SELECT {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_SHITEI {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_SHITEI", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_TANKA {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHA_TN {
            get {
                return ResourceManager.GetString("TXT_GYOSHA_TN", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHU {
            get {
                return ResourceManager.GetString("TXT_GYOSHU", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHU_KUBUN {
            get {
                return ResourceManager.GetString("TXT_GYOSHU_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_GYOSHUCODE_OUT {
            get {
                return ResourceManager.GetString("TXT_GYOSHUCODE_OUT", resourceCulture);
            }
        }
        
        internal static string TXT_HACHU_BANGO {
            get {
                return ResourceManager.GetString("TXT_HACHU_BANGO", resourceCulture);
            }
        }
        
        internal static string TXT_HACHU_BANGO_ARI {
            get {
                return ResourceManager.GetString("TXT_HACHU_BANGO_ARI", resourceCulture);
            }
        }
        
        internal static string TXT_HACHU_BANGO_NASHI {
            get {
                return ResourceManager.GetString("TXT_HACHU_BANGO_NASHI", resourceCulture);
            }
        }
        
        internal static string TXT_HACHU_NUSHI {
            get {
                return ResourceManager.GetString("TXT_HACHU_NUSHI", resourceCulture);
            }
        }
        
        internal static string TXT_HACHUSAKI {
            get {
                return ResourceManager.GetString("TXT_HACHUSAKI", resourceCulture);
            }
        }
        
        internal static string TXT_HACHUSAKI_CD {
            get {
                return ResourceManager.GetString("TXT_HACHUSAKI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_HACHUSAKI_HYOKA {
            get {
                return ResourceManager.GetString("TXT_HACHUSAKI_HYOKA", resourceCulture);
            }
        }
        
        internal static string TXT_HACHUSAKI_KENSAKUKEY {
            get {
                return ResourceManager.GetString("TXT_HACHUSAKI_KENSAKUKEY", resourceCulture);
            }
        }
    }
}
