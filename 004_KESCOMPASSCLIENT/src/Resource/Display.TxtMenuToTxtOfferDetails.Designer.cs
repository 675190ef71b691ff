namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   用途: 表示用文言定義リソースクラス
    /// </summary>
    internal partial class Display {
        
        internal static string TXT_MENU {
            get {
                return ResourceManager.GetString("TXT_MENU", resourceCulture);
            }
        }
        
        internal static string TXT_MESSAGE {
            get {
                return ResourceManager.GetString("TXT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string TXT_MESSAGE_REDISP {
            get {
                return ResourceManager.GetString("TXT_MESSAGE_REDISP", resourceCulture);
            }
        }
        
        internal static string TXT_METER {
            get {
                return ResourceManager.GetString("TXT_METER", resourceCulture);
            }
        }
        
        internal static string TXT_MID_PART {
            get {
                return ResourceManager.GetString("TXT_MID_PART", resourceCulture);
            }
        }
        
        internal static string TXT_MIDASHI_INIT {
            get {
                return ResourceManager.GetString("TXT_MIDASHI_INIT", resourceCulture);
            }
        }
        
        internal static string TXT_MIDASHI_MOJI_KYOCHO {
            get {
                return ResourceManager.GetString("TXT_MIDASHI_MOJI_KYOCHO", resourceCulture);
            }
        }
        
        internal static string TXT_MIDASHI_TITLE {
            get {
                return ResourceManager.GetString("TXT_MIDASHI_TITLE", resourceCulture);
            }
        }
        
        internal static string TXT_MINUS_CONVERTION {
            get {
                return ResourceManager.GetString("TXT_MINUS_CONVERTION", resourceCulture);
            }
        }
        
        internal static string TXT_MISHORI {
            get {
                return ResourceManager.GetString("TXT_MISHORI", resourceCulture);
            }
        }
        
        internal static string TXT_MISHORI_COMMENT {
            get {
                return ResourceManager.GetString("TXT_MISHORI_COMMENT", resourceCulture);
            }
        }
        
        internal static string TXT_MITOROKU_TANI_TAISHO {
            get {
                return ResourceManager.GetString("TXT_MITOROKU_TANI_TAISHO", resourceCulture);
            }
        }
        
        internal static string TXT_MITOUROKU_TANI {
            get {
                return ResourceManager.GetString("TXT_MITOUROKU_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH_FALSE {
            get {
                return ResourceManager.GetString("TXT_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH_TRUE {
            get {
                return ResourceManager.GetString("TXT_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_HIDE_SETTING {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_HIDE_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_JYOKEN {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_JYOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_KG_TOTAL {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_KG_TOTAL", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_KINGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_KINGAKU_KIGO {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_KINGAKU_KIGO", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_KUBUN {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_NM {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_NO {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_SYUBETSU {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_SYUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_TANTO {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_TANTO", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORI_TANTOSYA {
            get {
                return ResourceManager.GetString("TXT_MITSUMORI_TANTOSYA", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORICODE_TXT {
            get {
                return ResourceManager.GetString("TXT_MITSUMORICODE_TXT", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORIKI {
            get {
                return ResourceManager.GetString("TXT_MITSUMORIKI", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORIKI_AFTER {
            get {
                return ResourceManager.GetString("TXT_MITSUMORIKI_AFTER", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORIKI_BEFORE {
            get {
                return ResourceManager.GetString("TXT_MITSUMORIKI_BEFORE", resourceCulture);
            }
        }
        
        internal static string TXT_MITSUMORISHO {
            get {
                return ResourceManager.GetString("TXT_MITSUMORISHO", resourceCulture);
            }
        }
        
        internal static string TXT_MOCHIBUN_PER {
            get {
                return ResourceManager.GetString("TXT_MOCHIBUN_PER", resourceCulture);
            }
        }
        
        internal static string TXT_MOJI_IDOU_CHKBOX1 {
            get {
                return ResourceManager.GetString("TXT_MOJI_IDOU_CHKBOX1", resourceCulture);
            }
        }
        
        internal static string TXT_MOJI_IDOU_CHKBOX2 {
            get {
                return ResourceManager.GetString("TXT_MOJI_IDOU_CHKBOX2", resourceCulture);
            }
        }
        
        internal static string TXT_MOJI_IDOU_KAISHI_GYO {
            get {
                return ResourceManager.GetString("TXT_MOJI_IDOU_KAISHI_GYO", resourceCulture);
            }
        }
        
        internal static string TXT_MOJI_IDOU_LABEL1 {
            get {
                return ResourceManager.GetString("TXT_MOJI_IDOU_LABEL1", resourceCulture);
            }
        }
        
        internal static string TXT_MOJI_IDOU_LABEL2 {
            get {
                return ResourceManager.GetString("TXT_MOJI_IDOU_LABEL2", resourceCulture);
            }
        }
        
        internal static string TXT_MOJICHUSHUTSU {
            get {
                return ResourceManager.GetString("TXT_MOJICHUSHUTSU", resourceCulture);
            }
        }
        
        internal static string TXT_MOJIME {
            get {
                return ResourceManager.GetString("TXT_MOJIME", resourceCulture);
            }
        }
        
        internal static string TXT_MOJININSHIKI {
            get {
                return ResourceManager.GetString("TXT_MOJININSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_MOJININSHIKI_KAISHA_NO {
            get {
                return ResourceManager.GetString("TXT_MOJININSHIKI_KAISHA_NO", resourceCulture);
            }
        }
        
        internal static string TXT_MOJIRETSU_KUHAKU_SAKUJO {
            get {
                return ResourceManager.GetString("TXT_MOJIRETSU_KUHAKU_SAKUJO", resourceCulture);
            }
        }
        
        internal static string TXT_MOJISUSEIGEN {
            get {
                return ResourceManager.GetString("TXT_MOJISUSEIGEN", resourceCulture);
            }
        }
        
        internal static string TXT_MOKUHYO_ARARIEKI {
            get {
                return ResourceManager.GetString("TXT_MOKUHYO_ARARIEKI", resourceCulture);
            }
        }
        
        internal static string TXT_MOKUHYO_ARARIEKI＿RITSU {
            get {
                return ResourceManager.GetString("TXT_MOKUHYO_ARARIEKI＿RITSU", resourceCulture);
            }
        }
        
        internal static string TXT_MOKUHYO_SAGAKU {
            get {
                return ResourceManager.GetString("TXT_MOKUHYO_SAGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_MONEY {
            get {
                return ResourceManager.GetString("TXT_MONEY", resourceCulture);
            }
        }
        
        internal static string TXT_MONGON {
            get {
                return ResourceManager.GetString("TXT_MONGON", resourceCulture);
            }
        }
        
        internal static string TXT_MONTHLY_SELECT {
            get {
                return ResourceManager.GetString("TXT_MONTHLY_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_DATA_KG {
            get {
                return ResourceManager.GetString("TXT_MOTO_DATA_KG", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_KAISO {
            get {
                return ResourceManager.GetString("TXT_MOTO_KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_KG {
            get {
                return ResourceManager.GetString("TXT_MOTO_KG", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_KG_ZEI_KOMI {
            get {
                return ResourceManager.GetString("TXT_MOTO_KG_ZEI_KOMI", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TANI_CD {
            get {
                return ResourceManager.GetString("TXT_MOTO_TANI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TEI_SELECT {
            get {
                return ResourceManager.GetString("TXT_MOTO_TEI_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_MOTO_TEIKA_KAKERISTU {
            get {
                return ResourceManager.GetString("TXT_MOTO_TEIKA_KAKERISTU", resourceCulture);
            }
        }
        
        internal static string TXT_MOTOMEISAI_INSATSU {
            get {
                return ResourceManager.GetString("TXT_MOTOMEISAI_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_MOUSE_CLICK {
            get {
                return ResourceManager.GetString("TXT_MOUSE_CLICK", resourceCulture);
            }
        }
        
        internal static string TXT_MOVE_ALL_TANKA_CELL_FALSE {
            get {
                return ResourceManager.GetString("TXT_MOVE_ALL_TANKA_CELL_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_MOVE_ALL_TANKA_CELL_TRUE {
            get {
                return ResourceManager.GetString("TXT_MOVE_ALL_TANKA_CELL_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_MOVE_KAISO {
            get {
                return ResourceManager.GetString("TXT_MOVE_KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_MOVE_TRUSH_BUKEN_DATA_FALSE {
            get {
                return ResourceManager.GetString("TXT_MOVE_TRUSH_BUKEN_DATA_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_MOVE_TRUSH_BUKEN_DATA_TRUE {
            get {
                return ResourceManager.GetString("TXT_MOVE_TRUSH_BUKEN_DATA_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_MS_ICHIRAN_HYOJI {
            get {
                return ResourceManager.GetString("TXT_MS_ICHIRAN_HYOJI", resourceCulture);
            }
        }
        
        internal static string TXT_MST_COLON {
            get {
                return ResourceManager.GetString("TXT_MST_COLON", resourceCulture);
            }
        }
        
        internal static string TXT_MST_KIKAKU {
            get {
                return ResourceManager.GetString("TXT_MST_KIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_MST_MEISHO {
            get {
                return ResourceManager.GetString("TXT_MST_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_MST_SEDAI_SELECT {
            get {
                return ResourceManager.GetString("TXT_MST_SEDAI_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_MST_SEDAI_SENTAKU {
            get {
                return ResourceManager.GetString("TXT_MST_SEDAI_SENTAKU", resourceCulture);
            }
        }
        
        internal static string TXT_MST_TAIN_SET {
            get {
                return ResourceManager.GetString("TXT_MST_TAIN_SET", resourceCulture);
            }
        }
        
        internal static string TXT_MSTHENKO {
            get {
                return ResourceManager.GetString("TXT_MSTHENKO", resourceCulture);
            }
        }
        
        internal static string TXT_MUNESU {
            get {
                return ResourceManager.GetString("TXT_MUNESU", resourceCulture);
            }
        }
        
        internal static string TXT_MUNEYA {
            get {
                return ResourceManager.GetString("TXT_MUNEYA", resourceCulture);
            }
        }
        
        internal static string TXT_MY_JOKEN_YOBIDASHI {
            get {
                return ResourceManager.GetString("TXT_MY_JOKEN_YOBIDASHI", resourceCulture);
            }
        }
        
        internal static string TXT_NAIBU_GAIBU_SHIKIBETSU_OFF {
            get {
                return ResourceManager.GetString("TXT_NAIBU_GAIBU_SHIKIBETSU_OFF", resourceCulture);
            }
        }
        
        internal static string TXT_NAIBU_GAIBU_SHIKIBETSU_ON {
            get {
                return ResourceManager.GetString("TXT_NAIBU_GAIBU_SHIKIBETSU_ON", resourceCulture);
            }
        }
        
        internal static string TXT_NAIBU_KEI {
            get {
                return ResourceManager.GetString("TXT_NAIBU_KEI", resourceCulture);
            }
        }
        
        internal static string TXT_NAIBU_KOZO {
            get {
                return ResourceManager.GetString("TXT_NAIBU_KOZO", resourceCulture);
            }
        }
        
        internal static string TXT_NAIGAI_KBN_ICHI {
            get {
                return ResourceManager.GetString("TXT_NAIGAI_KBN_ICHI", resourceCulture);
            }
        }
        
        internal static string TXT_NAIYO {
            get {
                return ResourceManager.GetString("TXT_NAIYO", resourceCulture);
            }
        }
        
        internal static string TXT_NAME {
            get {
                return ResourceManager.GetString("TXT_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_BEFORE_PRT {
            get {
                return ResourceManager.GetString("TXT_NAME_BEFORE_PRT", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_CLASS {
            get {
                return ResourceManager.GetString("TXT_NAME_CLASS", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_COSTESTIMATE_SUBMIT {
            get {
                return ResourceManager.GetString("TXT_NAME_COSTESTIMATE_SUBMIT", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_KIKAKU_LOWER {
            get {
                return ResourceManager.GetString("TXT_NAME_KIKAKU_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_LOWER {
            get {
                return ResourceManager.GetString("TXT_NAME_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_OPTION {
            get {
                return ResourceManager.GetString("TXT_NAME_OPTION", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_SHITA {
            get {
                return ResourceManager.GetString("TXT_NAME_SHITA", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_UE {
            get {
                return ResourceManager.GetString("TXT_NAME_UE", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_UP_PRT {
            get {
                return ResourceManager.GetString("TXT_NAME_UP_PRT", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_UPPER {
            get {
                return ResourceManager.GetString("TXT_NAME_UPPER", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_UPPER_TARGET {
            get {
                return ResourceManager.GetString("TXT_NAME_UPPER_TARGET", resourceCulture);
            }
        }
        
        internal static string TXT_NAME_VOLUME {
            get {
                return ResourceManager.GetString("TXT_NAME_VOLUME", resourceCulture);
            }
        }
        
        internal static string TXT_NAMETEIGI_SAKUJO {
            get {
                return ResourceManager.GetString("TXT_NAMETEIGI_SAKUJO", resourceCulture);
            }
        }
        
        internal static string TXT_NASHI {
            get {
                return ResourceManager.GetString("TXT_NASHI", resourceCulture);
            }
        }
        
        internal static string TXT_NEBIKI_HYOSHI {
            get {
                return ResourceManager.GetString("TXT_NEBIKI_HYOSHI", resourceCulture);
            }
        }
        
        internal static string TXT_NEBIKINAME {
            get {
                return ResourceManager.GetString("TXT_NEBIKINAME", resourceCulture);
            }
        }
        
        internal static string TXT_NEGIRI {
            get {
                return ResourceManager.GetString("TXT_NEGIRI", resourceCulture);
            }
        }
        
        internal static string TXT_NEN {
            get {
                return ResourceManager.GetString("TXT_NEN", resourceCulture);
            }
        }
        
        internal static string TXT_NEN_TAISHO {
            get {
                return ResourceManager.GetString("TXT_NEN_TAISHO", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI {
            get {
                return ResourceManager.GetString("TXT_NENGAPI", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI_1 {
            get {
                return ResourceManager.GetString("TXT_NENGAPI_1", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI_2 {
            get {
                return ResourceManager.GetString("TXT_NENGAPI_2", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI_3 {
            get {
                return ResourceManager.GetString("TXT_NENGAPI_3", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI_4 {
            get {
                return ResourceManager.GetString("TXT_NENGAPI_4", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI1 {
            get {
                return ResourceManager.GetString("TXT_NENGAPI1", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI2 {
            get {
                return ResourceManager.GetString("TXT_NENGAPI2", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI3 {
            get {
                return ResourceManager.GetString("TXT_NENGAPI3", resourceCulture);
            }
        }
        
        internal static string TXT_NENGAPI4 {
            get {
                return ResourceManager.GetString("TXT_NENGAPI4", resourceCulture);
            }
        }
        
        internal static string TXT_SELTAVIK_TEKIYO_GEDAN {
            get {
                return ResourceManager.GetString("TXT_SELTAVIK_TEKIYO_GEDAN", resourceCulture);
            }
        }
        
        internal static string TXT_SELTAVIK_TEKIYO_JODAN {
            get {
                return ResourceManager.GetString("TXT_SELTAVIK_TEKIYO_JODAN", resourceCulture);
            }
        }
        
        internal static string TXT_NET_SU {
            get {
                return ResourceManager.GetString("TXT_NET_SU", resourceCulture);
            }
        }
        
        internal static string TXT_NET_TANI {
            get {
                return ResourceManager.GetString("TXT_NET_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_NEW {
            get {
                return ResourceManager.GetString("TXT_NEW", resourceCulture);
            }
        }
        
        internal static string TXT_NEW_CREATE {
            get {
                return ResourceManager.GetString("TXT_NEW_CREATE", resourceCulture);
            }
        }
        
        internal static string TXT_NEW_GROUP {
            get {
                return ResourceManager.GetString("TXT_NEW_GROUP", resourceCulture);
            }
        }
        
        internal static string TXT_NEW_LINE_REPLACE {
            get {
                return ResourceManager.GetString("TXT_NEW_LINE_REPLACE", resourceCulture);
            }
        }
        
        internal static string TXT_NEW_PASSWORD_1 {
            get {
                return ResourceManager.GetString("TXT_NEW_PASSWORD_1", resourceCulture);
            }
        }
        
        internal static string TXT_NEW_PASSWORD_2 {
            get {
                return ResourceManager.GetString("TXT_NEW_PASSWORD_2", resourceCulture);
            }
        }
        
        internal static string TXT_NEW_SEDAI_NM_CREATE {
            get {
                return ResourceManager.GetString("TXT_NEW_SEDAI_NM_CREATE", resourceCulture);
            }
        }
        
        internal static string TXT_NICHI {
            get {
                return ResourceManager.GetString("TXT_NICHI", resourceCulture);
            }
        }
        
        internal static string TXT_NIJI_MEISAI {
            get {
                return ResourceManager.GetString("TXT_NIJI_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_NIJIMEISAI {
            get {
                return ResourceManager.GetString("TXT_NIJIMEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_NIJISANJI_MEISAI {
            get {
                return ResourceManager.GetString("TXT_NIJISANJI_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_NINGETSU {
            get {
                return ResourceManager.GetString("TXT_NINGETSU", resourceCulture);
            }
        }
        
        internal static string TXT_NINKUSU {
            get {
                return ResourceManager.GetString("TXT_NINKUSU", resourceCulture);
            }
        }
        
        internal static string TXT_ELLEZA_CHK_SU_DECIMAL {
            get {
                return ResourceManager.GetString("TXT_ELLEZA_CHK_SU_DECIMAL", resourceCulture);
            }
        }
        
        internal static string TXT_ELLEZA_RT_ZERO_WARNING {
            get {
                return ResourceManager.GetString("TXT_ELLEZA_RT_ZERO_WARNING", resourceCulture);
            }
        }
        
        internal static string TXT_NISHIMATSU_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_NISHIMATSU_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_NO {
            get {
                return ResourceManager.GetString("TXT_NO", resourceCulture);
            }
        }
        
        internal static string TXT_NO_INPUT {
            get {
                return ResourceManager.GetString("TXT_NO_INPUT", resourceCulture);
            }
        }
        
        internal static string TXT_NO_KAMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_NO_KAMOKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_NO_NAME {
            get {
                return ResourceManager.GetString("TXT_NO_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_NO_NUMBER_ON_PRINT {
            get {
                return ResourceManager.GetString("TXT_NO_NUMBER_ON_PRINT", resourceCulture);
            }
        }
        
        internal static string TXT_NO_SAIMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_NO_SAIMOKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_NOBE_YOSEKI {
            get {
                return ResourceManager.GetString("TXT_NOBE_YOSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_NOBE_YUKA_MENEKI {
            get {
                return ResourceManager.GetString("TXT_NOBE_YUKA_MENEKI", resourceCulture);
            }
        }
        
        internal static string TXT_NOBEYUKA_ATARI {
            get {
                return ResourceManager.GetString("TXT_NOBEYUKA_ATARI", resourceCulture);
            }
        }
        
        internal static string TXT_NOBEYUKA_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_NOBEYUKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_NOBEYUKA_MENSEKI_ALL {
            get {
                return ResourceManager.GetString("TXT_NOBEYUKA_MENSEKI_ALL", resourceCulture);
            }
        }
        
        internal static string TXT_NOBEYUKA_MENSEKI_HEIHO {
            get {
                return ResourceManager.GetString("TXT_NOBEYUKA_MENSEKI_HEIHO", resourceCulture);
            }
        }
        
        internal static string TXT_NOBEYUKA_MENSEKI_M2 {
            get {
                return ResourceManager.GetString("TXT_NOBEYUKA_MENSEKI_M2", resourceCulture);
            }
        }
        
        internal static string TXT_NOBEYUKA_MENSEKI_SOKO {
            get {
                return ResourceManager.GetString("TXT_NOBEYUKA_MENSEKI_SOKO", resourceCulture);
            }
        }
        
        internal static string TXT_NOKIDAKA {
            get {
                return ResourceManager.GetString("TXT_NOKIDAKA", resourceCulture);
            }
        }
        
        internal static string TXT_NOMAL {
            get {
                return ResourceManager.GetString("TXT_NOMAL", resourceCulture);
            }
        }
        
        internal static string TXT_NOMINAL_COST {
            get {
                return ResourceManager.GetString("TXT_NOMINAL_COST", resourceCulture);
            }
        }
        
        internal static string TXT_NOMINAL_COST_RATE {
            get {
                return ResourceManager.GetString("TXT_NOMINAL_COST_RATE", resourceCulture);
            }
        }
        
        internal static string TXT_NOMINAL_COST_RATIO {
            get {
                return ResourceManager.GetString("TXT_NOMINAL_COST_RATIO", resourceCulture);
            }
        }
        
        internal static string TXT_NOMINAL_COST_RATIO_MAKER {
            get {
                return ResourceManager.GetString("TXT_NOMINAL_COST_RATIO_MAKER", resourceCulture);
            }
        }
        
        internal static string TXT_NON_AGGREGATE_ISHIKI {
            get {
                return ResourceManager.GetString("TXT_NON_AGGREGATE_ISHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_NON_EXEC {
            get {
                return ResourceManager.GetString("TXT_NON_EXEC", resourceCulture);
            }
        }
        
        internal static string TXT_NON_GAIBU {
            get {
                return ResourceManager.GetString("TXT_NON_GAIBU", resourceCulture);
            }
        }
        
        internal static string TXT_NON_KYORYOKU {
            get {
                return ResourceManager.GetString("TXT_NON_KYORYOKU", resourceCulture);
            }
        }
        
        internal static string TXT_NON_KYOURYOKU_GYOUSHA {
            get {
                return ResourceManager.GetString("TXT_NON_KYOURYOKU_GYOUSHA", resourceCulture);
            }
        }
        
        internal static string TXT_NORMAL_CELL {
            get {
                return ResourceManager.GetString("TXT_NORMAL_CELL", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_ACTION {
            get {
                return ResourceManager.GetString("TXT_NOT_ACTION", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_AUCTION {
            get {
                return ResourceManager.GetString("TXT_NOT_AUCTION", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_DIVIDE {
            get {
                return ResourceManager.GetString("TXT_NOT_DIVIDE", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_EDIT {
            get {
                return ResourceManager.GetString("TXT_NOT_EDIT", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_EDIT_TWO_REC {
            get {
                return ResourceManager.GetString("TXT_NOT_EDIT_TWO_REC", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_EDIT_TWO_REC_FALSE {
            get {
                return ResourceManager.GetString("TXT_NOT_EDIT_TWO_REC_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_EDIT_TWO_REC_TRUE {
            get {
                return ResourceManager.GetString("TXT_NOT_EDIT_TWO_REC_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_EXECUTE {
            get {
                return ResourceManager.GetString("TXT_NOT_EXECUTE", resourceCulture);
            }
        }
        
        internal static string TXT_NOT_IMPORT_SUBTOTAL {
            get {
                return ResourceManager.GetString("TXT_NOT_IMPORT_SUBTOTAL", resourceCulture);
            }
        }
        
        internal static string TXT_NOTHING {
            get {
                return ResourceManager.GetString("TXT_NOTHING", resourceCulture);
            }
        }
        
        internal static string TXT_NOTHING_KANJI {
            get {
                return ResourceManager.GetString("TXT_NOTHING_KANJI", resourceCulture);
            }
        }
        
        internal static string TXT_NUM {
            get {
                return ResourceManager.GetString("TXT_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_NUM_0 {
            get {
                return ResourceManager.GetString("TXT_NUM_0", resourceCulture);
            }
        }
        
        internal static string TXT_NUM_30 {
            get {
                return ResourceManager.GetString("TXT_NUM_30", resourceCulture);
            }
        }
        
        internal static string TXT_NUM_50 {
            get {
                return ResourceManager.GetString("TXT_NUM_50", resourceCulture);
            }
        }
        
        internal static string TXT_NUM_RESTRICTION {
            get {
                return ResourceManager.GetString("TXT_NUM_RESTRICTION", resourceCulture);
            }
        }
        
        internal static string TXT_NUMBER_OVER_IF {
            get {
                return ResourceManager.GetString("TXT_NUMBER_OVER_IF", resourceCulture);
            }
        }
        
        internal static string TXT_NUMBER_SUMMARY {
            get {
                return ResourceManager.GetString("TXT_NUMBER_SUMMARY", resourceCulture);
            }
        }
        
        internal static string TXT_NYURYOKU {
            get {
                return ResourceManager.GetString("TXT_NYURYOKU", resourceCulture);
            }
        }
        
        internal static string TXT_NYURYOKU_CHI_SHOSIKI {
            get {
                return ResourceManager.GetString("TXT_NYURYOKU_CHI_SHOSIKI", resourceCulture);
            }
        }
        
        internal static string TXT_NYUSATSU_HOHO {
            get {
                return ResourceManager.GetString("TXT_NYUSATSU_HOHO", resourceCulture);
            }
        }
        
        internal static string TXT_NYUSATSU_INFO {
            get {
                return ResourceManager.GetString("TXT_NYUSATSU_INFO", resourceCulture);
            }
        }
        
        internal static string TXT_NYUSATSU_MEMBER {
            get {
                return ResourceManager.GetString("TXT_NYUSATSU_MEMBER", resourceCulture);
            }
        }
        
        internal static string TXT_OFF {
            get {
                return ResourceManager.GetString("TXT_OFF", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_AGANCY {
            get {
                return ResourceManager.GetString("TXT_OFFER_AGANCY", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_CONDITIONS {
            get {
                return ResourceManager.GetString("TXT_OFFER_CONDITIONS", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_DETAILS_COMMENTROW {
            get {
                return ResourceManager.GetString("TXT_OFFER_DETAILS_COMMENTROW", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_DETAILS_SUBTOTAL {
            get {
                return ResourceManager.GetString("TXT_OFFER_DETAILS_SUBTOTAL", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_DETAILS_TOTALROW {
            get {
                return ResourceManager.GetString("TXT_OFFER_DETAILS_TOTALROW", resourceCulture);
            }
        }
    }
}
