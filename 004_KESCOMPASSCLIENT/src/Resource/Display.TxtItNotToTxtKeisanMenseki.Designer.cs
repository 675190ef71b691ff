namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string TXT_IT_NOT_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_IT_NOT_OUTPUT", resourceCulture);
            }
        }
        
        internal static string TXT_IT_NOT_PRINT {
            get {
                return ResourceManager.GetString("TXT_IT_NOT_PRINT", resourceCulture);
            }
        }
        
        internal static string TXT_IT_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_IT_OUTPUT", resourceCulture);
            }
        }
        
        internal static string TXT_IT_PRINT {
            get {
                return ResourceManager.GetString("TXT_IT_PRINT", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM {
            get {
                return ResourceManager.GetString("TXT_ITEM", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM_CLASS {
            get {
                return ResourceManager.GetString("TXT_ITEM_CLASS", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM_COMMENT {
            get {
                return ResourceManager.GetString("TXT_ITEM_COMMENT", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM_DETAILS_NOT {
            get {
                return ResourceManager.GetString("TXT_ITEM_DETAILS_NOT", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM_DETAILS_ROW_NUM {
            get {
                return ResourceManager.GetString("TXT_ITEM_DETAILS_ROW_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM_DETAILS_TITLE_ROW {
            get {
                return ResourceManager.GetString("TXT_ITEM_DETAILS_TITLE_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM_DETERMINATION {
            get {
                return ResourceManager.GetString("TXT_ITEM_DETERMINATION", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM_RANGE {
            get {
                return ResourceManager.GetString("TXT_ITEM_RANGE", resourceCulture);
            }
        }
        
        internal static string TXT_ITEM_SHIWAKE {
            get {
                return ResourceManager.GetString("TXT_ITEM_SHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_ITHIBANKUHAKU_ORIKAESU {
            get {
                return ResourceManager.GetString("TXT_ITHIBANKUHAKU_ORIKAESU", resourceCulture);
            }
        }
        
        internal static string TXT_JAPANESE {
            get {
                return ResourceManager.GetString("TXT_JAPANESE", resourceCulture);
            }
        }
        
        internal static string TXT_JIDO_SAKUSEI_SHOSAI {
            get {
                return ResourceManager.GetString("TXT_JIDO_SAKUSEI_SHOSAI", resourceCulture);
            }
        }
        
        internal static string TXT_JIDO_SHUDO_KBN {
            get {
                return ResourceManager.GetString("TXT_JIDO_SHUDO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_JIGYO_SHUTAI {
            get {
                return ResourceManager.GetString("TXT_JIGYO_SHUTAI", resourceCulture);
            }
        }
        
        internal static string TXT_JIGYOCHIIKI {
            get {
                return ResourceManager.GetString("TXT_JIGYOCHIIKI", resourceCulture);
            }
        }
        
        internal static string TXT_JIKO_JOKEN {
            get {
                return ResourceManager.GetString("TXT_JIKO_JOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_JIKO_YOSAN_DAI1KAISO {
            get {
                return ResourceManager.GetString("TXT_JIKO_YOSAN_DAI1KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_JIKO_YOSAN_DAI2KAISO {
            get {
                return ResourceManager.GetString("TXT_JIKO_YOSAN_DAI2KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_JIKO_YOSAN_DAI3KAISO {
            get {
                return ResourceManager.GetString("TXT_JIKO_YOSAN_DAI3KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_JIKO_YOSAN_SYSTEM_CODE {
            get {
                return ResourceManager.GetString("TXT_JIKO_YOSAN_SYSTEM_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_JIKOYOSAN_MASTER {
            get {
                return ResourceManager.GetString("TXT_JIKOYOSAN_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_JIKOYOSAN_PRINT {
            get {
                return ResourceManager.GetString("TXT_JIKOYOSAN_PRINT", resourceCulture);
            }
        }
        
        internal static string TXT_JIKOYOSAN_PRINT_SHOSHIKI {
            get {
                return ResourceManager.GetString("TXT_JIKOYOSAN_PRINT_SHOSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_JIKOYOSAN_PRINT_SHOSHIKI_SETEI {
            get {
                return ResourceManager.GetString("TXT_JIKOYOSAN_PRINT_SHOSHIKI_SETEI", resourceCulture);
            }
        }
        
        internal static string TXT_JIMU_SOKO_YUKA {
            get {
                return ResourceManager.GetString("TXT_JIMU_SOKO_YUKA", resourceCulture);
            }
        }
        
        internal static string TXT_JIMUSHITSU_BENJO {
            get {
                return ResourceManager.GetString("TXT_JIMUSHITSU_BENJO", resourceCulture);
            }
        }
        
        internal static string TXT_JISHA_TANKA {
            get {
                return ResourceManager.GetString("TXT_JISHA_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_JISSAIPAGE_INJI {
            get {
                return ResourceManager.GetString("TXT_JISSAIPAGE_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_JODAN {
            get {
                return ResourceManager.GetString("TXT_JODAN", resourceCulture);
            }
        }
        
        internal static string TXT_JODAN_INJI {
            get {
                return ResourceManager.GetString("TXT_JODAN_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_JOGE_INJI {
            get {
                return ResourceManager.GetString("TXT_JOGE_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_JOGEDAN {
            get {
                return ResourceManager.GetString("TXT_JOGEDAN", resourceCulture);
            }
        }
        
        internal static string TXT_JOINT {
            get {
                return ResourceManager.GetString("TXT_JOINT", resourceCulture);
            }
        }
        
        internal static string TXT_JOKEN_FROM {
            get {
                return ResourceManager.GetString("TXT_JOKEN_FROM", resourceCulture);
            }
        }
        
        internal static string TXT_JOKEN_RANGE {
            get {
                return ResourceManager.GetString("TXT_JOKEN_RANGE", resourceCulture);
            }
        }
        
        internal static string TXT_JOKEN_SIMULATION_SOUGAKU {
            get {
                return ResourceManager.GetString("TXT_JOKEN_SIMULATION_SOUGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_JOKEN_SIMULATION_SURYO {
            get {
                return ResourceManager.GetString("TXT_JOKEN_SIMULATION_SURYO", resourceCulture);
            }
        }
        
        internal static string TXT_JOKEN_SIMULATION_TANKA {
            get {
                return ResourceManager.GetString("TXT_JOKEN_SIMULATION_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_JOKEN_TO {
            get {
                return ResourceManager.GetString("TXT_JOKEN_TO", resourceCulture);
            }
        }
        
        internal static string TXT_JOKEN_WARIKAKE {
            get {
                return ResourceManager.GetString("TXT_JOKEN_WARIKAKE", resourceCulture);
            }
        }
        
        internal static string TXT_JOUKINOTOORI_ASG {
            get {
                return ResourceManager.GetString("TXT_JOUKINOTOORI_ASG", resourceCulture);
            }
        }
        
        internal static string TXT_JUCHU_BANGO {
            get {
                return ResourceManager.GetString("TXT_JUCHU_BANGO", resourceCulture);
            }
        }
        
        internal static string TXT_JUCHU_NAIYO {
            get {
                return ResourceManager.GetString("TXT_JUCHU_NAIYO", resourceCulture);
            }
        }
        
        internal static string TXT_JUMP {
            get {
                return ResourceManager.GetString("TXT_JUMP", resourceCulture);
            }
        }
        
        internal static string TXT_JUNI {
            get {
                return ResourceManager.GetString("TXT_JUNI", resourceCulture);
            }
        }
        
        internal static string TXT_JUTYU_HOSHIKI {
            get {
                return ResourceManager.GetString("TXT_JUTYU_HOSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_JUTYU_KEISHIKI {
            get {
                return ResourceManager.GetString("TXT_JUTYU_KEISHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_JV_KUBUN {
            get {
                return ResourceManager.GetString("TXT_JV_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_JV_MEMBER {
            get {
                return ResourceManager.GetString("TXT_JV_MEMBER", resourceCulture);
            }
        }
        
        internal static string TXT_JYOKEN {
            get {
                return ResourceManager.GetString("TXT_JYOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI {
            get {
                return ResourceManager.GetString("TXT_KAGAMI", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI_FONT {
            get {
                return ResourceManager.GetString("TXT_KAGAMI_FONT", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI_JOKEN_MASTER {
            get {
                return ResourceManager.GetString("TXT_KAGAMI_JOKEN_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI_SENTAKU {
            get {
                return ResourceManager.GetString("TXT_KAGAMI_SENTAKU", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI_SETTEI {
            get {
                return ResourceManager.GetString("TXT_KAGAMI_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI_TITLE {
            get {
                return ResourceManager.GetString("TXT_KAGAMI_TITLE", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI_TYPE {
            get {
                return ResourceManager.GetString("TXT_KAGAMI_TYPE", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI_YOKOSHO {
            get {
                return ResourceManager.GetString("TXT_KAGAMI_YOKOSHO", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMI_YOKOSHO_SETTING {
            get {
                return ResourceManager.GetString("TXT_KAGAMI_YOKOSHO_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_KAGAMIYOKOSHO {
            get {
                return ResourceManager.GetString("TXT_KAGAMIYOKOSHO", resourceCulture);
            }
        }
        
        internal static string TXT_KAGETSU {
            get {
                return ResourceManager.GetString("TXT_KAGETSU", resourceCulture);
            }
        }
        
        internal static string TXT_KAGETSUKAN {
            get {
                return ResourceManager.GetString("TXT_KAGETSUKAN", resourceCulture);
            }
        }
        
        internal static string TXT_KAI {
            get {
                return ResourceManager.GetString("TXT_KAI", resourceCulture);
            }
        }
        
        internal static string TXT_KAI_INF {
            get {
                return ResourceManager.GetString("TXT_KAI_INF", resourceCulture);
            }
        }
        
        internal static string TXT_KAI_PAGE {
            get {
                return ResourceManager.GetString("TXT_KAI_PAGE", resourceCulture);
            }
        }
        
        internal static string TXT_KAI_SHUBETU {
            get {
                return ResourceManager.GetString("TXT_KAI_SHUBETU", resourceCulture);
            }
        }
        
        internal static string TXT_KAI_SOKO_YUKA_KAJU {
            get {
                return ResourceManager.GetString("TXT_KAI_SOKO_YUKA_KAJU", resourceCulture);
            }
        }
        
        internal static string TXT_KAI_TANI {
            get {
                return ResourceManager.GetString("TXT_KAI_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_KAIGYOCODE_SAKUJO {
            get {
                return ResourceManager.GetString("TXT_KAIGYOCODE_SAKUJO", resourceCulture);
            }
        }
        
        internal static string TXT_KAIKEI_ROW {
            get {
                return ResourceManager.GetString("TXT_KAIKEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_KAIKO {
            get {
                return ResourceManager.GetString("TXT_KAIKO", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA_NAME {
            get {
                return ResourceManager.GetString("TXT_KAISHA_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA1 {
            get {
                return ResourceManager.GetString("TXT_KAISHA1", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA10 {
            get {
                return ResourceManager.GetString("TXT_KAISHA10", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA2 {
            get {
                return ResourceManager.GetString("TXT_KAISHA2", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA3 {
            get {
                return ResourceManager.GetString("TXT_KAISHA3", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA4 {
            get {
                return ResourceManager.GetString("TXT_KAISHA4", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA5 {
            get {
                return ResourceManager.GetString("TXT_KAISHA5", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA6 {
            get {
                return ResourceManager.GetString("TXT_KAISHA6", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA7 {
            get {
                return ResourceManager.GetString("TXT_KAISHA7", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA8 {
            get {
                return ResourceManager.GetString("TXT_KAISHA8", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHA9 {
            get {
                return ResourceManager.GetString("TXT_KAISHA9", resourceCulture);
            }
        }
        
        internal static string TXT_KAISHU_YUKA_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_KAISHU_YUKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO {
            get {
                return ResourceManager.GetString("TXT_KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_1 {
            get {
                return ResourceManager.GetString("TXT_KAISO_1", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_10 {
            get {
                return ResourceManager.GetString("TXT_KAISO_10", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_11 {
            get {
                return ResourceManager.GetString("TXT_KAISO_11", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_12 {
            get {
                return ResourceManager.GetString("TXT_KAISO_12", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_13 {
            get {
                return ResourceManager.GetString("TXT_KAISO_13", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_14 {
            get {
                return ResourceManager.GetString("TXT_KAISO_14", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_15 {
            get {
                return ResourceManager.GetString("TXT_KAISO_15", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_2 {
            get {
                return ResourceManager.GetString("TXT_KAISO_2", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_3 {
            get {
                return ResourceManager.GetString("TXT_KAISO_3", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_4 {
            get {
                return ResourceManager.GetString("TXT_KAISO_4", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_5 {
            get {
                return ResourceManager.GetString("TXT_KAISO_5", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_6 {
            get {
                return ResourceManager.GetString("TXT_KAISO_6", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_7 {
            get {
                return ResourceManager.GetString("TXT_KAISO_7", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_8 {
            get {
                return ResourceManager.GetString("TXT_KAISO_8", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_9 {
            get {
                return ResourceManager.GetString("TXT_KAISO_9", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_CD {
            get {
                return ResourceManager.GetString("TXT_KAISO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_HASU_CHOSEI_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_KAISO_HASU_CHOSEI_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_HASU_MST {
            get {
                return ResourceManager.GetString("TXT_KAISO_HASU_MST", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_INPUT_ATO {
            get {
                return ResourceManager.GetString("TXT_KAISO_INPUT_ATO", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_JOHO {
            get {
                return ResourceManager.GetString("TXT_KAISO_JOHO", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_KAISO_KINGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_NM {
            get {
                return ResourceManager.GetString("TXT_KAISO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_NO {
            get {
                return ResourceManager.GetString("TXT_KAISO_NO", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_NO_FURU {
            get {
                return ResourceManager.GetString("TXT_KAISO_NO_FURU", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_NO_FURU_E_RETSU {
            get {
                return ResourceManager.GetString("TXT_KAISO_NO_FURU_E_RETSU", resourceCulture);
            }
        }
        
        internal static string TXT_KAISO_NO_FURU_F_RETSU {
            get {
                return ResourceManager.GetString("TXT_KAISO_NO_FURU_F_RETSU", resourceCulture);
            }
        }
        
        internal static string TXT_KAISOMEISHO_SEIKEI {
            get {
                return ResourceManager.GetString("TXT_KAISOMEISHO_SEIKEI", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU {
            get {
                return ResourceManager.GetString("TXT_KAISU", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU1 {
            get {
                return ResourceManager.GetString("TXT_KAISU1", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU10 {
            get {
                return ResourceManager.GetString("TXT_KAISU10", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU2 {
            get {
                return ResourceManager.GetString("TXT_KAISU2", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU3 {
            get {
                return ResourceManager.GetString("TXT_KAISU3", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU4 {
            get {
                return ResourceManager.GetString("TXT_KAISU4", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU5 {
            get {
                return ResourceManager.GetString("TXT_KAISU5", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU6 {
            get {
                return ResourceManager.GetString("TXT_KAISU6", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU7 {
            get {
                return ResourceManager.GetString("TXT_KAISU7", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU8 {
            get {
                return ResourceManager.GetString("TXT_KAISU8", resourceCulture);
            }
        }
        
        internal static string TXT_KAISU9 {
            get {
                return ResourceManager.GetString("TXT_KAISU9", resourceCulture);
            }
        }
        
        internal static string TXT_KAITAI_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_KAITAI_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_KAITOU_KG {
            get {
                return ResourceManager.GetString("TXT_KAITOU_KG", resourceCulture);
            }
        }
        
        internal static string TXT_KAKAKU_LEVEL_INSHO {
            get {
                return ResourceManager.GetString("TXT_KAKAKU_LEVEL_INSHO", resourceCulture);
            }
        }
        
        internal static string TXT_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_KAKERITSU_CHG {
            get {
                return ResourceManager.GetString("TXT_KAKERITSU_CHG", resourceCulture);
            }
        }
        
        internal static string TXT_KAKERITSU_SETEI {
            get {
                return ResourceManager.GetString("TXT_KAKERITSU_SETEI", resourceCulture);
            }
        }
        
        internal static string TXT_KAKEZAN_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_KAKEZAN_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_KAKKO_KAGETSU {
            get {
                return ResourceManager.GetString("TXT_KAKKO_KAGETSU", resourceCulture);
            }
        }
        
        internal static string TXT_KAKO {
            get {
                return ResourceManager.GetString("TXT_KAKO", resourceCulture);
            }
        }
        
        internal static string TXT_KAKO_ATO {
            get {
                return ResourceManager.GetString("TXT_KAKO_ATO", resourceCulture);
            }
        }
        
        internal static string TXT_KAKO_MAE {
            get {
                return ResourceManager.GetString("TXT_KAKO_MAE", resourceCulture);
            }
        }
        
        internal static string TXT_KAKO_SHITEN {
            get {
                return ResourceManager.GetString("TXT_KAKO_SHITEN", resourceCulture);
            }
        }
        
        internal static string TXT_KAKUNIN {
            get {
                return ResourceManager.GetString("TXT_KAKUNIN", resourceCulture);
            }
        }
        
        internal static string TXT_KAKUSHU_MASTER {
            get {
                return ResourceManager.GetString("TXT_KAKUSHU_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU {
            get {
                return ResourceManager.GetString("TXT_KAMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_CD_ICHI {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_CD_ICHI", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_ICHI_JOKEN {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_ICHI_JOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_ICHIJOKEN {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_ICHIJOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_KBN {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_MEI {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_MEI", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_MEISHO_ICHI {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_MEISHO_ICHI", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_NAME {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_UCHIWAKESHO {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_UCHIWAKESHO", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKUBETSU_SHUKEI {
            get {
                return ResourceManager.GetString("TXT_KAMOKUBETSU_SHUKEI", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKUBETSU_SHUTSURYOKU {
            get {
                return ResourceManager.GetString("TXT_KAMOKUBETSU_SHUTSURYOKU", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKUBETSU_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_KAMOKUBETSU_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKUBETSU_UCHIWAKESHO {
            get {
                return ResourceManager.GetString("TXT_KAMOKUBETSU_UCHIWAKESHO", resourceCulture);
            }
        }
        
        internal static string TXT_KANA {
            get {
                return ResourceManager.GetString("TXT_KANA", resourceCulture);
            }
        }
        
        internal static string TXT_KANKEIGIRI_ROW {
            get {
                return ResourceManager.GetString("TXT_KANKEIGIRI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_KANKOBUTSU_TANKA {
            get {
                return ResourceManager.GetString("TXT_KANKOBUTSU_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_KANKYO_SETTING {
            get {
                return ResourceManager.GetString("TXT_KANKYO_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_KANMA_KUGIRI {
            get {
                return ResourceManager.GetString("TXT_KANMA_KUGIRI", resourceCulture);
            }
        }
        
        internal static string TXT_KANMIN_KUBUN {
            get {
                return ResourceManager.GetString("TXT_KANMIN_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_KANRI_EXPORT {
            get {
                return ResourceManager.GetString("TXT_KANRI_EXPORT", resourceCulture);
            }
        }
        
        internal static string TXT_KANRI_IMPORT {
            get {
                return ResourceManager.GetString("TXT_KANRI_IMPORT", resourceCulture);
            }
        }
        
        internal static string TXT_KANRI_INF_IO {
            get {
                return ResourceManager.GetString("TXT_KANRI_INF_IO", resourceCulture);
            }
        }
        
        internal static string TXT_KANRIINF {
            get {
                return ResourceManager.GetString("TXT_KANRIINF", resourceCulture);
            }
        }
        
        internal static string TXT_KANSEI_NEN {
            get {
                return ResourceManager.GetString("TXT_KANSEI_NEN", resourceCulture);
            }
        }
        
        internal static string TXT_KANSEI_NENGAPI_HYOGEN {
            get {
                return ResourceManager.GetString("TXT_KANSEI_NENGAPI_HYOGEN", resourceCulture);
            }
        }
        
        internal static string TXT_KANSEI_TUKI {
            get {
                return ResourceManager.GetString("TXT_KANSEI_TUKI", resourceCulture);
            }
        }
        
        internal static string TXT_KANZAN_MENSEKI_TANI {
            get {
                return ResourceManager.GetString("TXT_KANZAN_MENSEKI_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_KASETSU_KEIKAKU {
            get {
                return ResourceManager.GetString("TXT_KASETSU_KEIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_KASHIYUKA_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_KASHIYUKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_KASHO_RANGE {
            get {
                return ResourceManager.GetString("TXT_KASHO_RANGE", resourceCulture);
            }
        }
        
        internal static string TXT_KATAWAKU {
            get {
                return ResourceManager.GetString("TXT_KATAWAKU", resourceCulture);
            }
        }
        
        internal static string TXT_KBN_MEISHO {
            get {
                return ResourceManager.GetString("TXT_KBN_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_KEEP_HASU {
            get {
                return ResourceManager.GetString("TXT_KEEP_HASU", resourceCulture);
            }
        }
        
        internal static string TXT_KEHI_INF {
            get {
                return ResourceManager.GetString("TXT_KEHI_INF", resourceCulture);
            }
        }
        
        internal static string TXT_KEHI_KG_TOTAL {
            get {
                return ResourceManager.GetString("TXT_KEHI_KG_TOTAL", resourceCulture);
            }
        }
        
        internal static string TXT_KEHI_RATIO {
            get {
                return ResourceManager.GetString("TXT_KEHI_RATIO", resourceCulture);
            }
        }
        
        internal static string TXT_KEI {
            get {
                return ResourceManager.GetString("TXT_KEI", resourceCulture);
            }
        }
        
        internal static string TXT_KEI_BANGO {
            get {
                return ResourceManager.GetString("TXT_KEI_BANGO", resourceCulture);
            }
        }
        
        internal static string TXT_KEI_KBN {
            get {
                return ResourceManager.GetString("TXT_KEI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_KEI_LEVEL_KBN_DEL {
            get {
                return ResourceManager.GetString("TXT_KEI_LEVEL_KBN_DEL", resourceCulture);
            }
        }
        
        internal static string TXT_KEI_ROW {
            get {
                return ResourceManager.GetString("TXT_KEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_KEIGYO {
            get {
                return ResourceManager.GetString("TXT_KEIGYO", resourceCulture);
            }
        }
        
        internal static string TXT_KEIGYO_UCHIWAKENAME_INJI {
            get {
                return ResourceManager.GetString("TXT_KEIGYO_UCHIWAKENAME_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_KEIHI_ROW {
            get {
                return ResourceManager.GetString("TXT_KEIHI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_KEIHI_ROW_COLOR {
            get {
                return ResourceManager.GetString("TXT_KEIHI_ROW_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_KEIHI_RT {
            get {
                return ResourceManager.GetString("TXT_KEIHI_RT", resourceCulture);
            }
        }
        
        internal static string TXT_KEIHIKOMI_KG {
            get {
                return ResourceManager.GetString("TXT_KEIHIKOMI_KG", resourceCulture);
            }
        }
        
        internal static string TXT_KEIHIKOMI_TN {
            get {
                return ResourceManager.GetString("TXT_KEIHIKOMI_TN", resourceCulture);
            }
        }
        
        internal static string TXT_KEIHYOGEN_TYPE {
            get {
                return ResourceManager.GetString("TXT_KEIHYOGEN_TYPE", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAI_TAISHOGAI {
            get {
                return ResourceManager.GetString("TXT_KEISAI_TAISHOGAI", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_KG {
            get {
                return ResourceManager.GetString("TXT_KEISAN_KG", resourceCulture);
            }
        }
        
        internal static string TXT_KEISAN_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_KEISAN_MENSEKI", resourceCulture);
            }
        }
    }
}
