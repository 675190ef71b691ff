// Settings read by the estimate screen's own pieces, its breakdown controls and commands (E010 slice B):
// the deepest detail and breakdown levels, how many projects the screen opens at once, and the colours of
// the overhead and statutory-welfare rows of the sub-estimate grid. The first commit names no value for
// them, so each starts at 0 like the other E010 settings.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MAX_KAISO_MEISAI {
            get {
                return ((int)(this["MAX_KAISO_MEISAI"]));
            }
            set {
                this["MAX_KAISO_MEISAI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MAX_KAISO_UCHIWAKE {
            get {
                return ((int)(this["MAX_KAISO_UCHIWAKE"]));
            }
            set {
                this["MAX_KAISO_UCHIWAKE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MAX_BUKEN_OPEN_COUNT {
            get {
                return ((int)(this["MAX_BUKEN_OPEN_COUNT"]));
            }
            set {
                this["MAX_BUKEN_OPEN_COUNT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MODE2_KEIHI_COLOR {
            get {
                return ((int)(this["MODE2_KEIHI_COLOR"]));
            }
            set {
                this["MODE2_KEIHI_COLOR"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MODE2_HOTEI_COLOR {
            get {
                return ((int)(this["MODE2_HOTEI_COLOR"]));
            }
            set {
                this["MODE2_HOTEI_COLOR"] = value;
            }
        }
    }
}
