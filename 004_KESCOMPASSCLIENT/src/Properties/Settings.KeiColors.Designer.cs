namespace K_ESCOMPASS_CLIENT.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_7_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_7_COLOR"]));
            }
            set {
                this["DAIDAIKEI_7_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_8_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_8_COLOR"]));
            }
            set {
                this["DAIDAIKEI_8_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_9_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_9_COLOR"]));
            }
            set {
                this["DAIDAIKEI_9_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_0_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_0_COLOR"]));
            }
            set {
                this["DAIDAIKEI_0_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_1_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_1_COLOR"]));
            }
            set {
                this["DAIDAIKEI_1_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_2_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_2_COLOR"]));
            }
            set {
                this["DAIDAIKEI_2_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_3_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_3_COLOR"]));
            }
            set {
                this["DAIDAIKEI_3_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_4_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_4_COLOR"]));
            }
            set {
                this["DAIDAIKEI_4_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-4194369")]
        public int SELVEDEX_SHOKEI_COLOR {
            get {
                return ((int)(this["SELVEDEX_SHOKEI_COLOR"]));
            }
            set {
                this["SELVEDEX_SHOKEI_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16385")]
        public int SELVEDEX_CHUKEI_COLOR {
            get {
                return ((int)(this["SELVEDEX_CHUKEI_COLOR"]));
            }
            set {
                this["SELVEDEX_CHUKEI_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-8257")]
        public int SELVEDEX_DAIKEI_COLOR {
            get {
                return ((int)(this["SELVEDEX_DAIKEI_COLOR"]));
            }
            set {
                this["SELVEDEX_DAIKEI_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MITSUMORI_LAST_COMPASS_KYOURYOKU_GYOUSHA_VIEW {
            get {
                return ((bool)(this["MITSUMORI_LAST_COMPASS_KYOURYOKU_GYOUSHA_VIEW"]));
            }
            set {
                this["MITSUMORI_LAST_COMPASS_KYOURYOKU_GYOUSHA_VIEW"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("見積比較_顧客A.xlsx")]
        public string TEMPLATE_MITSUMORI_GYOSHA_HIKAKUHYO_RALVEREL {
            get {
                return ((string)(this["TEMPLATE_MITSUMORI_GYOSHA_HIKAKUHYO_RALVEREL"]));
            }
            set {
                this["TEMPLATE_MITSUMORI_GYOSHA_HIKAKUHYO_RALVEREL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_CD_OUTPUT {
            get {
                return ((bool)(this["BCS_CD_OUTPUT"]));
            }
            set {
                this["BCS_CD_OUTPUT"] = value;
            }
        }
    }
}
