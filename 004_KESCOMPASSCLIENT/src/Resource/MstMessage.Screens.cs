// Messages that the master maintenance, import and output screens read and that the designer file of
// MstMessage does not hold. MstMessage.resx holds the text of one of them; the others read null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class MstMessage {

        /// <summary>
        /// Every message is looked up by its own name through ResourceManager and resourceCulture
        /// on each read. All getters here therefore follow the same culture setting, and none keeps
        /// a copy of the text.
        /// </summary>
        internal static string CWI00001 {
            get {
                return ResourceManager.GetString("CWI00001", resourceCulture);
            }
        }

        internal static string E00007 {
            get {
                return ResourceManager.GetString("E00007", resourceCulture);
            }
        }

        /// <summary>
        /// E30010, E30013, E30014, E30016, E30018, E30019 and E30020 share their numbers with the
        /// X-prefixed keys below. Each is still its own resx entry, so text added for one leaves
        /// its namesake null.
        /// </summary>
        internal static string E30010 {
            get {
                return ResourceManager.GetString("E30010", resourceCulture);
            }
        }

        internal static string E30013 {
            get {
                return ResourceManager.GetString("E30013", resourceCulture);
            }
        }

        internal static string E30014 {
            get {
                return ResourceManager.GetString("E30014", resourceCulture);
            }
        }

        internal static string E30016 {
            get {
                return ResourceManager.GetString("E30016", resourceCulture);
            }
        }

        internal static string E30018 {
            get {
                return ResourceManager.GetString("E30018", resourceCulture);
            }
        }

        internal static string E30019 {
            get {
                return ResourceManager.GetString("E30019", resourceCulture);
            }
        }

        internal static string E30020 {
            get {
                return ResourceManager.GetString("E30020", resourceCulture);
            }
        }

        /// <summary>
        /// GetString throws InvalidOperationException if an entry with this name holds something
        /// other than a string. It throws MissingManifestResourceException if no resources can be
        /// found for the culture or the neutral fallback.
        /// </summary>
        internal static string E5E0014 {
            get {
                return ResourceManager.GetString("E5E0014", resourceCulture);
            }
        }

        /// <summary>
        /// A caller that passes this value to string.Format gets ArgumentNullException while the
        /// entry has no text, so the caller has to check for null.
        /// </summary>
        internal static string I00006 {
            get {
                return ResourceManager.GetString("I00006", resourceCulture);
            }
        }

        internal static string QK011_001 {
            get {
                return ResourceManager.GetString("QK011_001", resourceCulture);
            }
        }

        /// <summary>
        /// X00000, X00005 and X00007 have no E-prefixed key with the same number here.
        /// </summary>
        internal static string X00000 {
            get {
                return ResourceManager.GetString("X00000", resourceCulture);
            }
        }

        internal static string X00005 {
            get {
                return ResourceManager.GetString("X00005", resourceCulture);
            }
        }

        internal static string X00007 {
            get {
                return ResourceManager.GetString("X00007", resourceCulture);
            }
        }

        /// <summary>
        /// Renaming an entry in the resx means changing the key string in its property too, or that
        /// property reads null.
        /// </summary>
        internal static string X30000 {
            get {
                return ResourceManager.GetString("X30000", resourceCulture);
            }
        }

        internal static string X30004 {
            get {
                return ResourceManager.GetString("X30004", resourceCulture);
            }
        }

        internal static string X30010 {
            get {
                return ResourceManager.GetString("X30010", resourceCulture);
            }
        }

        internal static string X30013 {
            get {
                return ResourceManager.GetString("X30013", resourceCulture);
            }
        }

        internal static string X30014 {
            get {
                return ResourceManager.GetString("X30014", resourceCulture);
            }
        }

        internal static string X30016 {
            get {
                return ResourceManager.GetString("X30016", resourceCulture);
            }
        }

        internal static string X30018 {
            get {
                return ResourceManager.GetString("X30018", resourceCulture);
            }
        }

        internal static string X30019 {
            get {
                return ResourceManager.GetString("X30019", resourceCulture);
            }
        }

        internal static string X30020 {
            get {
                return ResourceManager.GetString("X30020", resourceCulture);
            }
        }
    }
}
