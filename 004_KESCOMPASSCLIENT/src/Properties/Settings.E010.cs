// Settings of the estimate screens (E010); the first commit names no value for them, so each starts
// empty (False, 0, an empty string or no list), but the unit/remark link notice, which shows until the user turns it off.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ALIGN_KINGAKU {
            get {
                return ((bool)(this["ALIGN_KINGAKU"]));
            }
            set {
                this["ALIGN_KINGAKU"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_INSERT_MODE {
            get {
                return ((int)(this["BUZAI_INSERT_MODE"]));
            }
            set {
                this["BUZAI_INSERT_MODE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE1_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE1_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_NAME_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE2_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE2_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_NAME_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE3_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE3_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_NAME_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE4_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE4_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_NAME_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE5_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE5_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_NAME_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UWAGAKI_MODE {
            get {
                return ((int)(this["BUZAI_UWAGAKI_MODE"]));
            }
            set {
                this["BUZAI_UWAGAKI_MODE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList DEF_SHITA_SPREAD_COLUMN {
            get {
                return ((global::System.Collections.ArrayList)(this["DEF_SHITA_SPREAD_COLUMN"]));
            }
            set {
                this["DEF_SHITA_SPREAD_COLUMN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList DEF_SHITA_SPREAD_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["DEF_SHITA_SPREAD_WIDTH"]));
            }
            set {
                this["DEF_SHITA_SPREAD_WIDTH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HASU_CHOSEI_DISPLAY {
            get {
                return ((bool)(this["HASU_CHOSEI_DISPLAY"]));
            }
            set {
                this["HASU_CHOSEI_DISPLAY"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ICHIRAN_MEISAI_NARABEKAE_ON {
            get {
                return ((bool)(this["ICHIRAN_MEISAI_NARABEKAE_ON"]));
            }
            set {
                this["ICHIRAN_MEISAI_NARABEKAE_ON"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_1 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_1"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_2 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_2"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_3 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_3"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_4 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_4"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_5 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_5"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_1 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_1"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_2 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_2"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_3 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_3"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_4 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_4"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_5 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_5"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KAIPAGE_LINE {
            get {
                return ((bool)(this["KAIPAGE_LINE"]));
            }
            set {
                this["KAIPAGE_LINE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HEADER_KBN_1 {
            get {
                return ((int)(this["LAST_HEADER_KBN_1"]));
            }
            set {
                this["LAST_HEADER_KBN_1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HEADER_KBN_2 {
            get {
                return ((int)(this["LAST_HEADER_KBN_2"]));
            }
            set {
                this["LAST_HEADER_KBN_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HUSEN1_COLOR {
            get {
                return ((int)(this["LAST_HUSEN1_COLOR"]));
            }
            set {
                this["LAST_HUSEN1_COLOR"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HUSEN2_COLOR {
            get {
                return ((int)(this["LAST_HUSEN2_COLOR"]));
            }
            set {
                this["LAST_HUSEN2_COLOR"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HUSEN3_COLOR {
            get {
                return ((int)(this["LAST_HUSEN3_COLOR"]));
            }
            set {
                this["LAST_HUSEN3_COLOR"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORI_HEADER_EXPAND {
            get {
                return ((bool)(this["MITSUMORI_HEADER_EXPAND"]));
            }
            set {
                this["MITSUMORI_HEADER_EXPAND"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORI_RIBBON_MINIMIZE {
            get {
                return ((bool)(this["MITSUMORI_RIBBON_MINIMIZE"]));
            }
            set {
                this["MITSUMORI_RIBBON_MINIMIZE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double MODE1_DEF_SIZE_COMMENT {
            get {
                return ((double)(this["MODE1_DEF_SIZE_COMMENT"]));
            }
            set {
                this["MODE1_DEF_SIZE_COMMENT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double MODE2_DEF_SIZE_COMMENT {
            get {
                return ((double)(this["MODE2_DEF_SIZE_COMMENT"]));
            }
            set {
                this["MODE2_DEF_SIZE_COMMENT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double MODE2_DEF_SIZE_COMMENT_2 {
            get {
                return ((double)(this["MODE2_DEF_SIZE_COMMENT_2"]));
            }
            set {
                this["MODE2_DEF_SIZE_COMMENT_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MyThumbnail {
            get {
                return ((string)(this["MyThumbnail"]));
            }
            set {
                this["MyThumbnail"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList SHITA_SPREAD_COLUMN {
            get {
                return ((global::System.Collections.ArrayList)(this["SHITA_SPREAD_COLUMN"]));
            }
            set {
                this["SHITA_SPREAD_COLUMN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList SHITA_SPREAD_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["SHITA_SPREAD_WIDTH"]));
            }
            set {
                this["SHITA_SPREAD_WIDTH"] = value;
            }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_UCHIWAKE_TREE_BESHI_OYA {
            get {
                return ((bool)(this["ENV_UCHIWAKE_TREE_BESHI_OYA"]));
            }
            set {
                this["ENV_UCHIWAKE_TREE_BESHI_OYA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI {
            get {
                return ((bool)(this["ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI"]));
            }
            set {
                this["ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO {
            get {
                return ((bool)(this["ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO"]));
            }
            set {
                this["ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SHOW_MESSAGE_TANI_BIKO_RENDO {
            get {
                return ((bool)(this["SHOW_MESSAGE_TANI_BIKO_RENDO"]));
            }
            set {
                this["SHOW_MESSAGE_TANI_BIKO_RENDO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_MOVE_TRUSH_BUKEN_DATA {
            get {
                return ((bool)(this["ENV_MOVE_TRUSH_BUKEN_DATA"]));
            }
            set {
                this["ENV_MOVE_TRUSH_BUKEN_DATA"] = value;
            }
        }
    }
}
