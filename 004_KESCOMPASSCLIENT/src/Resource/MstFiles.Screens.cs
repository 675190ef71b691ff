// Keys that the master maintenance, import and output screens read and that the designer file of
// MstFiles does not hold. MstFiles.resx holds the text of two of them; the others read null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class MstFiles {

        internal static string FILE_IMPORT_KAMOKU_KENSAKU {
            get {
                return ResourceManager.GetString("FILE_IMPORT_KAMOKU_KENSAKU", resourceCulture);
            }
        }

        internal static string FILE_MST_BUKEN_GAIYO_BUNSEKI_TORRAVIO {
            get {
                return ResourceManager.GetString("FILE_MST_BUKEN_GAIYO_BUNSEKI_TORRAVIO", resourceCulture);
            }
        }

        internal static string SHEET_MST_SEDAI {
            get {
                return ResourceManager.GetString("SHEET_MST_SEDAI", resourceCulture);
            }
        }

        internal static string FILE_MST_KAMOKU {
            get {
                return ResourceManager.GetString("FILE_MST_KAMOKU", resourceCulture);
            }
        }

        internal static string FILE_MST_KEIHI_Kana {
            get {
                return ResourceManager.GetString("FILE_MST_KEIHI_Kana", resourceCulture);
            }
        }

        internal static string FILE_MST_SAIMOKU {
            get {
                return ResourceManager.GetString("FILE_MST_SAIMOKU", resourceCulture);
            }
        }

        internal static string FILE_MST_SHUMOKU {
            get {
                return ResourceManager.GetString("FILE_MST_SHUMOKU", resourceCulture);
            }
        }
    }
}
