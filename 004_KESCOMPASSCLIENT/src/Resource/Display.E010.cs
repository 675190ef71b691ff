// Keys that the estimate screens (E010) read and that no other piece of Display holds.
// Display.resx holds the text of those that have one; the others read null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        /// <summary>
        /// Every property in this piece has the same shape: the getter calls GetString with its own
        /// name as the key and passes resourceCulture. Because nothing is cached here, each read
        /// repeats the lookup, so the text follows whatever culture the class holds at the moment
        /// of the read.
        /// </summary>
        internal static string DLG_CODE_SHUKEI_BUKEN_SAKUSEI {
            get {
                // This literal, not the property name, decides which entry is read. Renaming the
                // property alone keeps the lookup working, while editing the string points it at a
                // different entry in Display.resx.
                return ResourceManager.GetString("DLG_CODE_SHUKEI_BUKEN_SAKUSEI", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the plain WIN_E011_010 further down are two independent entries. Neither
        /// getter falls back on the other when its own entry is absent.
        /// </summary>
        internal static string WIN_E011_010_WARIKAKE {
            get {
                return ResourceManager.GetString("WIN_E011_010_WARIKAKE", resourceCulture);
            }
        }
        
        /// <summary>
        /// These general-sounding titles live only in this piece of the partial class. Declaring a
        /// property with the same name in any other piece of Display is a duplicate-member compile
        /// error, so a shared key has to stay in exactly one place.
        /// </summary>
        internal static string DLG_TITLE_ERROR {
            get {
                return ResourceManager.GetString("DLG_TITLE_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_TITLE_INFORMATION {
            get {
                return ResourceManager.GetString("DLG_TITLE_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// This follows the same lookup as the screen keys; nothing here reads it differently or
        /// gives it a default.
        /// </summary>
        internal static string ERRORED {
            get {
                return ResourceManager.GetString("ERRORED", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is an independent key read straight from the resource set, with no link to any
        /// other property here.
        /// </summary>
        internal static string LBL_CHANGE_KAIJYOKU {
            get {
                return ResourceManager.GetString("LBL_CHANGE_KAIJYOKU", resourceCulture);
            }
        }
        
        internal static string LBL_SELECT_CANCEL {
            get {
                return ResourceManager.GetString("LBL_SELECT_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TXT_ keys go through the same lookup as the WIN_ and DLG_ keys; the prefix changes
        /// nothing in how the text is read.
        /// </summary>
        internal static string TXT_VIEW_TYPE {
            get {
                return ResourceManager.GetString("TXT_VIEW_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is spelled WARIGAKE, while WIN_E011_010_WARIKAKE is spelled WARIKAKE. Lookups
        /// match the exact string, so these name two distinct entries.
        /// </summary>
        internal static string TXT_WARIGAKE {
            get {
                return ResourceManager.GetString("TXT_WARIGAKE", resourceCulture);
            }
        }
        
        internal static string TXT_WINDOW {
            get {
                return ResourceManager.GetString("TXT_WINDOW", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in _N as written. No code here fills in or formats anything, so callers get
        /// the stored text unchanged.
        /// </summary>
        internal static string UDO_LABEL_CHOICEN_N {
            get {
                return ResourceManager.GetString("UDO_LABEL_CHOICEN_N", resourceCulture);
            }
        }
        
        /// <summary>
        /// Neither this key nor WIN_C031_020 carries the E prefix, yet both are looked up here in
        /// the same way. Each literal must match its resource entry exactly.
        /// </summary>
        internal static string WIN_010_120 {
            get {
                return ResourceManager.GetString("WIN_010_120", resourceCulture);
            }
        }
        
        internal static string WIN_C031_020 {
            get {
                return ResourceManager.GetString("WIN_C031_020", resourceCulture);
            }
        }
        
        internal static string WIN_E010_010 {
            get {
                return ResourceManager.GetString("WIN_E010_010", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SURYO suffix makes this a separate entry from the other E010 keys; no getter here
        /// derives one key's text from another's.
        /// </summary>
        internal static string WIN_E010_060_SURYO {
            get {
                return ResourceManager.GetString("WIN_E010_060_SURYO", resourceCulture);
            }
        }
        
        internal static string WIN_E010_080 {
            get {
                return ResourceManager.GetString("WIN_E010_080", resourceCulture);
            }
        }
        
        internal static string WIN_E010_090 {
            get {
                return ResourceManager.GetString("WIN_E010_090", resourceCulture);
            }
        }
        
        internal static string WIN_E010_100 {
            get {
                return ResourceManager.GetString("WIN_E010_100", resourceCulture);
            }
        }
        
        internal static string WIN_E010_110 {
            get {
                return ResourceManager.GetString("WIN_E010_110", resourceCulture);
            }
        }
        
        internal static string WIN_E010_130 {
            get {
                return ResourceManager.GetString("WIN_E010_130", resourceCulture);
            }
        }
        
        internal static string WIN_E010_150 {
            get {
                return ResourceManager.GetString("WIN_E010_150", resourceCulture);
            }
        }
        
        internal static string WIN_E010_160 {
            get {
                return ResourceManager.GetString("WIN_E010_160", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SURYO and TANKA variants of 170 are two independent lookups. Nothing ties them
        /// together, so changing one leaves the other as it is.
        /// </summary>
        internal static string WIN_E010_170_SURYO {
            get {
                return ResourceManager.GetString("WIN_E010_170_SURYO", resourceCulture);
            }
        }
        
        internal static string WIN_E010_170_TANKA {
            get {
                return ResourceManager.GetString("WIN_E010_170_TANKA", resourceCulture);
            }
        }
        
        internal static string WIN_E010_190 {
            get {
                return ResourceManager.GetString("WIN_E010_190", resourceCulture);
            }
        }
        
        internal static string WIN_E010_200 {
            get {
                return ResourceManager.GetString("WIN_E010_200", resourceCulture);
            }
        }
        
        internal static string WIN_E010_210 {
            get {
                return ResourceManager.GetString("WIN_E010_210", resourceCulture);
            }
        }
        
        internal static string WIN_E010_220 {
            get {
                return ResourceManager.GetString("WIN_E010_220", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys 230_1, 230_2 and 230_2_N are three separate entries. The _N one is not built from
        /// 230_2 by any code here.
        /// </summary>
        internal static string WIN_E010_230_1 {
            get {
                return ResourceManager.GetString("WIN_E010_230_1", resourceCulture);
            }
        }
        
        internal static string WIN_E010_230_2 {
            get {
                return ResourceManager.GetString("WIN_E010_230_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Any caller that passes this value to string.Format as the format string gets
        /// ArgumentNullException while the entry has no text.
        /// </summary>
        internal static string WIN_E010_230_2_N {
            get {
                return ResourceManager.GetString("WIN_E010_230_2_N", resourceCulture);
            }
        }
        
        internal static string WIN_E010_240 {
            get {
                return ResourceManager.GetString("WIN_E010_240", resourceCulture);
            }
        }
        
        internal static string WIN_E010_250 {
            get {
                return ResourceManager.GetString("WIN_E010_250", resourceCulture);
            }
        }
        
        internal static string WIN_E010_260 {
            get {
                return ResourceManager.GetString("WIN_E010_260", resourceCulture);
            }
        }
        
        internal static string WIN_E010_270 {
            get {
                return ResourceManager.GetString("WIN_E010_270", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys use two-digit suffixes, unlike the one-digit 230_1, so the literal must keep
        /// the leading zero to find its entry.
        /// </summary>
        internal static string WIN_E010_280_01 {
            get {
                return ResourceManager.GetString("WIN_E010_280_01", resourceCulture);
            }
        }
        
        internal static string WIN_E010_280_02 {
            get {
                return ResourceManager.GetString("WIN_E010_280_02", resourceCulture);
            }
        }
        
        internal static string WIN_E010_300 {
            get {
                return ResourceManager.GetString("WIN_E010_300", resourceCulture);
            }
        }
        
        internal static string WIN_E010_310 {
            get {
                return ResourceManager.GetString("WIN_E010_310", resourceCulture);
            }
        }
        
        internal static string WIN_E010_320 {
            get {
                return ResourceManager.GetString("WIN_E010_320", resourceCulture);
            }
        }
        
        internal static string WIN_E010_330 {
            get {
                return ResourceManager.GetString("WIN_E010_330", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the plain form of the E011 key, read independently of WIN_E011_010_WARIKAKE.
        /// </summary>
        internal static string WIN_E011_010 {
            get {
                return ResourceManager.GetString("WIN_E011_010", resourceCulture);
            }
        }
        
        /// <summary>
        /// WIN_E012_011 through WIN_E012_017 are seven separate getters with consecutive keys.
        /// Nothing builds these names at run time, so each new one needs its own property and its
        /// own entry.
        /// </summary>
        internal static string WIN_E012_011 {
            get {
                return ResourceManager.GetString("WIN_E012_011", resourceCulture);
            }
        }
        
        internal static string WIN_E012_012 {
            get {
                return ResourceManager.GetString("WIN_E012_012", resourceCulture);
            }
        }
        
        internal static string WIN_E012_013 {
            get {
                return ResourceManager.GetString("WIN_E012_013", resourceCulture);
            }
        }
        
        internal static string WIN_E012_014 {
            get {
                return ResourceManager.GetString("WIN_E012_014", resourceCulture);
            }
        }
        
        internal static string WIN_E012_015 {
            get {
                return ResourceManager.GetString("WIN_E012_015", resourceCulture);
            }
        }
        
        internal static string WIN_E012_016 {
            get {
                return ResourceManager.GetString("WIN_E012_016", resourceCulture);
            }
        }
        
        internal static string WIN_E012_017 {
            get {
                // Like every getter above, this one returns exactly what GetString hands back,
                // with no check or default added here.
                return ResourceManager.GetString("WIN_E012_017", resourceCulture);
            }
        }
    }
}
