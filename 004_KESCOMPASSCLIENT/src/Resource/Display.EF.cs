// Keys that the E and F screens read and that no first-commit designer piece of Display holds.
// Display.resx has no text for them (the first commit names none), so each reads null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string CMP_TANKA_1 {
            get {
                return ResourceManager.GetString("CMP_TANKA_1", resourceCulture);
            }
        }
        
        internal static string CMP_TANKA_2 {
            get {
                return ResourceManager.GetString("CMP_TANKA_2", resourceCulture);
            }
        }
        
        internal static string CONFIRM_UPDATE {
            get {
                return ResourceManager.GetString("CONFIRM_UPDATE", resourceCulture);
            }
        }
        
        internal static string DLG_CLOSE_CHECK {
            get {
                return ResourceManager.GetString("DLG_CLOSE_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_CONFIRM {
            get {
                return ResourceManager.GetString("DLG_CONFIRM", resourceCulture);
            }
        }
        
        internal static string DLG_DELETE_CHECK {
            get {
                return ResourceManager.GetString("DLG_DELETE_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_ERROR {
            get {
                return ResourceManager.GetString("DLG_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_EXPORT {
            get {
                return ResourceManager.GetString("DLG_EXPORT", resourceCulture);
            }
        }
        
        internal static string DLG_EXPORT_ERROR {
            get {
                return ResourceManager.GetString("DLG_EXPORT_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_GET_ERROR {
            get {
                return ResourceManager.GetString("DLG_GET_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_GET_MASTER_ERROR {
            get {
                return ResourceManager.GetString("DLG_GET_MASTER_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_IMPORT {
            get {
                return ResourceManager.GetString("DLG_IMPORT", resourceCulture);
            }
        }
        
        internal static string DLG_IMPORT_ERROR {
            get {
                return ResourceManager.GetString("DLG_IMPORT_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_INFORMATION {
            get {
                return ResourceManager.GetString("DLG_INFORMATION", resourceCulture);
            }
        }
        
        internal static string DLG_INPUT_CHECK {
            get {
                return ResourceManager.GetString("DLG_INPUT_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_INPUT_ERROR {
            get {
                return ResourceManager.GetString("DLG_INPUT_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_LOAD_ERROR {
            get {
                return ResourceManager.GetString("DLG_LOAD_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_MEISAI_DETAIL_CHECK {
            get {
                return ResourceManager.GetString("DLG_MEISAI_DETAIL_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_MEISAI_GAKUSHU_TOROKU_CHECK {
            get {
                return ResourceManager.GetString("DLG_MEISAI_GAKUSHU_TOROKU_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_MESSAGE {
            get {
                return ResourceManager.GetString("DLG_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DLG_QUESTION {
            get {
                return ResourceManager.GetString("DLG_QUESTION", resourceCulture);
            }
        }
        
        internal static string MSG_S010_DISPLOG_140 {
            get {
                return ResourceManager.GetString("MSG_S010_DISPLOG_140", resourceCulture);
            }
        }
        
        internal static string MSG_S010_DISPLOG_141 {
            get {
                return ResourceManager.GetString("MSG_S010_DISPLOG_141", resourceCulture);
            }
        }
        
        internal static string MSG_S010_DISPLOG_142 {
            get {
                return ResourceManager.GetString("MSG_S010_DISPLOG_142", resourceCulture);
            }
        }
        
        internal static string TXT_E015_005 {
            get {
                return ResourceManager.GetString("TXT_E015_005", resourceCulture);
            }
        }
        
        internal static string TXT_WINDOW_DISP {
            get {
                return ResourceManager.GetString("TXT_WINDOW_DISP", resourceCulture);
            }
        }
        
        internal static string TXT_YAKAN_KBN {
            get {
                return ResourceManager.GetString("TXT_YAKAN_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_YAKAN_KBN_LIST {
            get {
                return ResourceManager.GetString("TXT_YAKAN_KBN_LIST", resourceCulture);
            }
        }
        
        internal static string TXT_YOTO {
            get {
                return ResourceManager.GetString("TXT_YOTO", resourceCulture);
            }
        }
        
        internal static string TXT_YOTO_KBN {
            get {
                return ResourceManager.GetString("TXT_YOTO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_ZAIRYO_SUNPO {
            get {
                return ResourceManager.GetString("TXT_ZAIRYO_SUNPO", resourceCulture);
            }
        }
        
        internal static string TXT_ZENPAN {
            get {
                return ResourceManager.GetString("TXT_ZENPAN", resourceCulture);
            }
        }
        
        internal static string TXT_ZERO_DELETE {
            get {
                return ResourceManager.GetString("TXT_ZERO_DELETE", resourceCulture);
            }
        }
        
        internal static string TXT_ZERO_DELETE_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_ZERO_DELETE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_ZOKU {
            get {
                return ResourceManager.GetString("TXT_ZOKU", resourceCulture);
            }
        }
        
        internal static string TXT_ZOKUSEI {
            get {
                return ResourceManager.GetString("TXT_ZOKUSEI", resourceCulture);
            }
        }
        
        internal static string TXT_ZOKUSEI_KBN {
            get {
                return ResourceManager.GetString("TXT_ZOKUSEI_KBN", resourceCulture);
            }
        }
        
        internal static string WIN_E010_180 {
            get {
                return ResourceManager.GetString("WIN_E010_180", resourceCulture);
            }
        }
        
        internal static string WIN_E012_010 {
            get {
                return ResourceManager.GetString("WIN_E012_010", resourceCulture);
            }
        }
        
        internal static string WIN_E012_030 {
            get {
                return ResourceManager.GetString("WIN_E012_030", resourceCulture);
            }
        }
        
        internal static string WIN_E012_040 {
            get {
                return ResourceManager.GetString("WIN_E012_040", resourceCulture);
            }
        }
        
        internal static string WIN_E013_010 {
            get {
                return ResourceManager.GetString("WIN_E013_010", resourceCulture);
            }
        }
        
        internal static string WIN_E014_010 {
            get {
                return ResourceManager.GetString("WIN_E014_010", resourceCulture);
            }
        }
        
        internal static string WIN_E014_011_CHOTATSU_BUNRUI {
            get {
                return ResourceManager.GetString("WIN_E014_011_CHOTATSU_BUNRUI", resourceCulture);
            }
        }
        
        internal static string WIN_E014_011_MEISHO_BUNRUI {
            get {
                return ResourceManager.GetString("WIN_E014_011_MEISHO_BUNRUI", resourceCulture);
            }
        }
        
        internal static string WIN_E014_011_TEISHUTSU_KAKERITSU {
            get {
                return ResourceManager.GetString("WIN_E014_011_TEISHUTSU_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string WIN_E015_010 {
            get {
                return ResourceManager.GetString("WIN_E015_010", resourceCulture);
            }
        }
        
        internal static string WIN_E015_020 {
            get {
                return ResourceManager.GetString("WIN_E015_020", resourceCulture);
            }
        }
        
        internal static string WIN_E016_020 {
            get {
                return ResourceManager.GetString("WIN_E016_020", resourceCulture);
            }
        }
        
        internal static string WIN_E017_010 {
            get {
                return ResourceManager.GetString("WIN_E017_010", resourceCulture);
            }
        }
        
        internal static string WIN_E020_010 {
            get {
                return ResourceManager.GetString("WIN_E020_010", resourceCulture);
            }
        }
        
        internal static string WIN_E020_011 {
            get {
                return ResourceManager.GetString("WIN_E020_011", resourceCulture);
            }
        }
        
        internal static string WIN_E020_012 {
            get {
                return ResourceManager.GetString("WIN_E020_012", resourceCulture);
            }
        }
        
        internal static string WIN_E030_010 {
            get {
                return ResourceManager.GetString("WIN_E030_010", resourceCulture);
            }
        }
        
        internal static string WIN_E030_011 {
            get {
                return ResourceManager.GetString("WIN_E030_011", resourceCulture);
            }
        }
        
        internal static string WIN_E030_012 {
            get {
                return ResourceManager.GetString("WIN_E030_012", resourceCulture);
            }
        }
        
        internal static string WIN_E030_013 {
            get {
                return ResourceManager.GetString("WIN_E030_013", resourceCulture);
            }
        }
        
        internal static string WIN_E030_015 {
            get {
                return ResourceManager.GetString("WIN_E030_015", resourceCulture);
            }
        }
        
        internal static string WIN_E030_015_OP12 {
            get {
                return ResourceManager.GetString("WIN_E030_015_OP12", resourceCulture);
            }
        }
        
        internal static string WIN_E030_016 {
            get {
                return ResourceManager.GetString("WIN_E030_016", resourceCulture);
            }
        }
        
        internal static string WIN_E030_017 {
            get {
                return ResourceManager.GetString("WIN_E030_017", resourceCulture);
            }
        }
        
        internal static string WIN_E030_018 {
            get {
                return ResourceManager.GetString("WIN_E030_018", resourceCulture);
            }
        }
        
        internal static string WIN_E030_019 {
            get {
                return ResourceManager.GetString("WIN_E030_019", resourceCulture);
            }
        }
        
        internal static string WIN_E085_010 {
            get {
                return ResourceManager.GetString("WIN_E085_010", resourceCulture);
            }
        }
        
        internal static string WIN_E100_010 {
            get {
                return ResourceManager.GetString("WIN_E100_010", resourceCulture);
            }
        }
        
        internal static string WIN_E100_020 {
            get {
                return ResourceManager.GetString("WIN_E100_020", resourceCulture);
            }
        }
        
        internal static string WIN_E100_030 {
            get {
                return ResourceManager.GetString("WIN_E100_030", resourceCulture);
            }
        }
        
        internal static string WIN_E100_040 {
            get {
                return ResourceManager.GetString("WIN_E100_040", resourceCulture);
            }
        }
        
        internal static string WIN_E100_041 {
            get {
                return ResourceManager.GetString("WIN_E100_041", resourceCulture);
            }
        }
        
        internal static string WIN_E100_042 {
            get {
                return ResourceManager.GetString("WIN_E100_042", resourceCulture);
            }
        }
        
        internal static string WIN_E110_020 {
            get {
                return ResourceManager.GetString("WIN_E110_020", resourceCulture);
            }
        }
        
        internal static string WIN_E120_010 {
            get {
                return ResourceManager.GetString("WIN_E120_010", resourceCulture);
            }
        }
        
        internal static string WIN_E120_010_1 {
            get {
                return ResourceManager.GetString("WIN_E120_010_1", resourceCulture);
            }
        }
        
        internal static string WIN_E130_001 {
            get {
                return ResourceManager.GetString("WIN_E130_001", resourceCulture);
            }
        }
        
        internal static string WIN_E130_002 {
            get {
                return ResourceManager.GetString("WIN_E130_002", resourceCulture);
            }
        }
        
        internal static string WIN_E140_010 {
            get {
                return ResourceManager.GetString("WIN_E140_010", resourceCulture);
            }
        }
        
        internal static string WIN_F010_010 {
            get {
                return ResourceManager.GetString("WIN_F010_010", resourceCulture);
            }
        }
        
        internal static string WIN_F010_020 {
            get {
                return ResourceManager.GetString("WIN_F010_020", resourceCulture);
            }
        }
        
        internal static string WIN_F010_030 {
            get {
                return ResourceManager.GetString("WIN_F010_030", resourceCulture);
            }
        }
        
        internal static string WIN_F010_040 {
            get {
                return ResourceManager.GetString("WIN_F010_040", resourceCulture);
            }
        }
    }
}
