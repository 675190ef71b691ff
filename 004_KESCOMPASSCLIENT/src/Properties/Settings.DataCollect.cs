// Settings of the data collection (案件物件一覧のデータ収集): the collection server's address and the password sent
// with the connection. No value is known for them: the address points at this machine, the password
// starts empty.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ws://localhost")]
        public string URL {
            get {
                return ((string)(this["URL"]));
            }
            set {
                this["URL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string NETWORK_PASS {
            get {
                return ((string)(this["NETWORK_PASS"]));
            }
            set {
                this["NETWORK_PASS"] = value;
            }
        }
    }
}
