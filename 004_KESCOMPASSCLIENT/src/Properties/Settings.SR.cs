// Settings that only the SR slice's screens read; the first commit names no value for them, so each starts empty.
// Types as the screens use them.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE5_PRINT_GRPCD_COPY {
            get {
                return ((string)(this["MODE5_PRINT_GRPCD_COPY"]));
            }
            set {
                this["MODE5_PRINT_GRPCD_COPY"] = value;
            }
        }
    }
}
