// Keys that the B and C screens read and that no first-commit designer piece of Display holds.
// Display.resx has no text for them (the first commit names none), so each reads null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string DLG_ALL_CLEAR_CHECK {
            get {
                return ResourceManager.GetString("DLG_ALL_CLEAR_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_CHUOSEN_TANKA_JOKEN {
            get {
                return ResourceManager.GetString("DLG_CHUOSEN_TANKA_JOKEN", resourceCulture);
            }
        }
        
        internal static string DLG_CODECHECK_SAVE_CHECK {
            get {
                return ResourceManager.GetString("DLG_CODECHECK_SAVE_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_DELETE_ERROR {
            get {
                return ResourceManager.GetString("DLG_DELETE_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_DELETE_TARGET {
            get {
                return ResourceManager.GetString("DLG_DELETE_TARGET", resourceCulture);
            }
        }
        
        internal static string DLG_DOWNLOAD {
            get {
                return ResourceManager.GetString("DLG_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string DLG_HACHUSAKI_HYOKA_HENSHU {
            get {
                return ResourceManager.GetString("DLG_HACHUSAKI_HYOKA_HENSHU", resourceCulture);
            }
        }
        
        internal static string DLG_HENSHU_KANRYO {
            get {
                return ResourceManager.GetString("DLG_HENSHU_KANRYO", resourceCulture);
            }
        }
        
        internal static string DLG_HENSHU_SHIPAI {
            get {
                return ResourceManager.GetString("DLG_HENSHU_SHIPAI", resourceCulture);
            }
        }
        
        internal static string DLG_IMPORT_CHECK {
            get {
                return ResourceManager.GetString("DLG_IMPORT_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_INFORM {
            get {
                return ResourceManager.GetString("DLG_INFORM", resourceCulture);
            }
        }
        
        internal static string DLG_INFO_TITLE {
            get {
                return ResourceManager.GetString("DLG_INFO_TITLE", resourceCulture);
            }
        }
        
        internal static string DLG_KAGAMI_ERROR {
            get {
                return ResourceManager.GetString("DLG_KAGAMI_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_KAGAMI_YOKOSHO {
            get {
                return ResourceManager.GetString("DLG_KAGAMI_YOKOSHO", resourceCulture);
            }
        }
        
        internal static string DLG_KAGAMI_YOKOSHO_ERROR {
            get {
                return ResourceManager.GetString("DLG_KAGAMI_YOKOSHO_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_MODE_KIRIKAE {
            get {
                return ResourceManager.GetString("DLG_MODE_KIRIKAE", resourceCulture);
            }
        }
        
        internal static string DLG_MST_OUT_CHECK {
            get {
                return ResourceManager.GetString("DLG_MST_OUT_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_OPEN_FILE {
            get {
                return ResourceManager.GetString("DLG_OPEN_FILE", resourceCulture);
            }
        }
        
        internal static string DLG_REDISPLAY_ERROR {
            get {
                return ResourceManager.GetString("DLG_REDISPLAY_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_SOLVIRIX_CSV_OUT {
            get {
                return ResourceManager.GetString("DLG_SOLVIRIX_CSV_OUT", resourceCulture);
            }
        }
        
        internal static string DLG_UPDATE_000 {
            get {
                return ResourceManager.GetString("DLG_UPDATE_000", resourceCulture);
            }
        }
        
        internal static string DownloadTableComm {
            get {
                return ResourceManager.GetString("DownloadTableComm", resourceCulture);
            }
        }
        
        internal static string ErrID_0015 {
            get {
                return ResourceManager.GetString("ErrID_0015", resourceCulture);
            }
        }
        
        internal static string ErrTitle {
            get {
                return ResourceManager.GetString("ErrTitle", resourceCulture);
            }
        }
        
        internal static string Kaigyo {
            get {
                return ResourceManager.GetString("Kaigyo", resourceCulture);
            }
        }
        
        internal static string MSG_COFIRM_COL {
            get {
                return ResourceManager.GetString("MSG_COFIRM_COL", resourceCulture);
            }
        }
        
        internal static string MSG_COFIRM_PASTE {
            get {
                return ResourceManager.GetString("MSG_COFIRM_PASTE", resourceCulture);
            }
        }
        
        internal static string MSG_FAILED_PASTE {
            get {
                return ResourceManager.GetString("MSG_FAILED_PASTE", resourceCulture);
            }
        }
        
        internal static string MSG_PASTE_COMPLETE {
            get {
                return ResourceManager.GetString("MSG_PASTE_COMPLETE", resourceCulture);
            }
        }
        
        internal static string MSG_PASTE_ERROR {
            get {
                return ResourceManager.GetString("MSG_PASTE_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_PASTE_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_PASTE_SUCCESS", resourceCulture);
            }
        }
        
        internal static string MSG_UCHIWAKE_IMPORT {
            get {
                return ResourceManager.GetString("MSG_UCHIWAKE_IMPORT", resourceCulture);
            }
        }
        
        internal static string NoLocalFile {
            get {
                return ResourceManager.GetString("NoLocalFile", resourceCulture);
            }
        }
        
        internal static string SyncMateFile {
            get {
                return ResourceManager.GetString("SyncMateFile", resourceCulture);
            }
        }
        
        internal static string TXT_JOUKINOTOORI_JALVOTRO {
            get {
                return ResourceManager.GetString("TXT_JOUKINOTOORI_JALVOTRO", resourceCulture);
            }
        }
        
        internal static string TXT_KIGAKU_MST {
            get {
                return ResourceManager.GetString("TXT_KIGAKU_MST", resourceCulture);
            }
        }
        
        internal static string TXT_KIJUN_NENDO_SELECT {
            get {
                return ResourceManager.GetString("TXT_KIJUN_NENDO_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECTBUKEN_LIST {
            get {
                return ResourceManager.GetString("TXT_PROJECTBUKEN_LIST", resourceCulture);
            }
        }
        
        internal static string TXT_ROUTE_CD {
            get {
                return ResourceManager.GetString("TXT_ROUTE_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SHOHIZEIARI_JALVOTRO {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEIARI_JALVOTRO", resourceCulture);
            }
        }
        
        internal static string TXT_SHOHIZEINASHI_JALVOTRO {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEINASHI_JALVOTRO", resourceCulture);
            }
        }
        
        internal static string TXT_VERSION_INFO {
            get {
                return ResourceManager.GetString("TXT_VERSION_INFO", resourceCulture);
            }
        }
        
        internal static string TXT_VE_TUIKAHENKO_NAIYO {
            get {
                return ResourceManager.GetString("TXT_VE_TUIKAHENKO_NAIYO", resourceCulture);
            }
        }
        
        internal static string TXT_VE_UPDATE_USER {
            get {
                return ResourceManager.GetString("TXT_VE_UPDATE_USER", resourceCulture);
            }
        }
        
        internal static string TXT_VE_VECD_ADD_FLG {
            get {
                return ResourceManager.GetString("TXT_VE_VECD_ADD_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_VE_ZUMEN_NO {
            get {
                return ResourceManager.GetString("TXT_VE_ZUMEN_NO", resourceCulture);
            }
        }
        
        internal static string TXT_VE_ZUSETSU_NO {
            get {
                return ResourceManager.GetString("TXT_VE_ZUSETSU_NO", resourceCulture);
            }
        }
        
        internal static string TXT_VIEW_LEVEL {
            get {
                return ResourceManager.GetString("TXT_VIEW_LEVEL", resourceCulture);
            }
        }
        
        internal static string TXT_WARIKAKE_SIMULATION_KITEI_SETEI {
            get {
                return ResourceManager.GetString("TXT_WARIKAKE_SIMULATION_KITEI_SETEI", resourceCulture);
            }
        }
        
        internal static string TXT_WF_RBN_GROUP_OPCD6 {
            get {
                return ResourceManager.GetString("TXT_WF_RBN_GROUP_OPCD6", resourceCulture);
            }
        }
        
        internal static string TXT_WF_STASUS_CHECK {
            get {
                return ResourceManager.GetString("TXT_WF_STASUS_CHECK", resourceCulture);
            }
        }
        
        internal static string TXT_YAKAN_MST {
            get {
                return ResourceManager.GetString("TXT_YAKAN_MST", resourceCulture);
            }
        }
        
        internal static string TXT_YAKAN_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_YAKAN_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_YAKUSHOKU1 {
            get {
                return ResourceManager.GetString("TXT_YAKUSHOKU1", resourceCulture);
            }
        }
        
        internal static string TXT_YAKUSHOKU2 {
            get {
                return ResourceManager.GetString("TXT_YAKUSHOKU2", resourceCulture);
            }
        }
        
        internal static string TXT_YAMADOME_HOSHIKI {
            get {
                return ResourceManager.GetString("TXT_YAMADOME_HOSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_YAMADOME_KEIKAKU {
            get {
                return ResourceManager.GetString("TXT_YAMADOME_KEIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_YANE {
            get {
                return ResourceManager.GetString("TXT_YANE", resourceCulture);
            }
        }
        
        internal static string TXT_YEAR_NM {
            get {
                return ResourceManager.GetString("TXT_YEAR_NM", resourceCulture);
            }
        }
        
        internal static string TXT_YEN {
            get {
                return ResourceManager.GetString("TXT_YEN", resourceCulture);
            }
        }
        
        internal static string TXT_YOKOSHO {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO", resourceCulture);
            }
        }
        
        internal static string TXT_YOKOSHO_TITLE {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO_TITLE", resourceCulture);
            }
        }
        
        internal static string TXT_YOKOSHO_TITLE_PRINT {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO_TITLE_PRINT", resourceCulture);
            }
        }
        
        internal static string TXT_YOSAN_CODE {
            get {
                return ResourceManager.GetString("TXT_YOSAN_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_YOSAN_KOMOKU_MST {
            get {
                return ResourceManager.GetString("TXT_YOSAN_KOMOKU_MST", resourceCulture);
            }
        }
        
        internal static string TXT_YOSAN_NM {
            get {
                return ResourceManager.GetString("TXT_YOSAN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_YOSAN_TENKAI {
            get {
                return ResourceManager.GetString("TXT_YOSAN_TENKAI", resourceCulture);
            }
        }
        
        internal static string TXT_YOSE_BETSU_KAKE_MST {
            get {
                return ResourceManager.GetString("TXT_YOSE_BETSU_KAKE_MST", resourceCulture);
            }
        }
        
        internal static string TXT_YOSO_SEDAI_NM {
            get {
                return ResourceManager.GetString("TXT_YOSO_SEDAI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_YOTEI_KAKAKU {
            get {
                return ResourceManager.GetString("TXT_YOTEI_KAKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_YOTO_MST {
            get {
                return ResourceManager.GetString("TXT_YOTO_MST", resourceCulture);
            }
        }
        
        internal static string TXT_YOTO_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_YOTO_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_YOTO_SEKO_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_YOTO_SEKO_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_YUKA_KAJU {
            get {
                return ResourceManager.GetString("TXT_YUKA_KAJU", resourceCulture);
            }
        }
        
        internal static string TXT_YUKO_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_YUKO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_YUKO_RATE {
            get {
                return ResourceManager.GetString("TXT_YUKO_RATE", resourceCulture);
            }
        }
        
        internal static string TXT_ZAIRYO_MASTER {
            get {
                return ResourceManager.GetString("TXT_ZAIRYO_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_ZENNOMEX_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_ZENNOMEX_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_ZEN_SHEET_OUT {
            get {
                return ResourceManager.GetString("TXT_ZEN_SHEET_OUT", resourceCulture);
            }
        }
        
        internal static string TXT_ZOKUSEI_COLOR_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_ZOKUSEI_COLOR_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_ZYUKOSU {
            get {
                return ResourceManager.GetString("TXT_ZYUKOSU", resourceCulture);
            }
        }
        
        internal static string UploadComm {
            get {
                return ResourceManager.GetString("UploadComm", resourceCulture);
            }
        }
        
        internal static string UploadError {
            get {
                return ResourceManager.GetString("UploadError", resourceCulture);
            }
        }
        
        internal static string UploadStop {
            get {
                return ResourceManager.GetString("UploadStop", resourceCulture);
            }
        }
        
        internal static string WC043_010_HENSHU {
            get {
                return ResourceManager.GetString("WC043_010_HENSHU", resourceCulture);
            }
        }
        
        internal static string WC043_010_SHINKI_TOKO {
            get {
                return ResourceManager.GetString("WC043_010_SHINKI_TOKO", resourceCulture);
            }
        }
        
        internal static string WIN_041_010 {
            get {
                return ResourceManager.GetString("WIN_041_010", resourceCulture);
            }
        }
        
        internal static string WIN_B010_010 {
            get {
                return ResourceManager.GetString("WIN_B010_010", resourceCulture);
            }
        }
        
        internal static string WIN_B010_011 {
            get {
                return ResourceManager.GetString("WIN_B010_011", resourceCulture);
            }
        }
        
        internal static string WIN_B010_012 {
            get {
                return ResourceManager.GetString("WIN_B010_012", resourceCulture);
            }
        }
        
        internal static string WIN_B010_013 {
            get {
                return ResourceManager.GetString("WIN_B010_013", resourceCulture);
            }
        }
        
        internal static string WIN_B010_014 {
            get {
                return ResourceManager.GetString("WIN_B010_014", resourceCulture);
            }
        }
        
        internal static string WIN_B010_015 {
            get {
                return ResourceManager.GetString("WIN_B010_015", resourceCulture);
            }
        }
        
        internal static string WIN_B010_016 {
            get {
                return ResourceManager.GetString("WIN_B010_016", resourceCulture);
            }
        }
        
        internal static string WIN_B010_016_HYOJUN {
            get {
                return ResourceManager.GetString("WIN_B010_016_HYOJUN", resourceCulture);
            }
        }
        
        internal static string WIN_B010_017 {
            get {
                return ResourceManager.GetString("WIN_B010_017", resourceCulture);
            }
        }
        
        internal static string WIN_B010_018 {
            get {
                return ResourceManager.GetString("WIN_B010_018", resourceCulture);
            }
        }
        
        internal static string WIN_B010_019 {
            get {
                return ResourceManager.GetString("WIN_B010_019", resourceCulture);
            }
        }
        
        internal static string WIN_B010_019_BUKEN {
            get {
                return ResourceManager.GetString("WIN_B010_019_BUKEN", resourceCulture);
            }
        }
        
        internal static string WIN_B010_024 {
            get {
                return ResourceManager.GetString("WIN_B010_024", resourceCulture);
            }
        }
        
        internal static string WIN_B010_025 {
            get {
                return ResourceManager.GetString("WIN_B010_025", resourceCulture);
            }
        }
        
        internal static string WIN_B010_026 {
            get {
                return ResourceManager.GetString("WIN_B010_026", resourceCulture);
            }
        }
        
        internal static string WIN_C010_010 {
            get {
                return ResourceManager.GetString("WIN_C010_010", resourceCulture);
            }
        }
        
        internal static string WIN_C010_030 {
            get {
                return ResourceManager.GetString("WIN_C010_030", resourceCulture);
            }
        }
        
        internal static string WIN_C018_010_SELECT_MOTO_TEI_KBN {
            get {
                return ResourceManager.GetString("WIN_C018_010_SELECT_MOTO_TEI_KBN", resourceCulture);
            }
        }
        
        internal static string WIN_C020_010_INSERT {
            get {
                return ResourceManager.GetString("WIN_C020_010_INSERT", resourceCulture);
            }
        }
        
        internal static string WIN_C020_010_MITSUMORIKI {
            get {
                return ResourceManager.GetString("WIN_C020_010_MITSUMORIKI", resourceCulture);
            }
        }
        
        internal static string WIN_C020_010_PROJECT_CODE {
            get {
                return ResourceManager.GetString("WIN_C020_010_PROJECT_CODE", resourceCulture);
            }
        }
        
        internal static string WIN_C020_010_PROJECT_NAME {
            get {
                return ResourceManager.GetString("WIN_C020_010_PROJECT_NAME", resourceCulture);
            }
        }
        
        internal static string WIN_C020_010_SHITEN {
            get {
                return ResourceManager.GetString("WIN_C020_010_SHITEN", resourceCulture);
            }
        }
        
        internal static string WIN_C020_010_UPDATE {
            get {
                return ResourceManager.GetString("WIN_C020_010_UPDATE", resourceCulture);
            }
        }
        
        internal static string WIN_C020_020 {
            get {
                return ResourceManager.GetString("WIN_C020_020", resourceCulture);
            }
        }
        
        internal static string WIN_C020_020_DATA_SIZE {
            get {
                return ResourceManager.GetString("WIN_C020_020_DATA_SIZE", resourceCulture);
            }
        }
        
        internal static string WIN_C020_020_DATA_STATUS {
            get {
                return ResourceManager.GetString("WIN_C020_020_DATA_STATUS", resourceCulture);
            }
        }
        
        internal static string WIN_C030_010_INSERT {
            get {
                return ResourceManager.GetString("WIN_C030_010_INSERT", resourceCulture);
            }
        }
        
        internal static string WIN_C030_010_INSERT_PJ {
            get {
                return ResourceManager.GetString("WIN_C030_010_INSERT_PJ", resourceCulture);
            }
        }
        
        internal static string WIN_C030_010_UPDATE {
            get {
                return ResourceManager.GetString("WIN_C030_010_UPDATE", resourceCulture);
            }
        }
        
        internal static string WIN_C030_010_UPDATE_PJ {
            get {
                return ResourceManager.GetString("WIN_C030_010_UPDATE_PJ", resourceCulture);
            }
        }
        
        internal static string WIN_C031_010_DATA {
            get {
                return ResourceManager.GetString("WIN_C031_010_DATA", resourceCulture);
            }
        }
        
        internal static string WIN_C031_010_MASTER {
            get {
                return ResourceManager.GetString("WIN_C031_010_MASTER", resourceCulture);
            }
        }
        
        internal static string WIN_C031_011_PRINT_SETTEI {
            get {
                return ResourceManager.GetString("WIN_C031_011_PRINT_SETTEI", resourceCulture);
            }
        }
        
        internal static string WIN_C031_030 {
            get {
                return ResourceManager.GetString("WIN_C031_030", resourceCulture);
            }
        }
        
        internal static string WIN_C032_010 {
            get {
                return ResourceManager.GetString("WIN_C032_010", resourceCulture);
            }
        }
        
        internal static string WIN_C040_010 {
            get {
                return ResourceManager.GetString("WIN_C040_010", resourceCulture);
            }
        }
        
        internal static string WIN_C042_010 {
            get {
                return ResourceManager.GetString("WIN_C042_010", resourceCulture);
            }
        }
        
        internal static string WIN_C044_010 {
            get {
                return ResourceManager.GetString("WIN_C044_010", resourceCulture);
            }
        }
        
        internal static string WIN_C050_010 {
            get {
                return ResourceManager.GetString("WIN_C050_010", resourceCulture);
            }
        }
        
        internal static string WIN_C062_010 {
            get {
                return ResourceManager.GetString("WIN_C062_010", resourceCulture);
            }
        }
        
        internal static string WIN_C062_010_EXPORT {
            get {
                return ResourceManager.GetString("WIN_C062_010_EXPORT", resourceCulture);
            }
        }
        
        internal static string WIN_C090_010_1 {
            get {
                return ResourceManager.GetString("WIN_C090_010_1", resourceCulture);
            }
        }
        
        internal static string WIN_C090_010_2 {
            get {
                return ResourceManager.GetString("WIN_C090_010_2", resourceCulture);
            }
        }
        
        internal static string WIN_C100_010 {
            get {
                return ResourceManager.GetString("WIN_C100_010", resourceCulture);
            }
        }
        
        internal static string WIN_C110_010 {
            get {
                return ResourceManager.GetString("WIN_C110_010", resourceCulture);
            }
        }
        
        internal static string WIN_C110_011 {
            get {
                return ResourceManager.GetString("WIN_C110_011", resourceCulture);
            }
        }
        
        internal static string WIN_C120_010_BUKEN {
            get {
                return ResourceManager.GetString("WIN_C120_010_BUKEN", resourceCulture);
            }
        }
        
        internal static string WIN_C120_010_MASTER {
            get {
                return ResourceManager.GetString("WIN_C120_010_MASTER", resourceCulture);
            }
        }
        
        internal static string WIN_C131_010 {
            get {
                return ResourceManager.GetString("WIN_C131_010", resourceCulture);
            }
        }
        
        internal static string WIN_C160_001_DATA_USE_CAPACITY {
            get {
                return ResourceManager.GetString("WIN_C160_001_DATA_USE_CAPACITY", resourceCulture);
            }
        }
        
        internal static string WIN_C170_010 {
            get {
                return ResourceManager.GetString("WIN_C170_010", resourceCulture);
            }
        }
        
        internal static string WIN_C180_010 {
            get {
                return ResourceManager.GetString("WIN_C180_010", resourceCulture);
            }
        }
        
        internal static string WIN_J030_010_1 {
            get {
                return ResourceManager.GetString("WIN_J030_010_1", resourceCulture);
            }
        }
        
        internal static string WIN_VE_SEARCH {
            get {
                return ResourceManager.GetString("WIN_VE_SEARCH", resourceCulture);
            }
        }
        
    }
}
