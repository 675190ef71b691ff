// Settings of the E and F screens (material select, ishiki, simulation, learning master, general search, the estimate
// hide flags the estimate screen also reads); the first commit
// names no value for them, so each starts empty (False, 0, an empty string or no list).
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BUZAI_KENSAKU_FLG {
            get {
                return ((bool)(this["BUZAI_KENSAKU_FLG"]));
            }
            set {
                this["BUZAI_KENSAKU_FLG"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_BUGAKARI_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_BUGAKARI_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_BUGAKARI_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_BUGAKARI_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_BUGAKARI_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_BUGAKARI_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_BUZAI_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_BUZAI_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_BUZAI_NM_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_BUZAI_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_BUZAI_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_BUZAI_NM_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_HYOJUN_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_HYOJUN_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_HYOJUN_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_HYOJUN_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_HYOJUN_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_HYOJUN_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_ICHIRAN_HYOJI_MODE {
            get {
                return ((int)(this["BUZAI_SELECT_ICHIRAN_HYOJI_MODE"]));
            }
            set {
                this["BUZAI_SELECT_ICHIRAN_HYOJI_MODE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_KIJUN_TANKA_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_KIJUN_TANKA_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_KIJUN_TANKA_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_KIJUN_TANKA_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_KIJUN_TANKA_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_KIJUN_TANKA_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_KIKAKU_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_KIKAKU_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_KIKAKU_NM_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_KIKAKU_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_KIKAKU_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_KIKAKU_NM_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_KOHI_NM_CODE_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_KOHI_NM_CODE_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_KOHI_NM_CODE_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_KOHI_NM_CODE_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_KOHI_NM_CODE_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_KOHI_NM_CODE_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_MAKER_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_MAKER_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_MAKER_NM_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_MAKER_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_MAKER_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_MAKER_NM_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_MEISAI_COMMENT_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_MEISAI_COMMENT_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_MEISAI_COMMENT_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_MEISAI_COMMENT_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_MEISAI_COMMENT_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_MEISAI_COMMENT_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_NM_BUNRUI_CD_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_NM_BUNRUI_CD_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_BUNRUI_CD_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_NM_BUNRUI_CD_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_NM_BUNRUI_CD_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_BUNRUI_CD_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_NM_BUNRUI_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_NM_BUNRUI_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_BUNRUI_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_NM_BUNRUI_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_NM_BUNRUI_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_BUNRUI_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_NM_CODE_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_NM_CODE_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_CODE_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_NM_CODE_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_NM_CODE_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_CODE_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_SONOTA_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_SONOTA_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_SONOTA_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_SONOTA_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_SONOTA_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_SONOTA_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TANI_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TANI_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TANI_NM_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TANI_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TANI_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TANI_NM_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TANKA_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TANKA_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TANKA_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TANKA_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TANKA_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TANKA_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEIKAKE_CODE_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEIKAKE_CODE_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKAKE_CODE_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TEIKAKE_CODE_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEIKAKE_CODE_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKAKE_CODE_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEIKAKE_RT_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEIKAKE_RT_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKAKE_RT_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TEIKAKE_RT_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEIKAKE_RT_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKAKE_RT_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEIKA_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEIKA_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKA_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TEIKA_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEIKA_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKA_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEIKA_RT_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEIKA_RT_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKA_RT_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TEIKA_RT_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEIKA_RT_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKA_RT_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEKIYO_CODE_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEKIYO_CODE_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEKIYO_CODE_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TEKIYO_CODE_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEKIYO_CODE_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEKIYO_CODE_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TYOTATSU_BUNRUI_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TYOTATSU_BUNRUI_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TYOTATSU_BUNRUI_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_TYOTATSU_BUNRUI_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TYOTATSU_BUNRUI_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TYOTATSU_BUNRUI_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_UWAGAKI_KBN_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_UWAGAKI_KBN_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_UWAGAKI_KBN_COL_PERM_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_UWAGAKI_KBN_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_UWAGAKI_KBN_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_UWAGAKI_KBN_COL_WIDTH_59"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_WINDOW_HEIGHT {
            get {
                return ((double)(this["BUZAI_SELECT_WINDOW_HEIGHT"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_HEIGHT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_WINDOW_LEFT {
            get {
                return ((double)(this["BUZAI_SELECT_WINDOW_LEFT"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_LEFT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BUZAI_SELECT_WINDOW_MAXIMIZED {
            get {
                return ((bool)(this["BUZAI_SELECT_WINDOW_MAXIMIZED"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_MAXIMIZED"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_WINDOW_TOP {
            get {
                return ((double)(this["BUZAI_SELECT_WINDOW_TOP"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_TOP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_WINDOW_WIDTH {
            get {
                return ((double)(this["BUZAI_SELECT_WINDOW_WIDTH"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_WIDTH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HANYO_KENSAKU_MODE {
            get {
                return ((int)(this["HANYO_KENSAKU_MODE"]));
            }
            set {
                this["HANYO_KENSAKU_MODE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_DELETE_ZERO {
            get {
                return ((bool)(this["ISK_DELETE_ZERO"]));
            }
            set {
                this["ISK_DELETE_ZERO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ISK_ISHIKI_DEL_SETTING {
            get {
                return ((int)(this["ISK_ISHIKI_DEL_SETTING"]));
            }
            set {
                this["ISK_ISHIKI_DEL_SETTING"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_KOHI_RT_SETTING {
            get {
                return ((bool)(this["ISK_KOHI_RT_SETTING"]));
            }
            set {
                this["ISK_KOHI_RT_SETTING"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_PATTERN_SETTING {
            get {
                return ((bool)(this["ISK_PATTERN_SETTING"]));
            }
            set {
                this["ISK_PATTERN_SETTING"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_ROMU_TANKA_RT_FLG {
            get {
                return ((bool)(this["ISK_ROMU_TANKA_RT_FLG"]));
            }
            set {
                this["ISK_ROMU_TANKA_RT_FLG"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ISK_ROMU_TANKA_TN_KBN {
            get {
                return ((int)(this["ISK_ROMU_TANKA_TN_KBN"]));
            }
            set {
                this["ISK_ROMU_TANKA_TN_KBN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_RT_SETTING {
            get {
                return ((bool)(this["ISK_RT_SETTING"]));
            }
            set {
                this["ISK_RT_SETTING"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_1 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_1"]));
            }
            set {
                this["ISK_SORT_COLUMN_1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_2 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_2"]));
            }
            set {
                this["ISK_SORT_COLUMN_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_3 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_3"]));
            }
            set {
                this["ISK_SORT_COLUMN_3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_4 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_4"]));
            }
            set {
                this["ISK_SORT_COLUMN_4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_5 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_5"]));
            }
            set {
                this["ISK_SORT_COLUMN_5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_1 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_1"]));
            }
            set {
                this["ISK_SORT_TYPE_1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_2 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_2"]));
            }
            set {
                this["ISK_SORT_TYPE_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_3 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_3"]));
            }
            set {
                this["ISK_SORT_TYPE_3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_4 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_4"]));
            }
            set {
                this["ISK_SORT_TYPE_4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_5 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_5"]));
            }
            set {
                this["ISK_SORT_TYPE_5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_TAISHO_ALREADY {
            get {
                return ((bool)(this["ISK_TAISHO_ALREADY"]));
            }
            set {
                this["ISK_TAISHO_ALREADY"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList ISK_TAISHO_KASHO {
            get {
                return ((global::System.Collections.ArrayList)(this["ISK_TAISHO_KASHO"]));
            }
            set {
                this["ISK_TAISHO_KASHO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ISK_TSUGITE_DEL_SETTING {
            get {
                return ((int)(this["ISK_TSUGITE_DEL_SETTING"]));
            }
            set {
                this["ISK_TSUGITE_DEL_SETTING"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_TSUGITE_RT_SETTING {
            get {
                return ((bool)(this["ISK_TSUGITE_RT_SETTING"]));
            }
            set {
                this["ISK_TSUGITE_RT_SETTING"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_SIM_KAKE_RT_COLOR {
            get {
                return ((int)(this["LAST_SIM_KAKE_RT_COLOR"]));
            }
            set {
                this["LAST_SIM_KAKE_RT_COLOR"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_SIM_TEISHUTU_NM_COLOR {
            get {
                return ((int)(this["LAST_SIM_TEISHUTU_NM_COLOR"]));
            }
            set {
                this["LAST_SIM_TEISHUTU_NM_COLOR"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_TOROKUSAKI_KAISHA_NO {
            get {
                return ((int)(this["LAST_TOROKUSAKI_KAISHA_NO"]));
            }
            set {
                this["LAST_TOROKUSAKI_KAISHA_NO"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN {
            get {
                return ((int)(this["LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN"]));
            }
            set {
                this["LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMN_KAISO_KEY_1 {
            get {
                return ((string)(this["SMN_KAISO_KEY_1"]));
            }
            set {
                this["SMN_KAISO_KEY_1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMN_KAISO_KEY_2 {
            get {
                return ((string)(this["SMN_KAISO_KEY_2"]));
            }
            set {
                this["SMN_KAISO_KEY_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMN_SHUKEI_KEY_1 {
            get {
                return ((string)(this["SMN_SHUKEI_KEY_1"]));
            }
            set {
                this["SMN_SHUKEI_KEY_1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMN_SHUKEI_KEY_2 {
            get {
                return ((string)(this["SMN_SHUKEI_KEY_2"]));
            }
            set {
                this["SMN_SHUKEI_KEY_2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool YOTO_SEKO_FLG {
            get {
                return ((bool)(this["YOTO_SEKO_FLG"]));
            }
            set {
                this["YOTO_SEKO_FLG"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double YOTO_SEKO_WIDTH {
            get {
                return ((double)(this["YOTO_SEKO_WIDTH"]));
            }
            set {
                this["YOTO_SEKO_WIDTH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_MOTOZUMORI {
            get {
                return ((bool)(this["HIDE_FLG_MOTOZUMORI"]));
            }
            set {
                this["HIDE_FLG_MOTOZUMORI"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_TEISHUTSU {
            get {
                return ((bool)(this["HIDE_FLG_TEISHUTSU"]));
            }
            set {
                this["HIDE_FLG_TEISHUTSU"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI1 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI1"]));
            }
            set {
                this["HIDE_FLG_YOBI1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI2 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI2"]));
            }
            set {
                this["HIDE_FLG_YOBI2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI3 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI3"]));
            }
            set {
                this["HIDE_FLG_YOBI3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI4 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI4"]));
            }
            set {
                this["HIDE_FLG_YOBI4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI5 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI5"]));
            }
            set {
                this["HIDE_FLG_YOBI5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI6 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI6"]));
            }
            set {
                this["HIDE_FLG_YOBI6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI7 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI7"]));
            }
            set {
                this["HIDE_FLG_YOBI7"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI8 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI8"]));
            }
            set {
                this["HIDE_FLG_YOBI8"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_GAIBU {
            get {
                return ((bool)(this["HIDE_FLG_GAIBU"]));
            }
            set {
                this["HIDE_FLG_GAIBU"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_BACKSPACE_MOVE_PREV {
            get {
                return ((bool)(this["ENV_BACKSPACE_MOVE_PREV"]));
            }
            set {
                this["ENV_BACKSPACE_MOVE_PREV"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ISHIKI_NASHI_COLOR {
            get {
                return ((int)(this["ISHIKI_NASHI_COLOR"]));
            }
            set {
                this["ISHIKI_NASHI_COLOR"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KAKE_RT_GAIBU_NET {
            get {
                return ((int)(this["KAKE_RT_GAIBU_NET"]));
            }
            set {
                this["KAKE_RT_GAIBU_NET"] = value;
            }
        }
    }
}
