// Settings of the B and C screens (project/building list selection and sort, column layouts, outline headings);
// the first commit names no value for them, so each starts empty (False, 0, an empty string or no list).
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_LOAD_SET_SELECT_NO {
            get {
                return ((bool)(this["ENV_LOAD_SET_SELECT_NO"]));
            }
            set {
                this["ENV_LOAD_SET_SELECT_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TANI_RENDO {
            get {
                return ((bool)(this["TANI_RENDO"]));
            }
            set {
                this["TANI_RENDO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BIKO_RENDO {
            get {
                return ((bool)(this["BIKO_RENDO"]));
            }
            set {
                this["BIKO_RENDO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CLOUD_SERVER_FLG {
            get {
                return ((bool)(this["CLOUD_SERVER_FLG"]));
            }
            set {
                this["CLOUD_SERVER_FLG"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BUKEN_SORT_ISASC {
            get {
                return ((bool)(this["BUKEN_SORT_ISASC"]));
            }
            set {
                this["BUKEN_SORT_ISASC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PROJECT_SORT_ISASC {
            get {
                return ((bool)(this["PROJECT_SORT_ISASC"]));
            }
            set {
                this["PROJECT_SORT_ISASC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUKEN_NO_PJBK_LIST_LAST_SELECTED {
            get {
                return ((int)(this["BUKEN_NO_PJBK_LIST_LAST_SELECTED"]));
            }
            set {
                this["BUKEN_NO_PJBK_LIST_LAST_SELECTED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PROJECT_NO_PJBK_LIST_LAST_SELECTED {
            get {
                return ((int)(this["PROJECT_NO_PJBK_LIST_LAST_SELECTED"]));
            }
            set {
                this["PROJECT_NO_PJBK_LIST_LAST_SELECTED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FOLDER_NO_PJBK_LIST_LAST_SELECTED {
            get {
                return ((int)(this["FOLDER_NO_PJBK_LIST_LAST_SELECTED"]));
            }
            set {
                this["FOLDER_NO_PJBK_LIST_LAST_SELECTED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD {
            get {
                return ((int)(this["BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"]));
            }
            set {
                this["BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD {
            get {
                return ((int)(this["PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"]));
            }
            set {
                this["PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD {
            get {
                return ((int)(this["FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"]));
            }
            set {
                this["FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER {
            get {
                return ((int)(this["BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"]));
            }
            set {
                this["BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER {
            get {
                return ((int)(this["PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"]));
            }
            set {
                this["PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER {
            get {
                return ((int)(this["FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"]));
            }
            set {
                this["FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUKEN_SORT_COLUMN {
            get {
                return ((string)(this["BUKEN_SORT_COLUMN"]));
            }
            set {
                this["BUKEN_SORT_COLUMN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PROJECT_SORT_COLUMN {
            get {
                return ((string)(this["PROJECT_SORT_COLUMN"]));
            }
            set {
                this["PROJECT_SORT_COLUMN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string INFORMATION_PATH {
            get {
                return ((string)(this["INFORMATION_PATH"]));
            }
            set {
                this["INFORMATION_PATH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VE_SEARCH_WIDTH {
            get {
                return ((string)(this["VE_SEARCH_WIDTH"]));
            }
            set {
                this["VE_SEARCH_WIDTH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ASG_LAST_TEMPLATE_SHITEN {
            get {
                return ((string)(this["ASG_LAST_TEMPLATE_SHITEN"]));
            }
            set {
                this["ASG_LAST_TEMPLATE_SHITEN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_TEMPLATE_EXCEL {
            get {
                return ((string)(this["MODE2_TEMPLATE_EXCEL"]));
            }
            set {
                this["MODE2_TEMPLATE_EXCEL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_1 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_1"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_2 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_2"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_3 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_3"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_4 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_4"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_5 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_5"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_6 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_6"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_7 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_7"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_8 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_8"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_9 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_9"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_9"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST {
            get {
                return ((string)(this["MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST"]));
            }
            set {
                this["MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ENV_TANKA_SAIYO_SETTEI {
            get {
                return ((string)(this["ENV_TANKA_SAIYO_SETTEI"]));
            }
            set {
                this["ENV_TANKA_SAIYO_SETTEI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList PROJECT_BUKEN_SPREAD_COLUMN_NAME {
            get {
                return ((global::System.Collections.ArrayList)(this["PROJECT_BUKEN_SPREAD_COLUMN_NAME"]));
            }
            set {
                this["PROJECT_BUKEN_SPREAD_COLUMN_NAME"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList PROJECT_BUKEN_SPREAD_COLUMN_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["PROJECT_BUKEN_SPREAD_COLUMN_WIDTH"]));
            }
            set {
                this["PROJECT_BUKEN_SPREAD_COLUMN_WIDTH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME {
            get {
                return ((global::System.Collections.ArrayList)(this["PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME"]));
            }
            set {
                this["PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH"]));
            }
            set {
                this["PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME {
            get {
                return ((global::System.Collections.ArrayList)(this["GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME"]));
            }
            set {
                this["GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH"]));
            }
            set {
                this["GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList TAISHO_BUMON_LAST_SELECTED {
            get {
                return ((global::System.Collections.ArrayList)(this["TAISHO_BUMON_LAST_SELECTED"]));
            }
            set {
                this["TAISHO_BUMON_LAST_SELECTED"] = value;
            }
        }

    }
}
