namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string TXT_OFFER_ITEM_COMMENTROW {
            get {
                return ResourceManager.GetString("TXT_OFFER_ITEM_COMMENTROW", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_ITEM_TOTALROW {
            get {
                return ResourceManager.GetString("TXT_OFFER_ITEM_TOTALROW", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_PLACE {
            get {
                return ResourceManager.GetString("TXT_OFFER_PLACE", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_SIDE {
            get {
                return ResourceManager.GetString("TXT_OFFER_SIDE", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_UNITPRICE {
            get {
                return ResourceManager.GetString("TXT_OFFER_UNITPRICE", resourceCulture);
            }
        }
        
        internal static string TXT_OGATA {
            get {
                return ResourceManager.GetString("TXT_OGATA", resourceCulture);
            }
        }
        
        internal static string TXT_OHISASHI_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_OHISASHI_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_OKIKIIRI_SETTING {
            get {
                return ResourceManager.GetString("TXT_OKIKIIRI_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_OKINIIRI_TAB {
            get {
                return ResourceManager.GetString("TXT_OKINIIRI_TAB", resourceCulture);
            }
        }
        
        internal static string TXT_OKUJO_CHUSHAJO_DAISU {
            get {
                return ResourceManager.GetString("TXT_OKUJO_CHUSHAJO_DAISU", resourceCulture);
            }
        }
        
        internal static string TXT_OLD_PASSWORD {
            get {
                return ResourceManager.GetString("TXT_OLD_PASSWORD", resourceCulture);
            }
        }
        
        internal static string TXT_OMOJI_KOMOJI_CHECK {
            get {
                return ResourceManager.GetString("TXT_OMOJI_KOMOJI_CHECK", resourceCulture);
            }
        }
        
        internal static string TXT_ON {
            get {
                return ResourceManager.GetString("TXT_ON", resourceCulture);
            }
        }
        
        internal static string TXT_ONE_AT_WHOLE {
            get {
                return ResourceManager.GetString("TXT_ONE_AT_WHOLE", resourceCulture);
            }
        }
        
        internal static string TXT_ONE_PAGE {
            get {
                return ResourceManager.GetString("TXT_ONE_PAGE", resourceCulture);
            }
        }
        
        internal static string TXT_ONE_PARAGRAPHS {
            get {
                return ResourceManager.GetString("TXT_ONE_PARAGRAPHS", resourceCulture);
            }
        }
        
        internal static string TXT_ONE_SET {
            get {
                return ResourceManager.GetString("TXT_ONE_SET", resourceCulture);
            }
        }
        
        internal static string TXT_ONE_STEP {
            get {
                return ResourceManager.GetString("TXT_ONE_STEP", resourceCulture);
            }
        }
        
        internal static string TXT_ONE_STEP_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_ONE_STEP_OUTPUT", resourceCulture);
            }
        }
        
        internal static string TXT_OPEN {
            get {
                return ResourceManager.GetString("TXT_OPEN", resourceCulture);
            }
        }
        
        internal static string TXT_OPTION {
            get {
                return ResourceManager.GetString("TXT_OPTION", resourceCulture);
            }
        }
        
        internal static string TXT_OPTIONAL {
            get {
                return ResourceManager.GetString("TXT_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string TXT_OR {
            get {
                return ResourceManager.GetString("TXT_OR", resourceCulture);
            }
        }
        
        internal static string TXT_OR_COND {
            get {
                return ResourceManager.GetString("TXT_OR_COND", resourceCulture);
            }
        }
        
        internal static string TXT_ORDER_PRIORITY {
            get {
                return ResourceManager.GetString("TXT_ORDER_PRIORITY", resourceCulture);
            }
        }
        
        internal static string TXT_OSATSU_KEITAI {
            get {
                return ResourceManager.GetString("TXT_OSATSU_KEITAI", resourceCulture);
            }
        }
        
        internal static string TXT_OTHER {
            get {
                return ResourceManager.GetString("TXT_OTHER", resourceCulture);
            }
        }
        
        internal static string TXT_OUCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_OUCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_OUR_PRIORITY {
            get {
                return ResourceManager.GetString("TXT_OUR_PRIORITY", resourceCulture);
            }
        }
        
        internal static string TXT_OUT_COMP_CHG_MST_VERSION {
            get {
                return ResourceManager.GetString("TXT_OUT_COMP_CHG_MST_VERSION", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_AJ {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_AJ", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_COL_ENG {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_COL_ENG", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_DATAFORMAT {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_DATAFORMAT", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_DATATYPE {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_DATATYPE", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_FILENAME {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_FILENAME", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_FILESHEET {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_FILESHEET", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_HISU {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_HISU", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_KAISHA {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_KAISHA", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_KANZAN {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_KANZAN", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_ORDER {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_ORDER", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_TANKA {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_WARNING_MEISAI_TO_KEI_FALSE {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_WARNING_MEISAI_TO_KEI_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_OUTPUT_WARNING_MEISAI_TO_KEI_TRUE {
            get {
                return ResourceManager.GetString("TXT_OUTPUT_WARNING_MEISAI_TO_KEI_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_OUTSIDE_GRADE {
            get {
                return ResourceManager.GetString("TXT_OUTSIDE_GRADE", resourceCulture);
            }
        }
        
        internal static string TXT_OVERLAPPING_ISHIKI {
            get {
                return ResourceManager.GetString("TXT_OVERLAPPING_ISHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_OVERWRITE_EXISTING {
            get {
                return ResourceManager.GetString("TXT_OVERWRITE_EXISTING", resourceCulture);
            }
        }
        
        internal static string TXT_OYA_KAISO {
            get {
                return ResourceManager.GetString("TXT_OYA_KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_OYA_KAISO_NM {
            get {
                return ResourceManager.GetString("TXT_OYA_KAISO_NM", resourceCulture);
            }
        }
        
        internal static string TXT_OYA_KAISO_NM_BLANK {
            get {
                return ResourceManager.GetString("TXT_OYA_KAISO_NM_BLANK", resourceCulture);
            }
        }
        
        internal static string TXT_OYA_KIKAKU {
            get {
                return ResourceManager.GetString("TXT_OYA_KIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_OYA_MEISHO {
            get {
                return ResourceManager.GetString("TXT_OYA_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_OYA_PROJECT {
            get {
                return ResourceManager.GetString("TXT_OYA_PROJECT", resourceCulture);
            }
        }
        
        internal static string TXT_OYA_PROJECT_NAME {
            get {
                return ResourceManager.GetString("TXT_OYA_PROJECT_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_OYANM_KUHAKU_ORDER {
            get {
                return ResourceManager.GetString("TXT_OYANM_KUHAKU_ORDER", resourceCulture);
            }
        }
        
        internal static string TXT_OYAUCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_OYAUCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_P {
            get {
                return ResourceManager.GetString("TXT_P", resourceCulture);
            }
        }
        
        internal static string TXT_P_TANTO {
            get {
                return ResourceManager.GetString("TXT_P_TANTO", resourceCulture);
            }
        }
        
        internal static string TXT_P_TANTO_CODE {
            get {
                return ResourceManager.GetString("TXT_P_TANTO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_ALL_ROW_NUM {
            get {
                return ResourceManager.GetString("TXT_PAGE_ALL_ROW_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_BREAK {
            get {
                return ResourceManager.GetString("TXT_PAGE_BREAK", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_FUGO {
            get {
                return ResourceManager.GetString("TXT_PAGE_FUGO", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_NO {
            get {
                return ResourceManager.GetString("TXT_PAGE_NO", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_ROW_SETUP {
            get {
                return ResourceManager.GetString("TXT_PAGE_ROW_SETUP", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_SETTEI {
            get {
                return ResourceManager.GetString("TXT_PAGE_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_SHITEI {
            get {
                return ResourceManager.GetString("TXT_PAGE_SHITEI", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_SHITEI_RANGE {
            get {
                return ResourceManager.GetString("TXT_PAGE_SHITEI_RANGE", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_START_ROW {
            get {
                return ResourceManager.GetString("TXT_PAGE_START_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_TOP_START_ROW {
            get {
                return ResourceManager.GetString("TXT_PAGE_TOP_START_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_PAGE_TYPE {
            get {
                return ResourceManager.GetString("TXT_PAGE_TYPE", resourceCulture);
            }
        }
        
        internal static string TXT_PAGENO_CHANGE {
            get {
                return ResourceManager.GetString("TXT_PAGENO_CHANGE", resourceCulture);
            }
        }
        
        internal static string TXT_PAGES_COL_SETUP {
            get {
                return ResourceManager.GetString("TXT_PAGES_COL_SETUP", resourceCulture);
            }
        }
        
        internal static string TXT_PAGES_DETAILS_ITEM_ROW {
            get {
                return ResourceManager.GetString("TXT_PAGES_DETAILS_ITEM_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_PAGES_NUM_OUTPUT_POINT {
            get {
                return ResourceManager.GetString("TXT_PAGES_NUM_OUTPUT_POINT", resourceCulture);
            }
        }
        
        internal static string TXT_PAGETYPE_UNDERLINE {
            get {
                return ResourceManager.GetString("TXT_PAGETYPE_UNDERLINE", resourceCulture);
            }
        }
        
        internal static string TXT_PARAMETER {
            get {
                return ResourceManager.GetString("TXT_PARAMETER", resourceCulture);
            }
        }
        
        internal static string TXT_PASSWORD {
            get {
                return ResourceManager.GetString("TXT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string TXT_PASTE_INSERT {
            get {
                return ResourceManager.GetString("TXT_PASTE_INSERT", resourceCulture);
            }
        }
        
        internal static string TXT_PASTE_UPPER_CELL {
            get {
                return ResourceManager.GetString("TXT_PASTE_UPPER_CELL", resourceCulture);
            }
        }
        
        internal static string TXT_PASTE_UPPER_LINE {
            get {
                return ResourceManager.GetString("TXT_PASTE_UPPER_LINE", resourceCulture);
            }
        }
        
        internal static string TXT_PATTERN {
            get {
                return ResourceManager.GetString("TXT_PATTERN", resourceCulture);
            }
        }
        
        internal static string TXT_PER_70 {
            get {
                return ResourceManager.GetString("TXT_PER_70", resourceCulture);
            }
        }
        
        internal static string TXT_PERCENT {
            get {
                return ResourceManager.GetString("TXT_PERCENT", resourceCulture);
            }
        }
        
        internal static string TXT_PERCENT_IJO {
            get {
                return ResourceManager.GetString("TXT_PERCENT_IJO", resourceCulture);
            }
        }
        
        internal static string TXT_PERCENT_SETEI {
            get {
                return ResourceManager.GetString("TXT_PERCENT_SETEI", resourceCulture);
            }
        }
        
        internal static string TXT_PERIOD_MULTI {
            get {
                return ResourceManager.GetString("TXT_PERIOD_MULTI", resourceCulture);
            }
        }
        
        internal static string TXT_PH {
            get {
                return ResourceManager.GetString("TXT_PH", resourceCulture);
            }
        }
        
        internal static string TXT_PH_KAISU {
            get {
                return ResourceManager.GetString("TXT_PH_KAISU", resourceCulture);
            }
        }
        
        internal static string TXT_PHI {
            get {
                return ResourceManager.GetString("TXT_PHI", resourceCulture);
            }
        }
        
        internal static string TXT_PM_SETUP {
            get {
                return ResourceManager.GetString("TXT_PM_SETUP", resourceCulture);
            }
        }
        
        internal static string TXT_PREFIX_GACCI {
            get {
                return ResourceManager.GetString("TXT_PREFIX_GACCI", resourceCulture);
            }
        }
        
        internal static string TXT_PRESENT_SETTING {
            get {
                return ResourceManager.GetString("TXT_PRESENT_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_PRESENTATION {
            get {
                return ResourceManager.GetString("TXT_PRESENTATION", resourceCulture);
            }
        }
        
        internal static string TXT_PRESET {
            get {
                return ResourceManager.GetString("TXT_PRESET", resourceCulture);
            }
        }
        
        internal static string TXT_PRESET_FILE {
            get {
                return ResourceManager.GetString("TXT_PRESET_FILE", resourceCulture);
            }
        }
        
        internal static string TXT_PREVIEW {
            get {
                return ResourceManager.GetString("TXT_PREVIEW", resourceCulture);
            }
        }
        
        internal static string TXT_PRICE {
            get {
                return ResourceManager.GetString("TXT_PRICE", resourceCulture);
            }
        }
        
        internal static string TXT_PRICE_ZERO_AUTO_CHANGE {
            get {
                return ResourceManager.GetString("TXT_PRICE_ZERO_AUTO_CHANGE", resourceCulture);
            }
        }
        
        internal static string TXT_PRICE2_UNSET {
            get {
                return ResourceManager.GetString("TXT_PRICE2_UNSET", resourceCulture);
            }
        }
        
        internal static string TXT_PRINT {
            get {
                return ResourceManager.GetString("TXT_PRINT", resourceCulture);
            }
        }
        
        internal static string TXT_PRINT_IMAGE {
            get {
                return ResourceManager.GetString("TXT_PRINT_IMAGE", resourceCulture);
            }
        }
        
        internal static string TXT_PRINT_KEI {
            get {
                return ResourceManager.GetString("TXT_PRINT_KEI", resourceCulture);
            }
        }
        
        internal static string TXT_PRINT_PAGE_COUNT {
            get {
                return ResourceManager.GetString("TXT_PRINT_PAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string TXT_PRINT_RANGE {
            get {
                return ResourceManager.GetString("TXT_PRINT_RANGE", resourceCulture);
            }
        }
        
        internal static string TXT_PRINT_SHOSHIKI {
            get {
                return ResourceManager.GetString("TXT_PRINT_SHOSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_PRINTER {
            get {
                return ResourceManager.GetString("TXT_PRINTER", resourceCulture);
            }
        }
        
        internal static string TXT_PRODUCT_NM {
            get {
                return ResourceManager.GetString("TXT_PRODUCT_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT {
            get {
                return ResourceManager.GetString("TXT_PROJECT", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_BUKEN_NAME {
            get {
                return ResourceManager.GetString("TXT_PROJECT_BUKEN_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_CODE {
            get {
                return ResourceManager.GetString("TXT_PROJECT_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_CODE_HAN {
            get {
                return ResourceManager.GetString("TXT_PROJECT_CODE_HAN", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_INFO_1 {
            get {
                return ResourceManager.GetString("TXT_PROJECT_INFO_1", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_INFO_2 {
            get {
                return ResourceManager.GetString("TXT_PROJECT_INFO_2", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_MEI {
            get {
                return ResourceManager.GetString("TXT_PROJECT_MEI", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_MEI_HAN {
            get {
                return ResourceManager.GetString("TXT_PROJECT_MEI_HAN", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_NAME {
            get {
                return ResourceManager.GetString("TXT_PROJECT_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_PROJECT_NM {
            get {
                return ResourceManager.GetString("TXT_PROJECT_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PUT_HANKAKU_SPACE {
            get {
                return ResourceManager.GetString("TXT_PUT_HANKAKU_SPACE", resourceCulture);
            }
        }
        
        internal static string TXT_QPM_SETUP {
            get {
                return ResourceManager.GetString("TXT_QPM_SETUP", resourceCulture);
            }
        }
        
        internal static string TXT_QUA_OR_UNIT_COMMENT {
            get {
                return ResourceManager.GetString("TXT_QUA_OR_UNIT_COMMENT", resourceCulture);
            }
        }
        
        internal static string TXT_QUA_OR_UNIT_SUMMARY {
            get {
                return ResourceManager.GetString("TXT_QUA_OR_UNIT_SUMMARY", resourceCulture);
            }
        }
        
        internal static string TXT_QUOTATIONCHIKAN {
            get {
                return ResourceManager.GetString("TXT_QUOTATIONCHIKAN", resourceCulture);
            }
        }
        
        internal static string TXT_RAKUSATSU_GYOSHA {
            get {
                return ResourceManager.GetString("TXT_RAKUSATSU_GYOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_RAKUSATSU_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_RAKUSATSU_KINGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_RAMP {
            get {
                return ResourceManager.GetString("TXT_RAMP", resourceCulture);
            }
        }
        
        internal static string TXT_RAMP_SLOPE_YUKA {
            get {
                return ResourceManager.GetString("TXT_RAMP_SLOPE_YUKA", resourceCulture);
            }
        }
        
        internal static string TXT_RANDOM_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_RANDOM_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_RANGAIPAGEKEI_INJI {
            get {
                return ResourceManager.GetString("TXT_RANGAIPAGEKEI_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_RANGE {
            get {
                return ResourceManager.GetString("TXT_RANGE", resourceCulture);
            }
        }
        
        internal static string TXT_RANGE_SPECIFICATION {
            get {
                return ResourceManager.GetString("TXT_RANGE_SPECIFICATION", resourceCulture);
            }
        }
        
        internal static string TXT_RATE {
            get {
                return ResourceManager.GetString("TXT_RATE", resourceCulture);
            }
        }
        
        internal static string TXT_RATE_KANZAN {
            get {
                return ResourceManager.GetString("TXT_RATE_KANZAN", resourceCulture);
            }
        }
        
        internal static string TXT_RATE_WITH_PER {
            get {
                return ResourceManager.GetString("TXT_RATE_WITH_PER", resourceCulture);
            }
        }
        
        internal static string TXT_REAPPLY_EXPLANATORY {
            get {
                return ResourceManager.GetString("TXT_REAPPLY_EXPLANATORY", resourceCulture);
            }
        }
        
        internal static string TXT_RECORD_ZOKUSEI {
            get {
                return ResourceManager.GetString("TXT_RECORD_ZOKUSEI", resourceCulture);
            }
        }
        
        internal static string TXT_REFFER_AGENCY {
            get {
                return ResourceManager.GetString("TXT_REFFER_AGENCY", resourceCulture);
            }
        }
        
        internal static string TXT_REGISTERED_COMPANY_NAME {
            get {
                return ResourceManager.GetString("TXT_REGISTERED_COMPANY_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_RELATION_OFF {
            get {
                return ResourceManager.GetString("TXT_RELATION_OFF", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS {
            get {
                return ResourceManager.GetString("TXT_REMARKS", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_CHAR_COUNT {
            get {
                return ResourceManager.GetString("TXT_REMARKS_CHAR_COUNT", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_CM_COMMENT {
            get {
                return ResourceManager.GetString("TXT_REMARKS_CM_COMMENT", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_COL {
            get {
                return ResourceManager.GetString("TXT_REMARKS_COL", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_COMMENT_IMPORT {
            get {
                return ResourceManager.GetString("TXT_REMARKS_COMMENT_IMPORT", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_COMMENT_NOT_IMPORT {
            get {
                return ResourceManager.GetString("TXT_REMARKS_COMMENT_NOT_IMPORT", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_LOWER {
            get {
                return ResourceManager.GetString("TXT_REMARKS_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_PRINT_SETUP {
            get {
                return ResourceManager.GetString("TXT_REMARKS_PRINT_SETUP", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_START_PAGE {
            get {
                return ResourceManager.GetString("TXT_REMARKS_START_PAGE", resourceCulture);
            }
        }
        
        internal static string TXT_REMARKS_UPPER {
            get {
                return ResourceManager.GetString("TXT_REMARKS_UPPER", resourceCulture);
            }
        }
        
        internal static string TXT_REMOVEALLFILTER {
            get {
                return ResourceManager.GetString("TXT_REMOVEALLFILTER", resourceCulture);
            }
        }
        
        internal static string TXT_RENBAN_FURU {
            get {
                return ResourceManager.GetString("TXT_RENBAN_FURU", resourceCulture);
            }
        }
        
        internal static string TXT_RENDO {
            get {
                return ResourceManager.GetString("TXT_RENDO", resourceCulture);
            }
        }
        
        internal static string TXT_REP_DETAIL_LINE {
            get {
                return ResourceManager.GetString("TXT_REP_DETAIL_LINE", resourceCulture);
            }
        }
        
        internal static string TXT_REP_PASES {
            get {
                return ResourceManager.GetString("TXT_REP_PASES", resourceCulture);
            }
        }
        
        internal static string TXT_REPEAT_DETAIL {
            get {
                return ResourceManager.GetString("TXT_REPEAT_DETAIL", resourceCulture);
            }
        }
        
        internal static string TXT_REPEAT_PAGE {
            get {
                return ResourceManager.GetString("TXT_REPEAT_PAGE", resourceCulture);
            }
        }
        
        internal static string TXT_REPLACE {
            get {
                return ResourceManager.GetString("TXT_REPLACE", resourceCulture);
            }
        }
        
        internal static string TXT_REPLACE_MOJIRETSU_JOKEN {
            get {
                return ResourceManager.GetString("TXT_REPLACE_MOJIRETSU_JOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_REPLACE_RESULT {
            get {
                return ResourceManager.GetString("TXT_REPLACE_RESULT", resourceCulture);
            }
        }
        
        internal static string TXT_REPLACE_STR {
            get {
                return ResourceManager.GetString("TXT_REPLACE_STR", resourceCulture);
            }
        }
        
        internal static string TXT_REPLACESTRING {
            get {
                return ResourceManager.GetString("TXT_REPLACESTRING", resourceCulture);
            }
        }
        
        internal static string TXT_REQUIRED_MARK {
            get {
                return ResourceManager.GetString("TXT_REQUIRED_MARK", resourceCulture);
            }
        }
        
        internal static string TXT_RESET_HASU {
            get {
                return ResourceManager.GetString("TXT_RESET_HASU", resourceCulture);
            }
        }
        
        internal static string TXT_RESET_HASU_DEFAULT_SETTING {
            get {
                return ResourceManager.GetString("TXT_RESET_HASU_DEFAULT_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_RETRY_SEARCH {
            get {
                return ResourceManager.GetString("TXT_RETRY_SEARCH", resourceCulture);
            }
        }
        
        internal static string TXT_RETSU_IDOU {
            get {
                return ResourceManager.GetString("TXT_RETSU_IDOU", resourceCulture);
            }
        }
        
        internal static string TXT_RETSUMEINARABIKAE {
            get {
                return ResourceManager.GetString("TXT_RETSUMEINARABIKAE", resourceCulture);
            }
        }
        
        internal static string TXT_RIBC_SHUKEIKAISO1 {
            get {
                return ResourceManager.GetString("TXT_RIBC_SHUKEIKAISO1", resourceCulture);
            }
        }
        
        internal static string TXT_RIGHT {
            get {
                return ResourceManager.GetString("TXT_RIGHT", resourceCulture);
            }
        }
        
        internal static string TXT_RIGHT_LEFT {
            get {
                return ResourceManager.GetString("TXT_RIGHT_LEFT", resourceCulture);
            }
        }
        
        internal static string TXT_RIGHT_PART {
            get {
                return ResourceManager.GetString("TXT_RIGHT_PART", resourceCulture);
            }
        }
        
        internal static string TXT_RIPO_HEIHO {
            get {
                return ResourceManager.GetString("TXT_RIPO_HEIHO", resourceCulture);
            }
        }
        
        internal static string TXT_RIPO_METER {
            get {
                return ResourceManager.GetString("TXT_RIPO_METER", resourceCulture);
            }
        }
        
        internal static string TXT_RITSU_SHOKYO {
            get {
                return ResourceManager.GetString("TXT_RITSU_SHOKYO", resourceCulture);
            }
        }
        
        internal static string TXT_RNCP_TANKA_1 {
            get {
                return ResourceManager.GetString("TXT_RNCP_TANKA_1", resourceCulture);
            }
        }
        
        internal static string TXT_RNCP_TANKA_2 {
            get {
                return ResourceManager.GetString("TXT_RNCP_TANKA_2", resourceCulture);
            }
        }
        
        internal static string TXT_ROMU_RATE {
            get {
                return ResourceManager.GetString("TXT_ROMU_RATE", resourceCulture);
            }
        }
        
        internal static string TXT_ROMU_TANKA_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_ROMU_TANKA_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_ROMU_TANKA_SETTINGS_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_ROMU_TANKA_SETTINGS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_ROMU_TANKA_SHEET {
            get {
                return ResourceManager.GetString("TXT_ROMU_TANKA_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_ROMU_TN_MST {
            get {
                return ResourceManager.GetString("TXT_ROMU_TN_MST", resourceCulture);
            }
        }
        
        internal static string TXT_ROMUTANKA_1 {
            get {
                return ResourceManager.GetString("TXT_ROMUTANKA_1", resourceCulture);
            }
        }
        
        internal static string TXT_ROMUTANKA_2 {
            get {
                return ResourceManager.GetString("TXT_ROMUTANKA_2", resourceCulture);
            }
        }
        
        internal static string TXT_ROMUTANKA_WARIMASHIRITSU {
            get {
                return ResourceManager.GetString("TXT_ROMUTANKA_WARIMASHIRITSU", resourceCulture);
            }
        }
        
        internal static string TXT_ROUND_DOWN {
            get {
                return ResourceManager.GetString("TXT_ROUND_DOWN", resourceCulture);
            }
        }
        
        internal static string TXT_ROUND_OFF {
            get {
                return ResourceManager.GetString("TXT_ROUND_OFF", resourceCulture);
            }
        }
        
        internal static string TXT_ROUND_ONLY {
            get {
                return ResourceManager.GetString("TXT_ROUND_ONLY", resourceCulture);
            }
        }
        
        internal static string TXT_ROUND_UP {
            get {
                return ResourceManager.GetString("TXT_ROUND_UP", resourceCulture);
            }
        }
        
        internal static string TXT_ROW {
            get {
                return ResourceManager.GetString("TXT_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_ROW_ATTRIBUTE {
            get {
                return ResourceManager.GetString("TXT_ROW_ATTRIBUTE", resourceCulture);
            }
        }
        
        internal static string TXT_ROW_CHU_KEI {
            get {
                return ResourceManager.GetString("TXT_ROW_CHU_KEI", resourceCulture);
            }
        }
        
        internal static string TXT_ROW_CLASS {
            get {
                return ResourceManager.GetString("TXT_ROW_CLASS", resourceCulture);
            }
        }
        
        internal static string TXT_ROW_CLASS_SETTING {
            get {
                return ResourceManager.GetString("TXT_ROW_CLASS_SETTING", resourceCulture);
            }
        }
    }
}
