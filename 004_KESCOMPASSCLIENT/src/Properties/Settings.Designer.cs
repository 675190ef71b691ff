namespace K_ESCOMPASS_CLIENT.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://{0}/")]
        public string BASE_ADDRESS {
            get {
                return ((string)(this["BASE_ADDRESS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size WIN_SIZE {
            get {
                return ((global::System.Drawing.Size)(this["WIN_SIZE"]));
            }
            set {
                this["WIN_SIZE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1073741824")]
        public int MAX_FILE_SIZE {
            get {
                return ((int)(this["MAX_FILE_SIZE"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("集計表.xlsx")]
        public string TEMPLATE_SHUKEIHYO {
            get {
                return ((string)(this["TEMPLATE_SHUKEIHYO"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Excel")]
        public string TEMPLATE_PATH {
            get {
                return ((string)(this["TEMPLATE_PATH"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("比較表.xlsx")]
        public string TEMPLATE_HIKAKUHYO {
            get {
                return ((string)(this["TEMPLATE_HIKAKUHYO"]));
            }
            set {
                this["TEMPLATE_HIKAKUHYO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("資材分類表.xlsx")]
        public string TEMPLATE_SHIZAIBUNRUI {
            get {
                return ((string)(this["TEMPLATE_SHIZAIBUNRUI"]));
            }
            set {
                this["TEMPLATE_SHIZAIBUNRUI"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("見積依頼.xlsx")]
        public string TEMPLATE_SHITAMITSUMORI {
            get {
                return ((string)(this["TEMPLATE_SHITAMITSUMORI"]));
            }
            set {
                this["TEMPLATE_SHITAMITSUMORI"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ENV_CAN_INP_WHEN_TANKA_IS_NULL {
            get {
                return ((bool)(this["ENV_CAN_INP_WHEN_TANKA_IS_NULL"]));
            }
            set {
                this["ENV_CAN_INP_WHEN_TANKA_IS_NULL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ENV_CAN_MOVE_WHEN_SINGLECLICKED {
            get {
                return ((bool)(this["ENV_CAN_MOVE_WHEN_SINGLECLICKED"]));
            }
            set {
                this["ENV_CAN_MOVE_WHEN_SINGLECLICKED"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_MOVE_ALL_TANKA_CELL {
            get {
                return ((bool)(this["ENV_MOVE_ALL_TANKA_CELL"]));
            }
            set {
                this["ENV_MOVE_ALL_TANKA_CELL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ENV_CAN_CHANGE_SHOSU_KETA {
            get {
                return ((bool)(this["ENV_CAN_CHANGE_SHOSU_KETA"]));
            }
            set {
                this["ENV_CAN_CHANGE_SHOSU_KETA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_COPY_TANI_AND_TANKA {
            get {
                return ((bool)(this["ENV_COPY_TANI_AND_TANKA"]));
            }
            set {
                this["ENV_COPY_TANI_AND_TANKA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_SAME_SOURCE_AND_TARGET {
            get {
                return ((bool)(this["ENV_SAME_SOURCE_AND_TARGET"]));
            }
            set {
                this["ENV_SAME_SOURCE_AND_TARGET"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ENV_EXCLUDE_INVALID_TANI {
            get {
                return ((bool)(this["ENV_EXCLUDE_INVALID_TANI"]));
            }
            set {
                this["ENV_EXCLUDE_INVALID_TANI"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ENV_TARGET_LOWER_LEVEL {
            get {
                return ((bool)(this["ENV_TARGET_LOWER_LEVEL"]));
            }
            set {
                this["ENV_TARGET_LOWER_LEVEL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ENV_IMP_KAISO_CODE_AT_BCS {
            get {
                return ((bool)(this["ENV_IMP_KAISO_CODE_AT_BCS"]));
            }
            set {
                this["ENV_IMP_KAISO_CODE_AT_BCS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ENV_EXP_KAISO_CODE_AT_BCS {
            get {
                return ((bool)(this["ENV_EXP_KAISO_CODE_AT_BCS"]));
            }
            set {
                this["ENV_EXP_KAISO_CODE_AT_BCS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfAnyType xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <anyType xsi:type=""xsd:int"">1</anyType>
  <anyType xsi:type=""xsd:int"">2</anyType>
  <anyType xsi:type=""xsd:int"">3</anyType>
  <anyType xsi:type=""xsd:int"">4</anyType>
  <anyType xsi:type=""xsd:int"">5</anyType>
  <anyType xsi:type=""xsd:int"">6</anyType>
  <anyType xsi:type=""xsd:int"">7</anyType>
  <anyType xsi:type=""xsd:int"">8</anyType>
  <anyType xsi:type=""xsd:int"">9</anyType>
  <anyType xsi:type=""xsd:int"">10</anyType>
</ArrayOfAnyType>")]
        public global::System.Collections.ArrayList ENV_SET_MUNEBETSU_COLOR {
            get {
                return ((global::System.Collections.ArrayList)(this["ENV_SET_MUNEBETSU_COLOR"]));
            }
            set {
                this["ENV_SET_MUNEBETSU_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ENV_SET_MUNEBETSU_DEFAULT_COLOR {
            get {
                return ((int)(this["ENV_SET_MUNEBETSU_DEFAULT_COLOR"]));
            }
            set {
                this["ENV_SET_MUNEBETSU_DEFAULT_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int ENV_SET_MUNEBETSU_SELECTED_COLOR {
            get {
                return ((int)(this["ENV_SET_MUNEBETSU_SELECTED_COLOR"]));
            }
            set {
                this["ENV_SET_MUNEBETSU_SELECTED_COLOR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4096")]
        public int ENCODE_DATA_BLOCK_SIZE {
            get {
                return ((int)(this["ENCODE_DATA_BLOCK_SIZE"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjOkiniiriSave OKINIIRI_ESCORT {
            get {
                return ((global::K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjOkiniiriSave)(this["OKINIIRI_ESCORT"]));
            }
            set {
                this["OKINIIRI_ESCORT"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjOkiniiriSave OKINIIRI_COMPASS {
            get {
                return ((global::K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjOkiniiriSave)(this["OKINIIRI_COMPASS"]));
            }
            set {
                this["OKINIIRI_COMPASS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("棟別.xlsx")]
        public string TEMPLATE_TOBETSU {
            get {
                return ((string)(this["TEMPLATE_TOBETSU"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int MITSUMORI_MAX_UNDO_REDO {
            get {
                return ((int)(this["MITSUMORI_MAX_UNDO_REDO"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_COMPASS_BUKEN_NO {
            get {
                return ((string)(this["MITSUMORI_LAST_COMPASS_BUKEN_NO"]));
            }
            set {
                this["MITSUMORI_LAST_COMPASS_BUKEN_NO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_COMPASS_CURSOR_KBN {
            get {
                return ((string)(this["MITSUMORI_LAST_COMPASS_CURSOR_KBN"]));
            }
            set {
                this["MITSUMORI_LAST_COMPASS_CURSOR_KBN"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_COMPASS_UCHIWAKE_NO {
            get {
                return ((string)(this["MITSUMORI_LAST_COMPASS_UCHIWAKE_NO"]));
            }
            set {
                this["MITSUMORI_LAST_COMPASS_UCHIWAKE_NO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORI_LAST_COMPASS_VIEW_TYPE {
            get {
                return ((int)(this["MITSUMORI_LAST_COMPASS_VIEW_TYPE"]));
            }
            set {
                this["MITSUMORI_LAST_COMPASS_VIEW_TYPE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_ESCORT_BUKEN_NO {
            get {
                return ((string)(this["MITSUMORI_LAST_ESCORT_BUKEN_NO"]));
            }
            set {
                this["MITSUMORI_LAST_ESCORT_BUKEN_NO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_ESCORT_CURSOR_KBN {
            get {
                return ((string)(this["MITSUMORI_LAST_ESCORT_CURSOR_KBN"]));
            }
            set {
                this["MITSUMORI_LAST_ESCORT_CURSOR_KBN"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_ESCORT_UCHIWAKE_NO {
            get {
                return ((string)(this["MITSUMORI_LAST_ESCORT_UCHIWAKE_NO"]));
            }
            set {
                this["MITSUMORI_LAST_ESCORT_UCHIWAKE_NO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORI_LAST_ESCORT_VIEW_TYPE {
            get {
                return ((int)(this["MITSUMORI_LAST_ESCORT_VIEW_TYPE"]));
            }
            set {
                this["MITSUMORI_LAST_ESCORT_VIEW_TYPE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string MITSUMORI_LAST_UNDER_MOTOTEI_KBN {
            get {
                return ((string)(this["MITSUMORI_LAST_UNDER_MOTOTEI_KBN"]));
            }
            set {
                this["MITSUMORI_LAST_UNDER_MOTOTEI_KBN"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string MITSUMORI_LAST_UPPER_MOTOTEI_KBN {
            get {
                return ((string)(this["MITSUMORI_LAST_UPPER_MOTOTEI_KBN"]));
            }
            set {
                this["MITSUMORI_LAST_UPPER_MOTOTEI_KBN"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_ESCORT_UCHIWAKE_PATTERN_NO {
            get {
                return ((string)(this["MITSUMORI_LAST_ESCORT_UCHIWAKE_PATTERN_NO"]));
            }
            set {
                this["MITSUMORI_LAST_ESCORT_UCHIWAKE_PATTERN_NO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_ESCORT_MEISAI_PATTERN_NO {
            get {
                return ((string)(this["MITSUMORI_LAST_ESCORT_MEISAI_PATTERN_NO"]));
            }
            set {
                this["MITSUMORI_LAST_ESCORT_MEISAI_PATTERN_NO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_COMPASS_UCHIWAKE_PATTERN_NO {
            get {
                return ((string)(this["MITSUMORI_LAST_COMPASS_UCHIWAKE_PATTERN_NO"]));
            }
            set {
                this["MITSUMORI_LAST_COMPASS_UCHIWAKE_PATTERN_NO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MITSUMORI_LAST_COMPASS_MEISAI_PATTERN_NO {
            get {
                return ((string)(this["MITSUMORI_LAST_COMPASS_MEISAI_PATTERN_NO"]));
            }
            set {
                this["MITSUMORI_LAST_COMPASS_MEISAI_PATTERN_NO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("見積書印刷.xlsx")]
        public string TEMPLATE_MITSUMORISHO { 
            get {
                return ((string)(this["TEMPLATE_MITSUMORISHO"]));
            }
            set {
                this["TEMPLATE_MITSUMORISHO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Office2013SkyBlue")]
        public string THEME_ID {
            get {
                return ((string)(this["THEME_ID"]));
            }
            set {
                this["THEME_ID"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Office2010.Blue.xam" +
            "l")]
        public string SPREAD_DESIGN {
            get {
                return ((string)(this["SPREAD_DESIGN"]));
            }
            set {
                this["SPREAD_DESIGN"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RIBC.xlsx")]
        public string TEMPLATE_RIBC {
            get {
                return ((string)(this["TEMPLATE_RIBC"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LOCK_BUI {
            get {
                return ((bool)(this["LOCK_BUI"]));
            }
            set {
                this["LOCK_BUI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LOCK_MEISHO {
            get {
                return ((bool)(this["LOCK_MEISHO"]));
            }
            set {
                this["LOCK_MEISHO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LOCK_TEKIYO {
            get {
                return ((bool)(this["LOCK_TEKIYO"]));
            }
            set {
                this["LOCK_TEKIYO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LOCK_SURYO {
            get {
                return ((bool)(this["LOCK_SURYO"]));
            }
            set {
                this["LOCK_SURYO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LOCK_TANI {
            get {
                return ((bool)(this["LOCK_TANI"]));
            }
            set {
                this["LOCK_TANI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LOCK_TANKA {
            get {
                return ((bool)(this["LOCK_TANKA"]));
            }
            set {
                this["LOCK_TANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LOCK_KINGAKU {
            get {
                return ((bool)(this["LOCK_KINGAKU"]));
            }
            set {
                this["LOCK_KINGAKU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LOCK_REMARKS {
            get {
                return ((bool)(this["LOCK_REMARKS"]));
            }
            set {
                this["LOCK_REMARKS"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.ArrayList ESCORT_SPREAD_COLUMN {
            get {
                return ((global::System.Collections.ArrayList)(this["ESCORT_SPREAD_COLUMN"]));
            }
            set {
                this["ESCORT_SPREAD_COLUMN"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.ArrayList ESCORT_SPREAD_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["ESCORT_SPREAD_WIDTH"]));
            }
            set {
                this["ESCORT_SPREAD_WIDTH"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LOCALE {
            get {
                return ((string)(this["LOCALE"]));
            }
            set {
                this["LOCALE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("見積比較.xlsx")]
        public string TEMPLATE_MITSUMORI_GYOSHA_HIKAKUHYO { 
            get {
                return ((string)(this["TEMPLATE_MITSUMORI_GYOSHA_HIKAKUHYO"]));
            }
            set {
                this["TEMPLATE_MITSUMORI_GYOSHA_HIKAKUHYO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool STAND_ALONE_FLG {
            get {
                return ((bool)(this["STAND_ALONE_FLG"]));
            }
            set {
                this["STAND_ALONE_FLG"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SERVER_NAME {
            get {
                return ((string)(this["SERVER_NAME"]));
            }
            set {
                this["SERVER_NAME"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost:53200")]
        public string STAND_ALONE_HOST {
            get {
                return ((string)(this["STAND_ALONE_HOST"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("admin")]
        public string LOGIN_USER_ID {
            get {
                return ((string)(this["LOGIN_USER_ID"]));
            }
            set {
                this["LOGIN_USER_ID"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int MEISAI_COLOR {
            get {
                return ((int)(this["MEISAI_COLOR"]));
            }
            set {
                this["MEISAI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1447447")]
        public int UNENABLE_COLOR {
            get {
                return ((int)(this["UNENABLE_COLOR"]));
            }
            set {
                this["UNENABLE_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-9840385")]
        public int KOHI_COLOR {
            get {
                return ((int)(this["KOHI_COLOR"]));
            }
            set {
                this["KOHI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-9840385")]
        public int TSUGITE_COLOR {
            get {
                return ((int)(this["TSUGITE_COLOR"]));
            }
            set {
                this["TSUGITE_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-9840385")]
        public int ISHIKI_COLOR {
            get {
                return ((int)(this["ISHIKI_COLOR"]));
            }
            set {
                this["ISHIKI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-9840385")]
        public int KEIHI_COLOR {
            get {
                return ((int)(this["KEIHI_COLOR"]));
            }
            set {
                this["KEIHI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-4144960")]
        public int HAIJO_COLOR {
            get {
                return ((int)(this["HAIJO_COLOR"]));
            }
            set {
                this["HAIJO_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-4210689")]
        public int COMMENT_COLOR {
            get {
                return ((int)(this["COMMENT_COLOR"]));
            }
            set {
                this["COMMENT_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-4194369")]
        public int SHOKEI_COLOR {
            get {
                return ((int)(this["SHOKEI_COLOR"]));
            }
            set {
                this["SHOKEI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-16385")]
        public int CHUKEI_COLOR {
            get {
                return ((int)(this["CHUKEI_COLOR"]));
            }
            set {
                this["CHUKEI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-8257")]
        public int DAIKEI_COLOR {
            get {
                return ((int)(this["DAIKEI_COLOR"]));
            }
            set {
                this["DAIKEI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-2113537")]
        public int SANKOUKEI_COLOR {
            get {
                return ((int)(this["SANKOUKEI_COLOR"]));
            }
            set {
                this["SANKOUKEI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-4194337")]
        public int SHOHIZEI_COLOR {
            get {
                return ((int)(this["SHOHIZEI_COLOR"]));
            }
            set {
                this["SHOHIZEI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-10753")]
        public int SAIYASUNE_COLOR {
            get {
                return ((int)(this["SAIYASUNE_COLOR"]));
            }
            set {
                this["SAIYASUNE_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-32640")]
        public int KANKEIGIRI_COLOR {
            get {
                return ((int)(this["KANKEIGIRI_COLOR"]));
            }
            set {
                this["KANKEIGIRI_COLOR"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string USER_IDENTIFICATION_ID {
            get {
                return ((string)(this["USER_IDENTIFICATION_ID"]));
            }
            set {
                this["USER_IDENTIFICATION_ID"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KOKYAKU_ID {
            get {
                return ((string)(this["KOKYAKU_ID"]));
            }
            set {
                this["KOKYAKU_ID"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KBL_CLIENT_ID {
            get {
                return ((string)(this["KBL_CLIENT_ID"]));
            }
            set {
                this["KBL_CLIENT_ID"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KBL_PASSWORD {
            get {
                return ((string)(this["KBL_PASSWORD"]));
            }
            set {
                this["KBL_PASSWORD"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PROXY_DOMAIN {
            get {
                return ((string)(this["PROXY_DOMAIN"]));
            }
            set {
                this["PROXY_DOMAIN"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PROXY_USER {
            get {
                return ((string)(this["PROXY_USER"]));
            }
            set {
                this["PROXY_USER"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PROXY_PASSWORD {
            get {
                return ((string)(this["PROXY_PASSWORD"]));
            }
            set {
                this["PROXY_PASSWORD"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KBL_KOKYAKU_ID {
            get {
                return ((string)(this["KBL_KOKYAKU_ID"]));
            }
            set {
                this["KBL_KOKYAKU_ID"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KBL_LOGIN_ID {
            get {
                return ((string)(this["KBL_LOGIN_ID"]));
            }
            set {
                this["KBL_LOGIN_ID"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE1_COMMENT {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE1_COMMENT"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_COMMENT"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_KOHISHUBETSU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_KOHISHUBETSU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_KOHISHUBETSU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_BUGAKARI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_BUGAKARI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_BUGAKARI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_MEISHO {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_MEISHO"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_MEISHO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_KIKAKU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_KIKAKU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_KIKAKU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_TEIKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_TEIKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_TEIKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_KIJUNTANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_KIJUNTANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_KIJUNTANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_TANI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_TANI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_TANI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_TANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_TANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_TANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_KOHISHUBETSU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_KOHISHUBETSU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_KOHISHUBETSU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_BUGAKARI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_BUGAKARI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_BUGAKARI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_MEISHO_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_MEISHO_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_MEISHO_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_KIKAKU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_KIKAKU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_KIKAKU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_TEIKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_TEIKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_TEIKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_KIJUNTANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_KIJUNTANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_KIJUNTANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_TANI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_TANI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_TANI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE1_TANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE1_TANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_TANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE2_COMMENT {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE2_COMMENT"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_COMMENT"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_KOHISHUBETSU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_KOHISHUBETSU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_KOHISHUBETSU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_BUGAKARI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_BUGAKARI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_BUGAKARI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_MEISHO {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_MEISHO"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_MEISHO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_KIKAKU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_KIKAKU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_KIKAKU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_TEIKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_TEIKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_TEIKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_KIJUNTANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_KIJUNTANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_KIJUNTANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_TANI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_TANI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_TANI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_TANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_TANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_TANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_KOHISHUBETSU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_KOHISHUBETSU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_KOHISHUBETSU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_BUGAKARI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_BUGAKARI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_BUGAKARI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_MEISHO_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_MEISHO_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_MEISHO_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_KIKAKU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_KIKAKU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_KIKAKU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_TEIKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_TEIKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_TEIKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_KIJUNTANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_KIJUNTANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_KIJUNTANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_TANI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_TANI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_TANI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE2_TANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE2_TANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_TANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE3_COMMENT {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE3_COMMENT"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_COMMENT"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_KOHISHUBETSU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_KOHISHUBETSU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_KOHISHUBETSU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_BUGAKARI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_BUGAKARI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_BUGAKARI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_MEISHO {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_MEISHO"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_MEISHO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_KIKAKU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_KIKAKU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_KIKAKU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_TEIKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_TEIKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_TEIKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_KIJUNTANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_KIJUNTANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_KIJUNTANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_TANI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_TANI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_TANI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_TANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_TANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_TANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_KOHISHUBETSU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_KOHISHUBETSU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_KOHISHUBETSU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_BUGAKARI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_BUGAKARI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_BUGAKARI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_MEISHO_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_MEISHO_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_MEISHO_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_KIKAKU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_KIKAKU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_KIKAKU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_TEIKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_TEIKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_TEIKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_KIJUNTANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_KIJUNTANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_KIJUNTANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_TANI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_TANI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_TANI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE3_TANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE3_TANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_TANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE4_COMMENT {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE4_COMMENT"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_COMMENT"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_KOHISHUBETSU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_KOHISHUBETSU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_KOHISHUBETSU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_BUGAKARI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_BUGAKARI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_BUGAKARI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_MEISHO {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_MEISHO"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_MEISHO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_KIKAKU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_KIKAKU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_KIKAKU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_TEIKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_TEIKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_TEIKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_KIJUNTANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_KIJUNTANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_KIJUNTANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_TANI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_TANI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_TANI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_TANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_TANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_TANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_KOHISHUBETSU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_KOHISHUBETSU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_KOHISHUBETSU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_BUGAKARI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_BUGAKARI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_BUGAKARI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_MEISHO_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_MEISHO_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_MEISHO_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_KIKAKU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_KIKAKU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_KIKAKU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_TEIKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_TEIKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_TEIKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_KIJUNTANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_KIJUNTANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_KIJUNTANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_TANI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_TANI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_TANI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE4_TANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE4_TANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_TANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE5_COMMENT {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE5_COMMENT"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_COMMENT"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_KOHISHUBETSU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_KOHISHUBETSU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_KOHISHUBETSU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_BUGAKARI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_BUGAKARI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_BUGAKARI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_MEISHO {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_MEISHO"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_MEISHO"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_KIKAKU {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_KIKAKU"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_KIKAKU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_TEIKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_TEIKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_TEIKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_KIJUNTANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_KIJUNTANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_KIJUNTANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_TANI {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_TANI"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_TANI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_TANKA {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_TANKA"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_TANKA"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_KOHISHUBETSU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_KOHISHUBETSU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_KOHISHUBETSU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_BUGAKARI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_BUGAKARI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_BUGAKARI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_MEISHO_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_MEISHO_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_MEISHO_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_KIKAKU_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_KIKAKU_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_KIKAKU_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_TEIKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_TEIKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_TEIKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_KIJUNTANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_KIJUNTANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_KIJUNTANKA_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_TANI_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_TANI_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_TANI_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE_ONOFF"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE5_TANKA_ONOFF {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE5_TANKA_ONOFF"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_TANKA_ONOFF"] = value;
            }
        }
    }
}
