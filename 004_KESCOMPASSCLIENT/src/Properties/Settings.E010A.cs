// Settings read by the estimate screen's hub (E010 slice A): the alignment flag of the unit-price cells
// (the partner of ALIGN_SURYO) and how many detail lines the panel asks the server for at a time. The
// first commit names no value for them, so each starts off (False / 0) like the other E010 settings.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ALIGN_TANKA {
            get {
                return ((bool)(this["ALIGN_TANKA"]));
            }
            set {
                this["ALIGN_TANKA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORI_SPREAD_COUNT {
            get {
                return ((int)(this["MITSUMORI_SPREAD_COUNT"]));
            }
            set {
                this["MITSUMORI_SPREAD_COUNT"] = value;
            }
        }
    }
}
