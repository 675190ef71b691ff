// Settings that only the MR slice's screens (X060 Excel processing, N010 summary sheet, the estimate's default-width command)
// read and write; the first commit names no value for them, so each starts empty (0 or an empty string).
// Types as the screens use them.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KYORYOKU_PATH {
            get {
                return ((string)(this["KYORYOKU_PATH"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KAKO_EDIT_COLOR {
            get {
                return ((int)(this["KAKO_EDIT_COLOR"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KAKO_NOEDIT_COLOR {
            get {
                return ((int)(this["KAKO_NOEDIT_COLOR"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_TEMPLATE_SOKATSU_HYO {
            get {
                return ((string)(this["MODE2_TEMPLATE_SOKATSU_HYO"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_LAST_TEMPLATE_SOKATSU_HYO {
            get {
                return ((string)(this["MODE2_LAST_TEMPLATE_SOKATSU_HYO"]));
            }
            set {
                this["MODE2_LAST_TEMPLATE_SOKATSU_HYO"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double DEF_SPREAD_WIDTH_NAME_20 {
            get {
                return ((double)(this["DEF_SPREAD_WIDTH_NAME_20"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double DEF_SPREAD_WIDTH_TEKIYO_NM_20 {
            get {
                return ((double)(this["DEF_SPREAD_WIDTH_TEKIYO_NM_20"]));
            }
        }
    }
}
