// Keys that the A, J, M, N, O, X, Z screens and the estimate models and commands (MR slice) read and that no
// first-commit designer piece of Display holds.
// Display.resx has no text for them (the first commit names none), so each reads null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string CMP_YOSO_CD {
            get {
                return ResourceManager.GetString("CMP_YOSO_CD", resourceCulture);
            }
        }
        
        internal static string DLG_EXCEL_KAKO {
            get {
                return ResourceManager.GetString("DLG_EXCEL_KAKO", resourceCulture);
            }
        }
        
        internal static string DLG_MODIFY {
            get {
                return ResourceManager.GetString("DLG_MODIFY", resourceCulture);
            }
        }
        
        internal static string DLG_OPEN_IMPORT_FILE {
            get {
                return ResourceManager.GetString("DLG_OPEN_IMPORT_FILE", resourceCulture);
            }
        }
        
        internal static string DLG_PASS_CHANGE {
            get {
                return ResourceManager.GetString("DLG_PASS_CHANGE", resourceCulture);
            }
        }
        
        internal static string DLG_REGIST {
            get {
                return ResourceManager.GetString("DLG_REGIST", resourceCulture);
            }
        }
        
        internal static string E010_007 {
            get {
                return ResourceManager.GetString("E010_007", resourceCulture);
            }
        }
        
        internal static string ERROR_TITLE {
            get {
                return ResourceManager.GetString("ERROR_TITLE", resourceCulture);
            }
        }
        
        internal static string MSG_E0008097 {
            get {
                return ResourceManager.GetString("MSG_E0008097", resourceCulture);
            }
        }
        
        internal static string TXT_SELVODOR_URL {
            get {
                return ResourceManager.GetString("TXT_SELVODOR_URL", resourceCulture);
            }
        }
        
        internal static string TXT_SHITA_EMPTY_ROW {
            get {
                return ResourceManager.GetString("TXT_SHITA_EMPTY_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_WP {
            get {
                return ResourceManager.GetString("TXT_WP", resourceCulture);
            }
        }
        
        internal static string TXT_WP_KATAKANA {
            get {
                return ResourceManager.GetString("TXT_WP_KATAKANA", resourceCulture);
            }
        }
        
        internal static string TXT_YOSO_CD_HALF {
            get {
                return ResourceManager.GetString("TXT_YOSO_CD_HALF", resourceCulture);
            }
        }
        
        internal static string TXT_YOUTO_AFTER {
            get {
                return ResourceManager.GetString("TXT_YOUTO_AFTER", resourceCulture);
            }
        }
        
        internal static string TXT_ZENKAKU_HANKAKU_HENKAN {
            get {
                return ResourceManager.GetString("TXT_ZENKAKU_HANKAKU_HENKAN", resourceCulture);
            }
        }
        
        internal static string TXT_ZEN_RETSU {
            get {
                return ResourceManager.GetString("TXT_ZEN_RETSU", resourceCulture);
            }
        }
        
        internal static string WIN_A001_020 {
            get {
                return ResourceManager.GetString("WIN_A001_020", resourceCulture);
            }
        }
        
        internal static string WIN_E016_010 {
            get {
                return ResourceManager.GetString("WIN_E016_010", resourceCulture);
            }
        }
        
        internal static string WIN_J010_010 {
            get {
                return ResourceManager.GetString("WIN_J010_010", resourceCulture);
            }
        }
        
        internal static string WIN_J020_010 {
            get {
                return ResourceManager.GetString("WIN_J020_010", resourceCulture);
            }
        }
        
        internal static string WIN_J030_010_2 {
            get {
                return ResourceManager.GetString("WIN_J030_010_2", resourceCulture);
            }
        }
        
        internal static string WIN_J030_010_3 {
            get {
                return ResourceManager.GetString("WIN_J030_010_3", resourceCulture);
            }
        }
        
        internal static string WIN_J030_010_4 {
            get {
                return ResourceManager.GetString("WIN_J030_010_4", resourceCulture);
            }
        }
        
        internal static string WIN_J030_020 {
            get {
                return ResourceManager.GetString("WIN_J030_020", resourceCulture);
            }
        }
        
        internal static string WIN_N010_010 {
            get {
                return ResourceManager.GetString("WIN_N010_010", resourceCulture);
            }
        }
        
        internal static string WIN_N010_020 {
            get {
                return ResourceManager.GetString("WIN_N010_020", resourceCulture);
            }
        }
        
        internal static string WIN_N010_030 {
            get {
                return ResourceManager.GetString("WIN_N010_030", resourceCulture);
            }
        }
        
        internal static string WIN_N010_040 {
            get {
                return ResourceManager.GetString("WIN_N010_040", resourceCulture);
            }
        }
        
        internal static string WIN_N010_050 {
            get {
                return ResourceManager.GetString("WIN_N010_050", resourceCulture);
            }
        }
        
        internal static string WIN_N010_060 {
            get {
                return ResourceManager.GetString("WIN_N010_060", resourceCulture);
            }
        }
        
        internal static string WIN_N020_010 {
            get {
                return ResourceManager.GetString("WIN_N020_010", resourceCulture);
            }
        }
        
        internal static string WIN_X000_010 {
            get {
                return ResourceManager.GetString("WIN_X000_010", resourceCulture);
            }
        }
        
        internal static string WIN_X010_010 {
            get {
                return ResourceManager.GetString("WIN_X010_010", resourceCulture);
            }
        }
        
        internal static string WIN_X020_010 {
            get {
                return ResourceManager.GetString("WIN_X020_010", resourceCulture);
            }
        }
        
        internal static string WIN_X030_010 {
            get {
                return ResourceManager.GetString("WIN_X030_010", resourceCulture);
            }
        }
        
        internal static string WIN_X030_012 {
            get {
                return ResourceManager.GetString("WIN_X030_012", resourceCulture);
            }
        }
        
        internal static string WIN_X030_020 {
            get {
                return ResourceManager.GetString("WIN_X030_020", resourceCulture);
            }
        }
        
        internal static string WIN_X040_010 {
            get {
                return ResourceManager.GetString("WIN_X040_010", resourceCulture);
            }
        }
        
        internal static string WIN_X060_010 {
            get {
                return ResourceManager.GetString("WIN_X060_010", resourceCulture);
            }
        }
        
        internal static string WIN_X060_011 {
            get {
                return ResourceManager.GetString("WIN_X060_011", resourceCulture);
            }
        }
        
        internal static string WIN_X060_013 {
            get {
                return ResourceManager.GetString("WIN_X060_013", resourceCulture);
            }
        }
        
        internal static string WIN_X060_0181 {
            get {
                return ResourceManager.GetString("WIN_X060_0181", resourceCulture);
            }
        }
        
        internal static string WIN_X060_0182 {
            get {
                return ResourceManager.GetString("WIN_X060_0182", resourceCulture);
            }
        }
        
        internal static string WIN_X060_020 {
            get {
                return ResourceManager.GetString("WIN_X060_020", resourceCulture);
            }
        }
        
        internal static string WIN_Z010_010 {
            get {
                return ResourceManager.GetString("WIN_Z010_010", resourceCulture);
            }
        }
        
        internal static string WIN_Z010_011 {
            get {
                return ResourceManager.GetString("WIN_Z010_011", resourceCulture);
            }
        }
        
        internal static string WIN_Z020_010 {
            get {
                return ResourceManager.GetString("WIN_Z020_010", resourceCulture);
            }
        }
        
        internal static string WIN_Z040_010 {
            get {
                return ResourceManager.GetString("WIN_Z040_010", resourceCulture);
            }
        }
        
        internal static string WIN_Z050_010 {
            get {
                return ResourceManager.GetString("WIN_Z050_010", resourceCulture);
            }
        }
        
        internal static string WIN_Z060_010 {
            get {
                return ResourceManager.GetString("WIN_Z060_010", resourceCulture);
            }
        }
    }
}
