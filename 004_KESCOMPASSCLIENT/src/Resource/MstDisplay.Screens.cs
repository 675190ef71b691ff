// Keys that the master maintenance, import and output screens read and that the designer file of
// MstDisplay does not hold. MstDisplay.resx has no text for them, so each reads null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class MstDisplay {

        /// <summary>
        /// Each read asks ResourceManager for the key using resourceCulture. When resourceCulture
        /// is null, the current UI culture is used, and a culture without the key falls back
        /// through its parent cultures to the neutral resources.
        /// </summary>
        internal static string DLG_IMPORT_ERROR {
            get {
                return ResourceManager.GetString("DLG_IMPORT_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// The key string has to match the resx entry name exactly, because ResourceManager
        /// compares names case-sensitively unless IgnoreCase is set. A key with no entry in any
        /// culture reads null rather than throwing.
        /// </summary>
        internal static string ERR_MST_IMPORT_CELL_COUNT_OVER {
            get {
                return ResourceManager.GetString("ERR_MST_IMPORT_CELL_COUNT_OVER", resourceCulture);
            }
        }

        internal static string ERR_MST_IMPORT_DATA_NONE {
            get {
                return ResourceManager.GetString("ERR_MST_IMPORT_DATA_NONE", resourceCulture);
            }
        }

        internal static string ERR_MST_IMPORT_NO_USER {
            get {
                return ResourceManager.GetString("ERR_MST_IMPORT_NO_USER", resourceCulture);
            }
        }

        internal static string ERR_MST_KEIHI_B_INPUT_DATA_MAX {
            get {
                return ResourceManager.GetString("ERR_MST_KEIHI_B_INPUT_DATA_MAX", resourceCulture);
            }
        }

        internal static string ERR_MST_KEIHI_B_INPUT_JUHIDAYO {
            get {
                return ResourceManager.GetString("ERR_MST_KEIHI_B_INPUT_JUHIDAYO", resourceCulture);
            }
        }

        /// <summary>
        /// Nothing is cached in these getters, so a changed resourceCulture or a newly added resx
        /// entry shows on the next read. Callers that format or display the value need to handle
        /// null.
        /// </summary>
        internal static string MSG_INPUT_CHECK {
            get {
                return ResourceManager.GetString("MSG_INPUT_CHECK", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_COMBO_DISPLAY_CODE_MEISHO_NAME and TXT_COMBO_DISPLAY_CODE_SUMMARY_INFO are separate
        /// entries, so giving text to one leaves the other null.
        /// </summary>
        internal static string TXT_COMBO_DISPLAY_CODE_MEISHO_NAME {
            get {
                return ResourceManager.GetString("TXT_COMBO_DISPLAY_CODE_MEISHO_NAME", resourceCulture);
            }
        }

        internal static string TXT_COMBO_DISPLAY_CODE_SUMMARY_INFO {
            get {
                return ResourceManager.GetString("TXT_COMBO_DISPLAY_CODE_SUMMARY_INFO", resourceCulture);
            }
        }

        internal static string TXT_K0E0001 {
            get {
                return ResourceManager.GetString("TXT_K0E0001", resourceCulture);
            }
        }
    }
}
