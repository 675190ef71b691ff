// Settings of the C-screens (behaviour settings C110/C130/C131, workflow lock and the
// collection server of C000); the first commit names no value for them, so each starts off (False),
// and the collection server address points at this machine.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ALIGN_SURYO {
            get {
                return ((bool)(this["ALIGN_SURYO"]));
            }
            set {
                this["ALIGN_SURYO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ALIGN_SURYO_ESC {
            get {
                return ((bool)(this["ALIGN_SURYO_ESC"]));
            }
            set {
                this["ALIGN_SURYO_ESC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CAN_ZERO_KIBO_KG {
            get {
                return ((bool)(this["ENV_CAN_ZERO_KIBO_KG"]));
            }
            set {
                this["ENV_CAN_ZERO_KIBO_KG"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CLEAR_TANKA_WITH_TANI_CLEAR {
            get {
                return ((bool)(this["ENV_CLEAR_TANKA_WITH_TANI_CLEAR"]));
            }
            set {
                this["ENV_CLEAR_TANKA_WITH_TANI_CLEAR"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CONTRACT_1ST_DEPTH {
            get {
                return ((bool)(this["ENV_CONTRACT_1ST_DEPTH"]));
            }
            set {
                this["ENV_CONTRACT_1ST_DEPTH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WF_LOCK_MODE_OPCD6 {
            get {
                return ((bool)(this["WF_LOCK_MODE_OPCD6"]));
            }
            set {
                this["WF_LOCK_MODE_OPCD6"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/")]
        public string COLLECT_CONNECTION_STRING {
            get {
                return ((string)(this["COLLECT_CONNECTION_STRING"]));
            }
        }
    }
}
