namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   ローカライズされたリソース文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal partial class Display {

        /// <summary>
        ///   TXT_TOKUTEI_JU_SHISU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOKUTEI_JU_SHISU {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_JU_SHISU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOKUTEI_KIGO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOKUTEI_KIGO {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_KIGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOKUTEI_MEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOKUTEI_MEI {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_MEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOKUTEI_SHU_MEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOKUTEI_SHU_MEI {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_SHU_MEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOKUTEI_SYU_SHISU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOKUTEI_SYU_SHISU {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_SYU_SHISU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOKUTEI_YOTO_FUKU1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOKUTEI_YOTO_FUKU1 {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_YOTO_FUKU1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOKUTEI_YOTO_FUKU2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOKUTEI_YOTO_FUKU2 {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_YOTO_FUKU2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOKUTEI_YOTO_SYU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOKUTEI_YOTO_SYU {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_YOTO_SYU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TON {
            get {
                return ResourceManager.GetString("TXT_TON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TON_HEIHO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TON_HEIHO {
            get {
                return ResourceManager.GetString("TXT_TON_HEIHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOOL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOOL {
            get {
                return ResourceManager.GetString("TXT_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TORIKOMI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TORIKOMI {
            get {
                return ResourceManager.GetString("TXT_TORIKOMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TORIKOMI_DEST に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TORIKOMI_DEST {
            get {
                return ResourceManager.GetString("TXT_TORIKOMI_DEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TORIKOMI_SHURUI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TORIKOMI_SHURUI {
            get {
                return ResourceManager.GetString("TXT_TORIKOMI_SHURUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TORIKOMIGO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TORIKOMIGO {
            get {
                return ResourceManager.GetString("TXT_TORIKOMIGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TORIKOMIJI_KIKAKU_NM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TORIKOMIJI_KIKAKU_NM {
            get {
                return ResourceManager.GetString("TXT_TORIKOMIJI_KIKAKU_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TORIKOMIJI_MEISAI_NM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TORIKOMIJI_MEISAI_NM {
            get {
                return ResourceManager.GetString("TXT_TORIKOMIJI_MEISAI_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TORIKOMIJI_TANI_NM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TORIKOMIJI_TANI_NM {
            get {
                return ResourceManager.GetString("TXT_TORIKOMIJI_TANI_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TORIKOMIJI_TEKIYO_NM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TORIKOMIJI_TEKIYO_NM {
            get {
                return ResourceManager.GetString("TXT_TORIKOMIJI_TEKIYO_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOROKU_DATE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOROKU_DATE {
            get {
                return ResourceManager.GetString("TXT_TOROKU_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOROKU_KAISHA_NO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOROKU_KAISHA_NO {
            get {
                return ResourceManager.GetString("TXT_TOROKU_KAISHA_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOROKU_SAKI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOROKU_SAKI {
            get {
                return ResourceManager.GetString("TXT_TOROKU_SAKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOSHARAN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOSHARAN {
            get {
                return ResourceManager.GetString("TXT_TOSHARAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOSOZAI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOSOZAI {
            get {
                return ResourceManager.GetString("TXT_TOSOZAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOTAL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOTAL {
            get {
                return ResourceManager.GetString("TXT_TOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOTAL_KG に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOTAL_KG {
            get {
                return ResourceManager.GetString("TXT_TOTAL_KG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOTAL_LEVEL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOTAL_LEVEL {
            get {
                return ResourceManager.GetString("TXT_TOTAL_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOTAL_LEVEL_PRESET に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOTAL_LEVEL_PRESET {
            get {
                return ResourceManager.GetString("TXT_TOTAL_LEVEL_PRESET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NAME {
            get {
                return ResourceManager.GetString("TXT_TOU_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO1 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO10 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO10 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO2 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO3 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO4 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO5 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO6 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO6 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO7 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO7 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO8 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO8 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_NO9 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_NO9 {
            get {
                return ResourceManager.GetString("TXT_TOU_NO9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_SETEI_ALL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_SETEI_ALL {
            get {
                return ResourceManager.GetString("TXT_TOU_SETEI_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_SETEI_EACH に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_SETEI_EACH {
            get {
                return ResourceManager.GetString("TXT_TOU_SETEI_EACH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_SETEI_TOUNAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_SETEI_TOUNAME {
            get {
                return ResourceManager.GetString("TXT_TOU_SETEI_TOUNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_UCHI_SETEI_HYOJI_INPUT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_UCHI_SETEI_HYOJI_INPUT {
            get {
                return ResourceManager.GetString("TXT_TOU_UCHI_SETEI_HYOJI_INPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TOU_UCHI_SETEI_KOSHU_CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TOU_UCHI_SETEI_KOSHU_CHECK {
            get {
                return ResourceManager.GetString("TXT_TOU_UCHI_SETEI_KOSHU_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TREE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TREE {
            get {
                return ResourceManager.GetString("TXT_TREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUBAN_INJI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUBAN_INJI {
            get {
                return ResourceManager.GetString("TXT_TSUBAN_INJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUBO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUBO {
            get {
                return ResourceManager.GetString("TXT_TSUBO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUBO_TANKA に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUBO_TANKA {
            get {
                return ResourceManager.GetString("TXT_TSUBO_TANKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUBO_TANKA_TEISHUTSU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUBO_TANKA_TEISHUTSU {
            get {
                return ResourceManager.GetString("TXT_TSUBO_TANKA_TEISHUTSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUBO_TN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUBO_TN {
            get {
                return ResourceManager.GetString("TXT_TSUBO_TN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_DEL_SETTINGS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_DEL_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_DEL_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_DEL_SETTINGS_1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_DEL_SETTINGS_1 {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_DEL_SETTINGS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_DEL_SETTINGS_2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_DEL_SETTINGS_2 {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_DEL_SETTINGS_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_DEL_SETTINGS_3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_DEL_SETTINGS_3 {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_DEL_SETTINGS_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_DEL_SETTINGS_DESCRIPTION に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_DEL_SETTINGS_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_DEL_SETTINGS_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_HUZOKUHIN_KANKEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_HUZOKUHIN_KANKEI {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_HUZOKUHIN_KANKEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_RATE_SETTINGS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_RATE_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_RATE_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_RATE_SETTINGS_DESCRIPTION に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_RATE_SETTINGS_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_RATE_SETTINGS_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUGITE_ROW に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUGITE_ROW {
            get {
                return ResourceManager.GetString("TXT_TSUGITE_ROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUIKA_INPUT_HOHO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUIKA_INPUT_HOHO {
            get {
                return ResourceManager.GetString("TXT_TSUIKA_INPUT_HOHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUIKA_INPUT_JOKEN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUIKA_INPUT_JOKEN {
            get {
                return ResourceManager.GetString("TXT_TSUIKA_INPUT_JOKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TSUIKA_TORIKOMI_SETEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TSUIKA_TORIKOMI_SETEI {
            get {
                return ResourceManager.GetString("TXT_TSUIKA_TORIKOMI_SETEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TWO_CLASSES に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TWO_CLASSES {
            get {
                return ResourceManager.GetString("TXT_TWO_CLASSES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TWO_CLASSES_B に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TWO_CLASSES_B {
            get {
                return ResourceManager.GetString("TXT_TWO_CLASSES_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TWO_PAGE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TWO_PAGE {
            get {
                return ResourceManager.GetString("TXT_TWO_PAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TWO_PARAGRAPHS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TWO_PARAGRAPHS {
            get {
                return ResourceManager.GetString("TXT_TWO_PARAGRAPHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TWO_STEP_OUTPUT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TWO_STEP_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_TWO_STEP_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TWO_STEPS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TWO_STEPS {
            get {
                return ResourceManager.GetString("TXT_TWO_STEPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TYOHYO_TYPE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TYOHYO_TYPE {
            get {
                return ResourceManager.GetString("TXT_TYOHYO_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TYPE_CD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TYPE_CD {
            get {
                return ResourceManager.GetString("TXT_TYPE_CD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TYPE_MASTER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TYPE_MASTER {
            get {
                return ResourceManager.GetString("TXT_TYPE_MASTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_TYPE_NM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_TYPE_NM {
            get {
                return ResourceManager.GetString("TXT_TYPE_NM", resourceCulture);
            }
        }

        /// <summary>
        ///   TXT_UCHI_COMMENT_2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHI_COMMENT_2 {
            get {
                return ResourceManager.GetString("TXT_UCHI_COMMENT_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHI_COMMENT_COLOR_1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHI_COMMENT_COLOR_1 {
            get {
                return ResourceManager.GetString("TXT_UCHI_COMMENT_COLOR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHI_COMMENT_COLOR_2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHI_COMMENT_COLOR_2 {
            get {
                return ResourceManager.GetString("TXT_UCHI_COMMENT_COLOR_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIBARI_KBN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIBARI_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHIBARI_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_AND_NAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_AND_NAME {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_AND_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_AND_TEKIYO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_AND_TEKIYO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_AND_TEKIYO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_BIKO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_BIKO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_BIKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_BIKO_MOTO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_BIKO_MOTO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_BIKO_MOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_BIKO_TEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_BIKO_TEI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_BIKO_TEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_COMENT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_COMENT {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_COMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_COMMENT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_COMMENT {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_HEADER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_HEADER {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_HEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KG に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KG {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KG_KBN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KG_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KG_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KG_KBN_MOTO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KG_KBN_MOTO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KG_KBN_MOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KG_KBN_TEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KG_KBN_TEI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KG_KBN_TEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KIGO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KIGO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KIGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KIGO_INJI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KIGO_INJI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KIGO_INJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KIGO_KAISHIICHI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KIGO_KAISHIICHI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KIGO_KAISHIICHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KIGO_KAISHIMOJI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KIGO_KAISHIMOJI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KIGO_KAISHIMOJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KIGO_MOTO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KIGO_MOTO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KIGO_MOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_KIGO_TEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_KIGO_TEI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_KIGO_TEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_MEISAI_IKATSU_SHORI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_MEISAI_IKATSU_SHORI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_MEISAI_IKATSU_SHORI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_MEISAI_KBN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_MEISAI_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_MEISAI_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_MEISAI_KYOTSU_SETTEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_MEISAI_KYOTSU_SETTEI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_MEISAI_KYOTSU_SETTEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_MEISAISHO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_MEISAISHO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_MEISAISHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_MEISHO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_MEISHO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_MEISHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_MEISHO_CD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_MEISHO_CD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_NAME_MOTO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_NAME_MOTO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_NAME_MOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_NAME_TEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_NAME_TEI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_NAME_TEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_NO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_NO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_SETTEI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_SETTEI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_SETTEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_SHIWAKE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_SHIWAKE {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_SHIWAKE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_SHIWAKE_1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_SHIWAKE_1 {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_SHIWAKE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_SHIWAKE_2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_SHIWAKE_2 {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_SHIWAKE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_SHUBETSU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_SHUBETSU {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_SHUBETSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_SHUBETSU_KBN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_SHUBETSU_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_SHUBETSU_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_SU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_SU {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_SU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_SU_KBN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_SU_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_SU_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_TANKA に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_TANKA {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_TANKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_TANKA_KAKE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_TANKA_KAKE {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_TANKA_KAKE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_TITLE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_TITLE {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_TITLE_INJIPAGE_KBN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_TITLE_INJIPAGE_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_TITLE_INJIPAGE_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_TREE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_TREE {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_TREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_TREE_BESHI_OYA_FALSE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_TREE_BESHI_OYA_FALSE {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_TREE_BESHI_OYA_FALSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_TREE_BESHI_OYA_TRUE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_TREE_BESHI_OYA_TRUE {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_TREE_BESHI_OYA_TRUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKE_ZOKUSEI_KBN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKE_ZOKUSEI_KBN {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKE_ZOKUSEI_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKEPRINTAREA に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKEPRINTAREA {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKEPRINTAREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKESHO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKESHO {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKESHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKESHO_FOOTER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKESHO_FOOTER {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKESHO_FOOTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKESHO_KG に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKESHO_KG {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKESHO_KG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKESHO_MEISAI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKESHO_MEISAI {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKESHO_MEISAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UCHIWAKU_KEISEN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UCHIWAKU_KEISEN {
            get {
                return ResourceManager.GetString("TXT_UCHIWAKU_KEISEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UNENABLE_CELL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UNENABLE_CELL {
            get {
                return ResourceManager.GetString("TXT_UNENABLE_CELL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UNIT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UNIT {
            get {
                return ResourceManager.GetString("TXT_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UNIT_CODE_CONV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UNIT_CODE_CONV {
            get {
                return ResourceManager.GetString("TXT_UNIT_CODE_CONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UNIT_PRICE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UNIT_PRICE {
            get {
                return ResourceManager.GetString("TXT_UNIT_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UNIT_PRICE_DEC に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UNIT_PRICE_DEC {
            get {
                return ResourceManager.GetString("TXT_UNIT_PRICE_DEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UNIT_PRICE_ONLY に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UNIT_PRICE_ONLY {
            get {
                return ResourceManager.GetString("TXT_UNIT_PRICE_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UNIT_PRICE_ORTHER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UNIT_PRICE_ORTHER {
            get {
                return ResourceManager.GetString("TXT_UNIT_PRICE_ORTHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPDATE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPDATE {
            get {
                return ResourceManager.GetString("TXT_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPDATE_CONSTRUCTION_SELECT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPDATE_CONSTRUCTION_SELECT {
            get {
                return ResourceManager.GetString("TXT_UPDATE_CONSTRUCTION_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPDATE_DATETIME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPDATE_DATETIME {
            get {
                return ResourceManager.GetString("TXT_UPDATE_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPDATE_DT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPDATE_DT {
            get {
                return ResourceManager.GetString("TXT_UPDATE_DT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPDATE_SETTINGS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPDATE_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_UPDATE_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPDATE_TERGET に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPDATE_TERGET {
            get {
                return ResourceManager.GetString("TXT_UPDATE_TERGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPER_LOWER_STEP に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPER_LOWER_STEP {
            get {
                return ResourceManager.GetString("TXT_UPER_LOWER_STEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPPER_ROW_SHOW に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPPER_ROW_SHOW {
            get {
                return ResourceManager.GetString("TXT_UPPER_ROW_SHOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UPSIGN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UPSIGN {
            get {
                return ResourceManager.GetString("TXT_UPSIGN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_URIAGEBI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_URIAGEBI {
            get {
                return ResourceManager.GetString("TXT_URIAGEBI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USE_CLASS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USE_CLASS {
            get {
                return ResourceManager.GetString("TXT_USE_CLASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USE_LOGIN_ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USE_LOGIN_ID {
            get {
                return ResourceManager.GetString("TXT_USE_LOGIN_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USE_MASTER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USE_MASTER {
            get {
                return ResourceManager.GetString("TXT_USE_MASTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USE_SETTINGS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USE_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_USE_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USE_UCHIWAKE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USE_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_USE_UCHIWAKE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER {
            get {
                return ResourceManager.GetString("TXT_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_CODE_1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_CODE_1 {
            get {
                return ResourceManager.GetString("TXT_USER_CODE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_CODE_2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_CODE_2 {
            get {
                return ResourceManager.GetString("TXT_USER_CODE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_CODE_3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_CODE_3 {
            get {
                return ResourceManager.GetString("TXT_USER_CODE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_CODE_4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_CODE_4 {
            get {
                return ResourceManager.GetString("TXT_USER_CODE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_CODE_5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_CODE_5 {
            get {
                return ResourceManager.GetString("TXT_USER_CODE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_CODE_MASTER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_CODE_MASTER {
            get {
                return ResourceManager.GetString("TXT_USER_CODE_MASTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_ID {
            get {
                return ResourceManager.GetString("TXT_USER_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_NAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_NAME {
            get {
                return ResourceManager.GetString("TXT_USER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_NM に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_NM {
            get {
                return ResourceManager.GetString("TXT_USER_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_USER_SETTINGS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_USER_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_USER_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UWAGAKI_GROUP に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UWAGAKI_GROUP {
            get {
                return ResourceManager.GetString("TXT_UWAGAKI_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UWAGAKI_KBN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UWAGAKI_KBN {
            get {
                return ResourceManager.GetString("TXT_UWAGAKI_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UWAGAKI_OFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UWAGAKI_OFF {
            get {
                return ResourceManager.GetString("TXT_UWAGAKI_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_UWAGAKI_ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_UWAGAKI_ON {
            get {
                return ResourceManager.GetString("TXT_UWAGAKI_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_ADD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_ADD {
            get {
                return ResourceManager.GetString("TXT_VE_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_ANKEN_ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_ANKEN_ID {
            get {
                return ResourceManager.GetString("TXT_VE_ANKEN_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_BARTER_UMU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_BARTER_UMU {
            get {
                return ResourceManager.GetString("TXT_VE_BARTER_UMU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_BIKO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_BIKO {
            get {
                return ResourceManager.GetString("TXT_VE_BIKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_CREATE_USER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_CREATE_USER {
            get {
                return ResourceManager.GetString("TXT_VE_CREATE_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_DELETE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_DELETE {
            get {
                return ResourceManager.GetString("TXT_VE_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_EIGYO_NO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_EIGYO_NO {
            get {
                return ResourceManager.GetString("TXT_VE_EIGYO_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_GENKA_KIN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_GENKA_KIN {
            get {
                return ResourceManager.GetString("TXT_VE_GENKA_KIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_GENKEIYAKU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_GENKEIYAKU {
            get {
                return ResourceManager.GetString("TXT_VE_GENKEIYAKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_HONSHITEN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_HONSHITEN {
            get {
                return ResourceManager.GetString("TXT_VE_HONSHITEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_KOJI_CD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_KOJI_CD {
            get {
                return ResourceManager.GetString("TXT_VE_KOJI_CD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_SAIHI に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_SAIHI {
            get {
                return ResourceManager.GetString("TXT_VE_SAIHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_SEARCH に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_SEARCH {
            get {
                return ResourceManager.GetString("TXT_VE_SEARCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_TEIAN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_TEIAN {
            get {
                return ResourceManager.GetString("TXT_VE_TEIAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_TEIAN_BUSHO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_TEIAN_BUSHO {
            get {
                return ResourceManager.GetString("TXT_VE_TEIAN_BUSHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_TEIANKETEI_KIGEN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_TEIANKETEI_KIGEN {
            get {
                return ResourceManager.GetString("TXT_VE_TEIANKETEI_KIGEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_TEIANSHA に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_TEIANSHA {
            get {
                return ResourceManager.GetString("TXT_VE_TEIANSHA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TXT_VE_TEISHUTSU_KIN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_VE_TEISHUTSU_KIN {
            get {
                return ResourceManager.GetString("TXT_VE_TEISHUTSU_KIN", resourceCulture);
            }
        }
    }
}
