// Settings that only the D, G, H and K screens read and write; the first commit names no value for them,
// so each starts empty (False, 0, an empty string or nothing). Types as the screens use them.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_CHANGED {
            get {
                return ((bool)(this["BCS_CHANGED"]));
            }
            set {
                this["BCS_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["BCS_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["BCS_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BCS_DETAILED_STUDY_NO {
            get {
                return ((int)(this["BCS_DETAILED_STUDY_NO"]));
            }
            set {
                this["BCS_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_IS_MEISHO_TANI {
            get {
                return ((bool)(this["BCS_IS_MEISHO_TANI"]));
            }
            set {
                this["BCS_IS_MEISHO_TANI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_IS_TOSHA {
            get {
                return ((bool)(this["BCS_IS_TOSHA"]));
            }
            set {
                this["BCS_IS_TOSHA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["BCS_MOJININSHIKI_ACTION"]));
            }
            set {
                this["BCS_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BCS_MOJININSHIKI_NO {
            get {
                return ((int)(this["BCS_MOJININSHIKI_NO"]));
            }
            set {
                this["BCS_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_NET {
            get {
                return ((bool)(this["BCS_NET"]));
            }
            set {
                this["BCS_NET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_TS {
            get {
                return ((bool)(this["BCS_TS"]));
            }
            set {
                this["BCS_TS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI1 {
            get {
                return ((bool)(this["BCS_YOBI1"]));
            }
            set {
                this["BCS_YOBI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI2 {
            get {
                return ((bool)(this["BCS_YOBI2"]));
            }
            set {
                this["BCS_YOBI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI3 {
            get {
                return ((bool)(this["BCS_YOBI3"]));
            }
            set {
                this["BCS_YOBI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI4 {
            get {
                return ((bool)(this["BCS_YOBI4"]));
            }
            set {
                this["BCS_YOBI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI5 {
            get {
                return ((bool)(this["BCS_YOBI5"]));
            }
            set {
                this["BCS_YOBI5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI6 {
            get {
                return ((bool)(this["BCS_YOBI6"]));
            }
            set {
                this["BCS_YOBI6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI7 {
            get {
                return ((bool)(this["BCS_YOBI7"]));
            }
            set {
                this["BCS_YOBI7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI8 {
            get {
                return ((bool)(this["BCS_YOBI8"]));
            }
            set {
                this["BCS_YOBI8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BUI_MEISHO_GEDAN {
            get {
                return ((bool)(this["BUI_MEISHO_GEDAN"]));
            }
            set {
                this["BUI_MEISHO_GEDAN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_CHANGED {
            get {
                return ((bool)(this["CI_NET_CHANGED"]));
            }
            set {
                this["CI_NET_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["CI_NET_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["CI_NET_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_DETAILED_STUDY_NO {
            get {
                return ((int)(this["CI_NET_DETAILED_STUDY_NO"]));
            }
            set {
                this["CI_NET_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_GAIBU_BUZAI {
            get {
                return ((int)(this["CI_NET_GAIBU_BUZAI"]));
            }
            set {
                this["CI_NET_GAIBU_BUZAI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_IS_MEISHO_TANI {
            get {
                return ((bool)(this["CI_NET_IS_MEISHO_TANI"]));
            }
            set {
                this["CI_NET_IS_MEISHO_TANI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_IS_TANKA_HENKO {
            get {
                return ((bool)(this["CI_NET_IS_TANKA_HENKO"]));
            }
            set {
                this["CI_NET_IS_TANKA_HENKO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_KEISAN {
            get {
                return ((bool)(this["CI_NET_KEISAN"]));
            }
            set {
                this["CI_NET_KEISAN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["CI_NET_MOJININSHIKI_ACTION"]));
            }
            set {
                this["CI_NET_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_MOJININSHIKI_NO {
            get {
                return ((int)(this["CI_NET_MOJININSHIKI_NO"]));
            }
            set {
                this["CI_NET_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_NOT_SUBTOTAL {
            get {
                return ((bool)(this["CI_NET_NOT_SUBTOTAL"]));
            }
            set {
                this["CI_NET_NOT_SUBTOTAL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_TORIKOMI_JOKEN {
            get {
                return ((int)(this["CI_NET_TORIKOMI_JOKEN"]));
            }
            set {
                this["CI_NET_TORIKOMI_JOKEN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_VERSION {
            get {
                return ((int)(this["CI_NET_VERSION"]));
            }
            set {
                this["CI_NET_VERSION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_CHANGED {
            get {
                return ((bool)(this["COMPASS_HYOJUN_CHANGED"]));
            }
            set {
                this["COMPASS_HYOJUN_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["COMPASS_HYOJUN_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["COMPASS_HYOJUN_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_DETAILED_STUDY_NO {
            get {
                return ((int)(this["COMPASS_HYOJUN_DETAILED_STUDY_NO"]));
            }
            set {
                this["COMPASS_HYOJUN_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_GAIBU_BUZAI {
            get {
                return ((int)(this["COMPASS_HYOJUN_GAIBU_BUZAI"]));
            }
            set {
                this["COMPASS_HYOJUN_GAIBU_BUZAI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_IS_MEISHO_TANI {
            get {
                return ((bool)(this["COMPASS_HYOJUN_IS_MEISHO_TANI"]));
            }
            set {
                this["COMPASS_HYOJUN_IS_MEISHO_TANI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_IS_TANKA_HENKO {
            get {
                return ((bool)(this["COMPASS_HYOJUN_IS_TANKA_HENKO"]));
            }
            set {
                this["COMPASS_HYOJUN_IS_TANKA_HENKO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_IS_TOSHA {
            get {
                return ((bool)(this["COMPASS_HYOJUN_IS_TOSHA"]));
            }
            set {
                this["COMPASS_HYOJUN_IS_TOSHA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["COMPASS_HYOJUN_MOJININSHIKI_ACTION"]));
            }
            set {
                this["COMPASS_HYOJUN_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOJININSHIKI_NO {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOJININSHIKI_NO"]));
            }
            set {
                this["COMPASS_HYOJUN_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOTOTEI1 {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOTOTEI1"]));
            }
            set {
                this["COMPASS_HYOJUN_MOTOTEI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOTOTEI2 {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOTOTEI2"]));
            }
            set {
                this["COMPASS_HYOJUN_MOTOTEI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOTOTEI3 {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOTOTEI3"]));
            }
            set {
                this["COMPASS_HYOJUN_MOTOTEI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOTOTEI4 {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOTOTEI4"]));
            }
            set {
                this["COMPASS_HYOJUN_MOTOTEI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_TEKIYO_GRP {
            get {
                return ((bool)(this["COMPASS_HYOJUN_TEKIYO_GRP"]));
            }
            set {
                this["COMPASS_HYOJUN_TEKIYO_GRP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_CHANGED {
            get {
                return ((bool)(this["CV3_CHANGED"]));
            }
            set {
                this["CV3_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["CV3_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["CV3_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CV3_DETAILED_STUDY_NO {
            get {
                return ((int)(this["CV3_DETAILED_STUDY_NO"]));
            }
            set {
                this["CV3_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CV3_IMPORT_EXCEL_FILE_NAME {
            get {
                return ((string)(this["CV3_IMPORT_EXCEL_FILE_NAME"]));
            }
            set {
                this["CV3_IMPORT_EXCEL_FILE_NAME"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_IS_TOSHA {
            get {
                return ((bool)(this["CV3_IS_TOSHA"]));
            }
            set {
                this["CV3_IS_TOSHA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["CV3_MOJININSHIKI_ACTION"]));
            }
            set {
                this["CV3_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CV3_MOJININSHIKI_NO {
            get {
                return ((int)(this["CV3_MOJININSHIKI_NO"]));
            }
            set {
                this["CV3_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_NET {
            get {
                return ((bool)(this["CV3_NET"]));
            }
            set {
                this["CV3_NET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_TS {
            get {
                return ((bool)(this["CV3_TS"]));
            }
            set {
                this["CV3_TS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI1 {
            get {
                return ((bool)(this["CV3_YOBI1"]));
            }
            set {
                this["CV3_YOBI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI2 {
            get {
                return ((bool)(this["CV3_YOBI2"]));
            }
            set {
                this["CV3_YOBI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI3 {
            get {
                return ((bool)(this["CV3_YOBI3"]));
            }
            set {
                this["CV3_YOBI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI4 {
            get {
                return ((bool)(this["CV3_YOBI4"]));
            }
            set {
                this["CV3_YOBI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI5 {
            get {
                return ((bool)(this["CV3_YOBI5"]));
            }
            set {
                this["CV3_YOBI5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI6 {
            get {
                return ((bool)(this["CV3_YOBI6"]));
            }
            set {
                this["CV3_YOBI6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI7 {
            get {
                return ((bool)(this["CV3_YOBI7"]));
            }
            set {
                this["CV3_YOBI7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI8 {
            get {
                return ((bool)(this["CV3_YOBI8"]));
            }
            set {
                this["CV3_YOBI8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ENCODE_PATH {
            get {
                return ((string)(this["ENCODE_PATH"]));
            }
            set {
                this["ENCODE_PATH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_CHANGED {
            get {
                return ((bool)(this["EXCEL_CHANGED"]));
            }
            set {
                this["EXCEL_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["EXCEL_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["EXCEL_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_DETAILED_STUDY_NO {
            get {
                return ((int)(this["EXCEL_DETAILED_STUDY_NO"]));
            }
            set {
                this["EXCEL_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_IS_TOSHA {
            get {
                return ((bool)(this["EXCEL_IS_TOSHA"]));
            }
            set {
                this["EXCEL_IS_TOSHA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["EXCEL_MOJININSHIKI_ACTION"]));
            }
            set {
                this["EXCEL_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_MOJININSHIKI_NO {
            get {
                return ((int)(this["EXCEL_MOJININSHIKI_NO"]));
            }
            set {
                this["EXCEL_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_NET {
            get {
                return ((bool)(this["EXCEL_NET"]));
            }
            set {
                this["EXCEL_NET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_CHANGED {
            get {
                return ((bool)(this["EXCEL_SETSUBI_CHANGED"]));
            }
            set {
                this["EXCEL_SETSUBI_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["EXCEL_SETSUBI_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["EXCEL_SETSUBI_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_SETSUBI_DETAILED_STUDY_NO {
            get {
                return ((int)(this["EXCEL_SETSUBI_DETAILED_STUDY_NO"]));
            }
            set {
                this["EXCEL_SETSUBI_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_IS_TOSHA {
            get {
                return ((bool)(this["EXCEL_SETSUBI_IS_TOSHA"]));
            }
            set {
                this["EXCEL_SETSUBI_IS_TOSHA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["EXCEL_SETSUBI_MOJININSHIKI_ACTION"]));
            }
            set {
                this["EXCEL_SETSUBI_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_SETSUBI_MOJININSHIKI_NO {
            get {
                return ((int)(this["EXCEL_SETSUBI_MOJININSHIKI_NO"]));
            }
            set {
                this["EXCEL_SETSUBI_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_NET {
            get {
                return ((bool)(this["EXCEL_SETSUBI_NET"]));
            }
            set {
                this["EXCEL_SETSUBI_NET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_TS {
            get {
                return ((bool)(this["EXCEL_SETSUBI_TS"]));
            }
            set {
                this["EXCEL_SETSUBI_TS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI1 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI1"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI2 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI2"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI3 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI3"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI4 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI4"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI5 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI5"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI6 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI6"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI7 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI7"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI8 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI8"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public bool? EXCEL_TORIKOMI_GYOUSETTEI_CHECK {
            get {
                return ((bool?)(this["EXCEL_TORIKOMI_GYOUSETTEI_CHECK"]));
            }
            set {
                this["EXCEL_TORIKOMI_GYOUSETTEI_CHECK"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_CHANGED {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_CHANGED"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO {
            get {
                return ((int)(this["EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO {
            get {
                return ((int)(this["EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_NET {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_NET"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_NET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EXCEL_TORIKOMI_KAISO_PRESET {
            get {
                return ((string)(this["EXCEL_TORIKOMI_KAISO_PRESET"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_PRESET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_TOSHA {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_TOSHA"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_TOSHA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_TS {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_TS"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_TS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI1 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI1"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI2 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI2"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI3 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI3"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI4 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI4"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI5 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI5"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI6 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI6"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI7 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI7"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI8 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI8"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TS {
            get {
                return ((bool)(this["EXCEL_TS"]));
            }
            set {
                this["EXCEL_TS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI1 {
            get {
                return ((bool)(this["EXCEL_YOBI1"]));
            }
            set {
                this["EXCEL_YOBI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI2 {
            get {
                return ((bool)(this["EXCEL_YOBI2"]));
            }
            set {
                this["EXCEL_YOBI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI3 {
            get {
                return ((bool)(this["EXCEL_YOBI3"]));
            }
            set {
                this["EXCEL_YOBI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI4 {
            get {
                return ((bool)(this["EXCEL_YOBI4"]));
            }
            set {
                this["EXCEL_YOBI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI5 {
            get {
                return ((bool)(this["EXCEL_YOBI5"]));
            }
            set {
                this["EXCEL_YOBI5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI6 {
            get {
                return ((bool)(this["EXCEL_YOBI6"]));
            }
            set {
                this["EXCEL_YOBI6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI7 {
            get {
                return ((bool)(this["EXCEL_YOBI7"]));
            }
            set {
                this["EXCEL_YOBI7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI8 {
            get {
                return ((bool)(this["EXCEL_YOBI8"]));
            }
            set {
                this["EXCEL_YOBI8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileLastAccessBefore {
            get {
                return ((string)(this["FileLastAccessBefore"]));
            }
            set {
                this["FileLastAccessBefore"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GENKA_TANKA_PRT_OPTION {
            get {
                return ((int)(this["GENKA_TANKA_PRT_OPTION"]));
            }
            set {
                this["GENKA_TANKA_PRT_OPTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GRP_INFO_OPTION_ON {
            get {
                return ((bool)(this["GRP_INFO_OPTION_ON"]));
            }
            set {
                this["GRP_INFO_OPTION_ON"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IESHIKI_CONTROL_CSV_PATH {
            get {
                return ((string)(this["IESHIKI_CONTROL_CSV_PATH"]));
            }
            set {
                this["IESHIKI_CONTROL_CSV_PATH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IN_OUT_CP_TEXT {
            get {
                return ((string)(this["IN_OUT_CP_TEXT"]));
            }
            set {
                this["IN_OUT_CP_TEXT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsGenbaJushoComment {
            get {
                return ((bool)(this["IsGenbaJushoComment"]));
            }
            set {
                this["IsGenbaJushoComment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsGenchonichiComment {
            get {
                return ((bool)(this["IsGenchonichiComment"]));
            }
            set {
                this["IsGenchonichiComment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsGenchonoteComment {
            get {
                return ((bool)(this["IsGenchonoteComment"]));
            }
            set {
                this["IsGenchonoteComment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsHaita {
            get {
                return ((bool)(this["IsHaita"]));
            }
            set {
                this["IsHaita"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISHIKI_TANKA_HYOJI {
            get {
                return ((bool)(this["ISHIKI_TANKA_HYOJI"]));
            }
            set {
                this["ISHIKI_TANKA_HYOJI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsIgnoreLastUpdateBeforeFile {
            get {
                return ((bool)(this["IsIgnoreLastUpdateBeforeFile"]));
            }
            set {
                this["IsIgnoreLastUpdateBeforeFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsKojimeiComment {
            get {
                return ((bool)(this["IsKojimeiComment"]));
            }
            set {
                this["IsKojimeiComment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsKokyakumeiComment {
            get {
                return ((bool)(this["IsKokyakumeiComment"]));
            }
            set {
                this["IsKokyakumeiComment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsMendoubiPrint {
            get {
                return ((bool)(this["IsMendoubiPrint"]));
            }
            set {
                this["IsMendoubiPrint"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsShogaiTantoshaComment {
            get {
                return ((bool)(this["IsShogaiTantoshaComment"]));
            }
            set {
                this["IsShogaiTantoshaComment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsTeshobashoComment {
            get {
                return ((bool)(this["IsTeshobashoComment"]));
            }
            set {
                this["IsTeshobashoComment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUchiwakeMeishoComment {
            get {
                return ((bool)(this["IsUchiwakeMeishoComment"]));
            }
            set {
                this["IsUchiwakeMeishoComment"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KIME_HAJIME {
            get {
                return ((string)(this["KIME_HAJIME"]));
            }
            set {
                this["KIME_HAJIME"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTeikyo LAST_EXCELTEIKYO {
            get {
                return ((global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTeikyo)(this["LAST_EXCELTEIKYO"]));
            }
            set {
                this["LAST_EXCELTEIKYO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_EXCELTEIKYO_SELECTED_INDEX {
            get {
                return ((int)(this["LAST_EXCELTEIKYO_SELECTED_INDEX"]));
            }
            set {
                this["LAST_EXCELTEIKYO_SELECTED_INDEX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_SHANAIKANRI_TATE_KBN {
            get {
                return ((int)(this["LAST_SHANAIKANRI_TATE_KBN"]));
            }
            set {
                this["LAST_SHANAIKANRI_TATE_KBN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public int? MITSUMORI_NO {
            get {
                return ((int?)(this["MITSUMORI_NO"]));
            }
            set {
                this["MITSUMORI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORI_PRINT_TOSHI_FLG {
            get {
                return ((bool)(this["MITSUMORI_PRINT_TOSHI_FLG"]));
            }
            set {
                this["MITSUMORI_PRINT_TOSHI_FLG"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_CHANGED {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_CHANGED"]));
            }
            set {
                this["MITSUMORIKUNPRO_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["MITSUMORIKUNPRO_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORIKUNPRO_DETAILED_STUDY_NO {
            get {
                return ((int)(this["MITSUMORIKUNPRO_DETAILED_STUDY_NO"]));
            }
            set {
                this["MITSUMORIKUNPRO_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORIKUNPRO_GAIBU_BUZAI {
            get {
                return ((int)(this["MITSUMORIKUNPRO_GAIBU_BUZAI"]));
            }
            set {
                this["MITSUMORIKUNPRO_GAIBU_BUZAI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_IS_TANKA_HENKO {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_IS_TANKA_HENKO"]));
            }
            set {
                this["MITSUMORIKUNPRO_IS_TANKA_HENKO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_IS_TOSHA {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_IS_TOSHA"]));
            }
            set {
                this["MITSUMORIKUNPRO_IS_TOSHA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_MOJININSHIKI_ACTION"]));
            }
            set {
                this["MITSUMORIKUNPRO_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORIKUNPRO_MOJININSHIKI_NO {
            get {
                return ((int)(this["MITSUMORIKUNPRO_MOJININSHIKI_NO"]));
            }
            set {
                this["MITSUMORIKUNPRO_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_NET {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_NET"]));
            }
            set {
                this["MITSUMORIKUNPRO_NET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_TS {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_TS"]));
            }
            set {
                this["MITSUMORIKUNPRO_TS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_PRINT_FLG_COMMENT1 {
            get {
                return ((string)(this["MODE2_PRINT_FLG_COMMENT1"]));
            }
            set {
                this["MODE2_PRINT_FLG_COMMENT1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_PRINT_FLG_COMMENT2 {
            get {
                return ((string)(this["MODE2_PRINT_FLG_COMMENT2"]));
            }
            set {
                this["MODE2_PRINT_FLG_COMMENT2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE2_PRINT_FLG_SAGAKU {
            get {
                return ((bool)(this["MODE2_PRINT_FLG_SAGAKU"]));
            }
            set {
                this["MODE2_PRINT_FLG_SAGAKU"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public bool? MODE2_PRINT_FLG_TSUBO_TANKA {
            get {
                return ((bool?)(this["MODE2_PRINT_FLG_TSUBO_TANKA"]));
            }
            set {
                this["MODE2_PRINT_FLG_TSUBO_TANKA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public decimal? MODE2_PRINT_SAGAKU_GENZAN_ASC {
            get {
                return ((decimal?)(this["MODE2_PRINT_SAGAKU_GENZAN_ASC"]));
            }
            set {
                this["MODE2_PRINT_SAGAKU_GENZAN_ASC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE5_PRINT_GRP_CODE {
            get {
                return ((bool)(this["MODE5_PRINT_GRP_CODE"]));
            }
            set {
                this["MODE5_PRINT_GRP_CODE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE5_PRINT_GRP_INFO {
            get {
                return ((bool)(this["MODE5_PRINT_GRP_INFO"]));
            }
            set {
                this["MODE5_PRINT_GRP_INFO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE5_PRINT_GRPCD_NM {
            get {
                return ((string)(this["MODE5_PRINT_GRPCD_NM"]));
            }
            set {
                this["MODE5_PRINT_GRPCD_NM"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MST_ISHIKI_SEIGYO_PATH {
            get {
                return ((string)(this["MST_ISHIKI_SEIGYO_PATH"]));
            }
            set {
                this["MST_ISHIKI_SEIGYO_PATH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI {
            get {
                return ((bool)(this["OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI"]));
            }
            set {
                this["OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA {
            get {
                return ((int)(this["OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA"]));
            }
            set {
                this["OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_CHANGED {
            get {
                return ((bool)(this["RIBC_CHANGED"]));
            }
            set {
                this["RIBC_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["RIBC_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["RIBC_DETAILED_STUDY_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RIBC_DETAILED_STUDY_NO {
            get {
                return ((int)(this["RIBC_DETAILED_STUDY_NO"]));
            }
            set {
                this["RIBC_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_IS_MEISHO_TANI {
            get {
                return ((bool)(this["RIBC_IS_MEISHO_TANI"]));
            }
            set {
                this["RIBC_IS_MEISHO_TANI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_IS_TOSHA {
            get {
                return ((bool)(this["RIBC_IS_TOSHA"]));
            }
            set {
                this["RIBC_IS_TOSHA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["RIBC_MOJININSHIKI_ACTION"]));
            }
            set {
                this["RIBC_MOJININSHIKI_ACTION"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RIBC_MOJININSHIKI_NO {
            get {
                return ((int)(this["RIBC_MOJININSHIKI_NO"]));
            }
            set {
                this["RIBC_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_NET {
            get {
                return ((bool)(this["RIBC_NET"]));
            }
            set {
                this["RIBC_NET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_TS {
            get {
                return ((bool)(this["RIBC_TS"]));
            }
            set {
                this["RIBC_TS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI1 {
            get {
                return ((bool)(this["RIBC_YOBI1"]));
            }
            set {
                this["RIBC_YOBI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI2 {
            get {
                return ((bool)(this["RIBC_YOBI2"]));
            }
            set {
                this["RIBC_YOBI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI3 {
            get {
                return ((bool)(this["RIBC_YOBI3"]));
            }
            set {
                this["RIBC_YOBI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI4 {
            get {
                return ((bool)(this["RIBC_YOBI4"]));
            }
            set {
                this["RIBC_YOBI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI5 {
            get {
                return ((bool)(this["RIBC_YOBI5"]));
            }
            set {
                this["RIBC_YOBI5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI6 {
            get {
                return ((bool)(this["RIBC_YOBI6"]));
            }
            set {
                this["RIBC_YOBI6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI7 {
            get {
                return ((bool)(this["RIBC_YOBI7"]));
            }
            set {
                this["RIBC_YOBI7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI8 {
            get {
                return ((bool)(this["RIBC_YOBI8"]));
            }
            set {
                this["RIBC_YOBI8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_BIKO {
            get {
                return ((string)(this["SETSUBI_EXCEL_BIKO"]));
            }
            set {
                this["SETSUBI_EXCEL_BIKO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_DAI_ICHI_KAISO_NM {
            get {
                return ((string)(this["SETSUBI_EXCEL_DAI_ICHI_KAISO_NM"]));
            }
            set {
                this["SETSUBI_EXCEL_DAI_ICHI_KAISO_NM"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_KAMOKU {
            get {
                return ((string)(this["SETSUBI_EXCEL_KAMOKU"]));
            }
            set {
                this["SETSUBI_EXCEL_KAMOKU"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_KIKAKU {
            get {
                return ((string)(this["SETSUBI_EXCEL_KIKAKU"]));
            }
            set {
                this["SETSUBI_EXCEL_KIKAKU"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_KINGAKU {
            get {
                return ((string)(this["SETSUBI_EXCEL_KINGAKU"]));
            }
            set {
                this["SETSUBI_EXCEL_KINGAKU"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public int? SETSUBI_EXCEL_MEISAI_KAISHI_GYO {
            get {
                return ((int?)(this["SETSUBI_EXCEL_MEISAI_KAISHI_GYO"]));
            }
            set {
                this["SETSUBI_EXCEL_MEISAI_KAISHI_GYO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_MEISHO {
            get {
                return ((string)(this["SETSUBI_EXCEL_MEISHO"]));
            }
            set {
                this["SETSUBI_EXCEL_MEISHO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public global::SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE SETSUBI_EXCEL_SHOSU_SHORI_KBN {
            get {
                return ((global::SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE)(this["SETSUBI_EXCEL_SHOSU_SHORI_KBN"]));
            }
            set {
                this["SETSUBI_EXCEL_SHOSU_SHORI_KBN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_SURYO {
            get {
                return ((string)(this["SETSUBI_EXCEL_SURYO"]));
            }
            set {
                this["SETSUBI_EXCEL_SURYO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_TANI {
            get {
                return ((string)(this["SETSUBI_EXCEL_TANI"]));
            }
            set {
                this["SETSUBI_EXCEL_TANI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_TANKA {
            get {
                return ((string)(this["SETSUBI_EXCEL_TANKA"]));
            }
            set {
                this["SETSUBI_EXCEL_TANKA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_CHANGED {
            get {
                return ((bool)(this["SETSUBI_IFC_CHANGED"]));
            }
            set {
                this["SETSUBI_IFC_CHANGED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SETSUBI_IFC_DETAILED_STUDY_NO {
            get {
                return ((int)(this["SETSUBI_IFC_DETAILED_STUDY_NO"]));
            }
            set {
                this["SETSUBI_IFC_DETAILED_STUDY_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SETSUBI_IFC_MOJININSHIKI_NO {
            get {
                return ((int)(this["SETSUBI_IFC_MOJININSHIKI_NO"]));
            }
            set {
                this["SETSUBI_IFC_MOJININSHIKI_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_NET {
            get {
                return ((bool)(this["SETSUBI_IFC_NET"]));
            }
            set {
                this["SETSUBI_IFC_NET"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_TS {
            get {
                return ((bool)(this["SETSUBI_IFC_TS"]));
            }
            set {
                this["SETSUBI_IFC_TS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI1 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI1"]));
            }
            set {
                this["SETSUBI_IFC_YOBI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI2 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI2"]));
            }
            set {
                this["SETSUBI_IFC_YOBI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI3 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI3"]));
            }
            set {
                this["SETSUBI_IFC_YOBI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI4 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI4"]));
            }
            set {
                this["SETSUBI_IFC_YOBI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI5 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI5"]));
            }
            set {
                this["SETSUBI_IFC_YOBI5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI6 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI6"]));
            }
            set {
                this["SETSUBI_IFC_YOBI6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI7 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI7"]));
            }
            set {
                this["SETSUBI_IFC_YOBI7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI8 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI8"]));
            }
            set {
                this["SETSUBI_IFC_YOBI8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TEMPLATE_HYOJI_BASE {
            get {
                return ((string)(this["TEMPLATE_HYOJI_BASE"]));
            }
            set {
                this["TEMPLATE_HYOJI_BASE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TEMPLATE_ZAIRYO_HIKAKUHYO {
            get {
                return ((string)(this["TEMPLATE_ZAIRYO_HIKAKUHYO"]));
            }
            set {
                this["TEMPLATE_ZAIRYO_HIKAKUHYO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TmoutTime {
            get {
                return ((int)(this["TmoutTime"]));
            }
            set {
                this["TmoutTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UCHIWAKE_PRINT_AREA {
            get {
                return ((int)(this["UCHIWAKE_PRINT_AREA"]));
            }
            set {
                this["UCHIWAKE_PRINT_AREA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string USER_NAME {
            get {
                return ((string)(this["USER_NAME"]));
            }
            set {
                this["USER_NAME"] = value;
            }
        }
    }
}
