namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal partial class Display {

        internal static string TXT_ROW_COMMENT_C {
            get {
                return ResourceManager.GetString("TXT_ROW_COMMENT_C", resourceCulture);
            }
        }

        internal static string TXT_ROW_COMMENT_P {
            get {
                return ResourceManager.GetString("TXT_ROW_COMMENT_P", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_0 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_0", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_1 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_1", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_2 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_2", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_3 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_3", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_4 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_4", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_5 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_5", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_6 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_6", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_7 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_7", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_8 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_8", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_DAI_KEI_9 {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_DAI_KEI_9", resourceCulture);
            }
        }

        internal static string TXT_ROW_DAI_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_DAI_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_GO_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_GO_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_INNER_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_INNER_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_KAI_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_KAI_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_KAI_PAGE {
            get {
                return ResourceManager.GetString("TXT_ROW_KAI_PAGE", resourceCulture);
            }
        }

        internal static string TXT_ROW_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_KEI_OTHER {
            get {
                return ResourceManager.GetString("TXT_ROW_KEI_OTHER", resourceCulture);
            }
        }

        internal static string TXT_ROW_MEISAI {
            get {
                return ResourceManager.GetString("TXT_ROW_MEISAI", resourceCulture);
            }
        }

        internal static string TXT_ROW_MEISAI_OTHER {
            get {
                return ResourceManager.GetString("TXT_ROW_MEISAI_OTHER", resourceCulture);
            }
        }

        internal static string TXT_ROW_NUM {
            get {
                return ResourceManager.GetString("TXT_ROW_NUM", resourceCulture);
            }
        }

        internal static string TXT_ROW_OUTER_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_OUTER_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_SANKO_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_SANKO_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_SETTING {
            get {
                return ResourceManager.GetString("TXT_ROW_SETTING", resourceCulture);
            }
        }

        internal static string TXT_ROW_SHO_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_SHO_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_SHO_SHO_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_SHO_SHO_KEI", resourceCulture);
            }
        }

        internal static string TXT_ROW_SHOHI {
            get {
                return ResourceManager.GetString("TXT_ROW_SHOHI", resourceCulture);
            }
        }

        internal static string TXT_ROW_SO_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_SO_KEI", resourceCulture);
            }
        }

        internal static string TXT_RTCALC {
            get {
                return ResourceManager.GetString("TXT_RTCALC", resourceCulture);
            }
        }

        internal static string TXT_RTCALCOFF {
            get {
                return ResourceManager.GetString("TXT_RTCALCOFF", resourceCulture);
            }
        }

        internal static string TXT_RTCALCON {
            get {
                return ResourceManager.GetString("TXT_RTCALCON", resourceCulture);
            }
        }

        internal static string TXT_SABUN {
            get {
                return ResourceManager.GetString("TXT_SABUN", resourceCulture);
            }
        }

        internal static string TXT_SABUN_CHECK {
            get {
                return ResourceManager.GetString("TXT_SABUN_CHECK", resourceCulture);
            }
        }

        internal static string TXT_SABUN_DATA_CHECK {
            get {
                return ResourceManager.GetString("TXT_SABUN_DATA_CHECK", resourceCulture);
            }
        }

        internal static string TXT_SAGAKU {
            get {
                return ResourceManager.GetString("TXT_SAGAKU", resourceCulture);
            }
        }

        internal static string TXT_SAGAKU_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_SAGAKU_DESCRIPTION", resourceCulture);
            }
        }

        internal static string TXT_SAGAKU_GENZAN_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_SAGAKU_GENZAN_DESCRIPTION", resourceCulture);
            }
        }

        internal static string TXT_SAGAKU_PERCENT {
            get {
                return ResourceManager.GetString("TXT_SAGAKU_PERCENT", resourceCulture);
            }
        }

        internal static string TXT_SAGYO {
            get {
                return ResourceManager.GetString("TXT_SAGYO", resourceCulture);
            }
        }

        internal static string TXT_SAGYO_BASE_RENDO_CONFIRM {
            get {
                return ResourceManager.GetString("TXT_SAGYO_BASE_RENDO_CONFIRM", resourceCulture);
            }
        }

        internal static string TXT_SAGYO_KENMEI {
            get {
                return ResourceManager.GetString("TXT_SAGYO_KENMEI", resourceCulture);
            }
        }

        internal static string TXT_SAGYOJYOKYO_NM {
            get {
                return ResourceManager.GetString("TXT_SAGYOJYOKYO_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIBAN {
            get {
                return ResourceManager.GetString("TXT_SAIBAN", resourceCulture);
            }
        }

        internal static string TXT_SAIDAI_SPAN {
            get {
                return ResourceManager.GetString("TXT_SAIDAI_SPAN", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_NAME {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_NAME", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKUBETSU_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_SAIMOKUBETSU_UCHIWAKE", resourceCulture);
            }
        }

        internal static string TXT_SAISHUKEI_SAISHUGYO_INJI {
            get {
                return ResourceManager.GetString("TXT_SAISHUKEI_SAISHUGYO_INJI", resourceCulture);
            }
        }

        internal static string TXT_SAISYU_RIYOBI {
            get {
                return ResourceManager.GetString("TXT_SAISYU_RIYOBI", resourceCulture);
            }
        }

        internal static string TXT_SAITEI_SEIGEN_KAKAKU {
            get {
                return ResourceManager.GetString("TXT_SAITEI_SEIGEN_KAKAKU", resourceCulture);
            }
        }

        internal static string TXT_SAIYASUNE_CELL {
            get {
                return ResourceManager.GetString("TXT_SAIYASUNE_CELL", resourceCulture);
            }
        }

        internal static string TXT_SAIYO {
            get {
                return ResourceManager.GetString("TXT_SAIYO", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_COMMENT_FORMAT_KEIHI {
            get {
                return ResourceManager.GetString("TXT_SAIYO_COMMENT_FORMAT_KEIHI", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_COMMENT_FORMAT_PERCENT {
            get {
                return ResourceManager.GetString("TXT_SAIYO_COMMENT_FORMAT_PERCENT", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_COMMENT_FORMAT_SATEI {
            get {
                return ResourceManager.GetString("TXT_SAIYO_COMMENT_FORMAT_SATEI", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_GYOSHA {
            get {
                return ResourceManager.GetString("TXT_SAIYO_GYOSHA", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_GYOSHA_NAME {
            get {
                return ResourceManager.GetString("TXT_SAIYO_GYOSHA_NAME", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_JOKEN {
            get {
                return ResourceManager.GetString("TXT_SAIYO_JOKEN", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_SUCHI {
            get {
                return ResourceManager.GetString("TXT_SAIYO_SUCHI", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_TANI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIYO_TANI_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIYO_TN {
            get {
                return ResourceManager.GetString("TXT_SAIYO_TN", resourceCulture);
            }
        }

        internal static string TXT_SAIYOZUMI {
            get {
                return ResourceManager.GetString("TXT_SAIYOZUMI", resourceCulture);
            }
        }

        internal static string TXT_SAKIIGAI_MISYORI {
            get {
                return ResourceManager.GetString("TXT_SAKIIGAI_MISYORI", resourceCulture);
            }
        }

        internal static string TXT_SAKUSEI_JOKYO {
            get {
                return ResourceManager.GetString("TXT_SAKUSEI_JOKYO", resourceCulture);
            }
        }

        internal static string TXT_SAME_SOURCE_AND_TARGET_FALSE {
            get {
                return ResourceManager.GetString("TXT_SAME_SOURCE_AND_TARGET_FALSE", resourceCulture);
            }
        }

        internal static string TXT_SAME_SOURCE_AND_TARGET_TRUE {
            get {
                return ResourceManager.GetString("TXT_SAME_SOURCE_AND_TARGET_TRUE", resourceCulture);
            }
        }

        internal static string TXT_SAMPLE_COLOR {
            get {
                return ResourceManager.GetString("TXT_SAMPLE_COLOR", resourceCulture);
            }
        }

        internal static string TXT_SANJI_MEISAI {
            get {
                return ResourceManager.GetString("TXT_SANJI_MEISAI", resourceCulture);
            }
        }

        internal static string TXT_SANKOKEI {
            get {
                return ResourceManager.GetString("TXT_SANKOKEI", resourceCulture);
            }
        }

        internal static string TXT_SANKOKEI_ROW {
            get {
                return ResourceManager.GetString("TXT_SANKOKEI_ROW", resourceCulture);
            }
        }

        internal static string TXT_SANSHO {
            get {
                return ResourceManager.GetString("TXT_SANSHO", resourceCulture);
            }
        }

        internal static string TXT_SANSHO_BUKEN {
            get {
                return ResourceManager.GetString("TXT_SANSHO_BUKEN", resourceCulture);
            }
        }

        internal static string TXT_SANSHUTSU {
            get {
                return ResourceManager.GetString("TXT_SANSHUTSU", resourceCulture);
            }
        }

        internal static string TXT_SANSHUTSU_SAIYOU {
            get {
                return ResourceManager.GetString("TXT_SANSHUTSU_SAIYOU", resourceCulture);
            }
        }

        internal static string TXT_SANSHUTSU_SUCHI {
            get {
                return ResourceManager.GetString("TXT_SANSHUTSU_SUCHI", resourceCulture);
            }
        }

        internal static string TXT_SANSHUTSU_TANI_NM {
            get {
                return ResourceManager.GetString("TXT_SANSHUTSU_TANI_NM", resourceCulture);
            }
        }

        internal static string TXT_SATEI {
            get {
                return ResourceManager.GetString("TXT_SATEI", resourceCulture);
            }
        }

        internal static string TXT_SATEI_KAKE_RT {
            get {
                return ResourceManager.GetString("TXT_SATEI_KAKE_RT", resourceCulture);
            }
        }

        internal static string TXT_SATEI_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_SATEI_KINGAKU", resourceCulture);
            }
        }

        internal static string TXT_SATEI_RATIO {
            get {
                return ResourceManager.GetString("TXT_SATEI_RATIO", resourceCulture);
            }
        }

        internal static string TXT_SATEI_RATIO_COMMENT {
            get {
                return ResourceManager.GetString("TXT_SATEI_RATIO_COMMENT", resourceCulture);
            }
        }

        internal static string TXT_SATEI_TANKA {
            get {
                return ResourceManager.GetString("TXT_SATEI_TANKA", resourceCulture);
            }
        }

        internal static string TXT_SATEI_TN {
            get {
                return ResourceManager.GetString("TXT_SATEI_TN", resourceCulture);
            }
        }

        internal static string TXT_SATEICHU {
            get {
                return ResourceManager.GetString("TXT_SATEICHU", resourceCulture);
            }
        }

        internal static string TXT_SAVE_FILE {
            get {
                return ResourceManager.GetString("TXT_SAVE_FILE", resourceCulture);
            }
        }

        internal static string TXT_SAVE_TO {
            get {
                return ResourceManager.GetString("TXT_SAVE_TO", resourceCulture);
            }
        }

        internal static string TXT_SAVING_DATE {
            get {
                return ResourceManager.GetString("TXT_SAVING_DATE", resourceCulture);
            }
        }

        internal static string TXT_SAVING_DATETIME {
            get {
                return ResourceManager.GetString("TXT_SAVING_DATETIME", resourceCulture);
            }
        }

        internal static string TXT_SE_NOBEYUKA_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_SE_NOBEYUKA_MENSEKI", resourceCulture);
            }
        }

        internal static string TXT_SEARCH {
            get {
                return ResourceManager.GetString("TXT_SEARCH", resourceCulture);
            }
        }

        internal static string TXT_SEARCH_REPLACE {
            get {
                return ResourceManager.GetString("TXT_SEARCH_REPLACE", resourceCulture);
            }
        }

        internal static string TXT_SEARCH_SHIBORIKOMI {
            get {
                return ResourceManager.GetString("TXT_SEARCH_SHIBORIKOMI", resourceCulture);
            }
        }

        internal static string TXT_SEARCH_STR {
            get {
                return ResourceManager.GetString("TXT_SEARCH_STR", resourceCulture);
            }
        }

        internal static string TXT_SEARCH_TARGET {
            get {
                return ResourceManager.GetString("TXT_SEARCH_TARGET", resourceCulture);
            }
        }

        internal static string TXT_SECOND {
            get {
                return ResourceManager.GetString("TXT_SECOND", resourceCulture);
            }
        }

        internal static string TXT_SEDAI_ARI {
            get {
                return ResourceManager.GetString("TXT_SEDAI_ARI", resourceCulture);
            }
        }

        internal static string TXT_SEDAI_BULK_SELECT {
            get {
                return ResourceManager.GetString("TXT_SEDAI_BULK_SELECT", resourceCulture);
            }
        }

        internal static string TXT_SEDAI_DISCRETE_SELECT {
            get {
                return ResourceManager.GetString("TXT_SEDAI_DISCRETE_SELECT", resourceCulture);
            }
        }

        internal static string TXT_SEDAI_KANRI_MASTER {
            get {
                return ResourceManager.GetString("TXT_SEDAI_KANRI_MASTER", resourceCulture);
            }
        }

        internal static string TXT_SEDAI_KANRI_SEDAI_MASTER {
            get {
                return ResourceManager.GetString("TXT_SEDAI_KANRI_SEDAI_MASTER", resourceCulture);
            }
        }

        internal static string TXT_SEDAI_LABEL {
            get {
                return ResourceManager.GetString("TXT_SEDAI_LABEL", resourceCulture);
            }
        }

        internal static string TXT_SEDAI_MASTER {
            get {
                return ResourceManager.GetString("TXT_SEDAI_MASTER", resourceCulture);
            }
        }

        internal static string TXT_SEDAI_MEISHO {
            get {
                return ResourceManager.GetString("TXT_SEDAI_MEISHO", resourceCulture);
            }
        }

        internal static string TXT_SEIGAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SEIGAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_SEISU {
            get {
                return ResourceManager.GetString("TXT_SEISU", resourceCulture);
            }
        }

        internal static string TXT_SEKEI_JIMUSHO_MEI {
            get {
                return ResourceManager.GetString("TXT_SEKEI_JIMUSHO_MEI", resourceCulture);
            }
        }

        internal static string TXT_SEKEI_KANRI {
            get {
                return ResourceManager.GetString("TXT_SEKEI_KANRI", resourceCulture);
            }
        }

        internal static string TXT_SEKEI_KUBUN {
            get {
                return ResourceManager.GetString("TXT_SEKEI_KUBUN", resourceCulture);
            }
        }

        internal static string TXT_SEKEI_SU {
            get {
                return ResourceManager.GetString("TXT_SEKEI_SU", resourceCulture);
            }
        }

        internal static string TXT_SEKISAN_KIJUN {
            get {
                return ResourceManager.GetString("TXT_SEKISAN_KIJUN", resourceCulture);
            }
        }

        internal static string TXT_SEKISAN_SHIRYO {
            get {
                return ResourceManager.GetString("TXT_SEKISAN_SHIRYO", resourceCulture);
            }
        }

        internal static string TXT_SEKISAN_TANTO {
            get {
                return ResourceManager.GetString("TXT_SEKISAN_TANTO", resourceCulture);
            }
        }

        internal static string TXT_SEKISANKOJIGENKA {
            get {
                return ResourceManager.GetString("TXT_SEKISANKOJIGENKA", resourceCulture);
            }
        }

        internal static string TXT_SEKO {
            get {
                return ResourceManager.GetString("TXT_SEKO", resourceCulture);
            }
        }

        internal static string TXT_SEKO_JISEKI_BUKEN {
            get {
                return ResourceManager.GetString("TXT_SEKO_JISEKI_BUKEN", resourceCulture);
            }
        }

        internal static string TXT_SEKO_KBN {
            get {
                return ResourceManager.GetString("TXT_SEKO_KBN", resourceCulture);
            }
        }

        internal static string TXT_SEKO_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_SEKO_MENSEKI", resourceCulture);
            }
        }

        internal static string TXT_SEKO_MENSEKI_ALL {
            get {
                return ResourceManager.GetString("TXT_SEKO_MENSEKI_ALL", resourceCulture);
            }
        }

        internal static string TXT_SEKO_MENSEKI_SOKO {
            get {
                return ResourceManager.GetString("TXT_SEKO_MENSEKI_SOKO", resourceCulture);
            }
        }

        internal static string TXT_SEKO_MST {
            get {
                return ResourceManager.GetString("TXT_SEKO_MST", resourceCulture);
            }
        }

        internal static string TXT_SEKO_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_SEKO_MST_SHEET", resourceCulture);
            }
        }

        internal static string TXT_SEKO_NAME {
            get {
                return ResourceManager.GetString("TXT_SEKO_NAME", resourceCulture);
            }
        }

        internal static string TXT_SEKO_YUKA_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_SEKO_YUKA_MENSEKI", resourceCulture);
            }
        }

        internal static string TXT_SEKO_YUKA_MENSEKI_HEIHO {
            get {
                return ResourceManager.GetString("TXT_SEKO_YUKA_MENSEKI_HEIHO", resourceCulture);
            }
        }

        internal static string TXT_SEKOBASYO_JUSYO {
            get {
                return ResourceManager.GetString("TXT_SEKOBASYO_JUSYO", resourceCulture);
            }
        }

        internal static string TXT_SEKOU_AFTER {
            get {
                return ResourceManager.GetString("TXT_SEKOU_AFTER", resourceCulture);
            }
        }

        internal static string TXT_SEL_BUKEN {
            get {
                return ResourceManager.GetString("TXT_SEL_BUKEN", resourceCulture);
            }
        }

        internal static string TXT_SEL_BUKEN1 {
            get {
                return ResourceManager.GetString("TXT_SEL_BUKEN1", resourceCulture);
            }
        }

        internal static string TXT_SELECT {
            get {
                return ResourceManager.GetString("TXT_SELECT", resourceCulture);
            }
        }

        internal static string TXT_SELECT_FOUNDWORK {
            get {
                return ResourceManager.GetString("TXT_SELECT_FOUNDWORK", resourceCulture);
            }
        }

        internal static string TXT_SELECT_GROUNDWORK {
            get {
                return ResourceManager.GetString("TXT_SELECT_GROUNDWORK", resourceCulture);
            }
        }

        internal static string TXT_SELECT_INCLUDE {
            get {
                return ResourceManager.GetString("TXT_SELECT_INCLUDE", resourceCulture);
            }
        }

        internal static string TXT_SELECT_KAISO {
            get {
                return ResourceManager.GetString("TXT_SELECT_KAISO", resourceCulture);
            }
        }

        internal static string TXT_SELECT_KAISO_IKA {
            get {
                return ResourceManager.GetString("TXT_SELECT_KAISO_IKA", resourceCulture);
            }
        }

        internal static string TXT_SELECT_LANGUAGE {
            get {
                return ResourceManager.GetString("TXT_SELECT_LANGUAGE", resourceCulture);
            }
        }

        internal static string TXT_SELECT_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_SELECT_MENSEKI", resourceCulture);
            }
        }

        internal static string TXT_SELECT_PAINT {
            get {
                return ResourceManager.GetString("TXT_SELECT_PAINT", resourceCulture);
            }
        }

        internal static string TXT_SELECT_RANGE {
            get {
                return ResourceManager.GetString("TXT_SELECT_RANGE", resourceCulture);
            }
        }

        internal static string TXT_SELECT_SEDAI {
            get {
                return ResourceManager.GetString("TXT_SELECT_SEDAI", resourceCulture);
            }
        }

        internal static string TXT_SELECT_SEKO {
            get {
                return ResourceManager.GetString("TXT_SELECT_SEKO", resourceCulture);
            }
        }

        internal static string TXT_SELECT_THERMAL {
            get {
                return ResourceManager.GetString("TXT_SELECT_THERMAL", resourceCulture);
            }
        }

        internal static string TXT_SELECT_TORIKOMI_FILE {
            get {
                return ResourceManager.GetString("TXT_SELECT_TORIKOMI_FILE", resourceCulture);
            }
        }

        internal static string TXT_SELECT_USER_CD {
            get {
                return ResourceManager.GetString("TXT_SELECT_USER_CD", resourceCulture);
            }
        }

        internal static string TXT_SELECTALL {
            get {
                return ResourceManager.GetString("TXT_SELECTALL", resourceCulture);
            }
        }

        internal static string TXT_SELECTCOLOR {
            get {
                return ResourceManager.GetString("TXT_SELECTCOLOR", resourceCulture);
            }
        }

        internal static string TXT_SENMONSEI {
            get {
                return ResourceManager.GetString("TXT_SENMONSEI", resourceCulture);
            }
        }

        internal static string TXT_SENTAKU {
            get {
                return ResourceManager.GetString("TXT_SENTAKU", resourceCulture);
            }
        }

        internal static string TXT_SENTAKU_CODE_BUKEN_SHUKEI {
            get {
                return ResourceManager.GetString("TXT_SENTAKU_CODE_BUKEN_SHUKEI", resourceCulture);
            }
        }

        internal static string TXT_SENTAKU_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_SENTAKU_UCHIWAKE", resourceCulture);
            }
        }

        internal static string TXT_SENTOPAGE_INJI {
            get {
                return ResourceManager.GetString("TXT_SENTOPAGE_INJI", resourceCulture);
            }
        }

        internal static string TXT_SENYU_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_SENYU_MENSEKI", resourceCulture);
            }
        }

        internal static string TXT_SERUBUNKATSU_KIKAKU {
            get {
                return ResourceManager.GetString("TXT_SERUBUNKATSU_KIKAKU", resourceCulture);
            }
        }

        internal static string TXT_SERUBUNKATSU_MEISHO {
            get {
                return ResourceManager.GetString("TXT_SERUBUNKATSU_MEISHO", resourceCulture);
            }
        }

        internal static string TXT_SERVER_NAME {
            get {
                return ResourceManager.GetString("TXT_SERVER_NAME", resourceCulture);
            }
        }

        internal static string TXT_SESYU_MEI {
            get {
                return ResourceManager.GetString("TXT_SESYU_MEI", resourceCulture);
            }
        }

        internal static string TXT_SET_FUSEN_TSUIKA_MEISAI {
            get {
                return ResourceManager.GetString("TXT_SET_FUSEN_TSUIKA_MEISAI", resourceCulture);
            }
        }

        internal static string TXT_SET_PRICE {
            get {
                return ResourceManager.GetString("TXT_SET_PRICE", resourceCulture);
            }
        }

        internal static string TXT_SETEI_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_SETEI_KINGAKU", resourceCulture);
            }
        }

        internal static string TXT_SETEI_NAME {
            get {
                return ResourceManager.GetString("TXT_SETEI_NAME", resourceCulture);
            }
        }

        internal static string TXT_SETEI_ON_OFF {
            get {
                return ResourceManager.GetString("TXT_SETEI_ON_OFF", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI {
            get {
                return ResourceManager.GetString("TXT_SETSUBI", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_GAIYO {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_GAIYO", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_GENKA {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_GENKA", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_ISHIKIMONO {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_ISHIKIMONO", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_KOJI {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_KOJI", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_KUBUN {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_KUBUN", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_NOBE {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_NOBE", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_SEKO_KBN {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_SEKO_KBN", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_SEKO_YOTO_KBN_INJI {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_SEKO_YOTO_KBN_INJI", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_SYOSHIKI_KUBUN {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_SYOSHIKI_KUBUN", resourceCulture);
            }
        }

        internal static string TXT_SETSUBI_YOTO_KBN {
            get {
                return ResourceManager.GetString("TXT_SETSUBI_YOTO_KBN", resourceCulture);
            }
        }

        internal static string TXT_SETSUBIBIKORAN {
            get {
                return ResourceManager.GetString("TXT_SETSUBIBIKORAN", resourceCulture);
            }
        }

        internal static string TXT_SETSUMEI_FUKUSUSENTAKU {
            get {
                return ResourceManager.GetString("TXT_SETSUMEI_FUKUSUSENTAKU", resourceCulture);
            }
        }

        internal static string TXT_SETTING {
            get {
                return ResourceManager.GetString("TXT_SETTING", resourceCulture);
            }
        }

        internal static string TXT_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_SETTINGS", resourceCulture);
            }
        }

        internal static string TXT_SHACHOMEI_INJI {
            get {
                return ResourceManager.GetString("TXT_SHACHOMEI_INJI", resourceCulture);
            }
        }

        internal static string TXT_SHAMEI {
            get {
                return ResourceManager.GetString("TXT_SHAMEI", resourceCulture);
            }
        }

        internal static string TXT_SHANAI_CHOHYO {
            get {
                return ResourceManager.GetString("TXT_SHANAI_CHOHYO", resourceCulture);
            }
        }

        internal static string TXT_SHANAIKANRI_CHOHYO {
            get {
                return ResourceManager.GetString("TXT_SHANAIKANRI_CHOHYO", resourceCulture);
            }
        }

        internal static string TXT_SHANAIKANRI_CHOHYO_KOYU_SETTEI {
            get {
                return ResourceManager.GetString("TXT_SHANAIKANRI_CHOHYO_KOYU_SETTEI", resourceCulture);
            }
        }

        internal static string TXT_SHARO_YUKA_KAJU {
            get {
                return ResourceManager.GetString("TXT_SHARO_YUKA_KAJU", resourceCulture);
            }
        }

        internal static string TXT_SHEET_DIVISION {
            get {
                return ResourceManager.GetString("TXT_SHEET_DIVISION", resourceCulture);
            }
        }

        internal static string TXT_SHEETBUNKATSU {
            get {
                return ResourceManager.GetString("TXT_SHEETBUNKATSU", resourceCulture);
            }
        }

        internal static string TXT_SHEETKETSUGO {
            get {
                return ResourceManager.GetString("TXT_SHEETKETSUGO", resourceCulture);
            }
        }
    }
}
