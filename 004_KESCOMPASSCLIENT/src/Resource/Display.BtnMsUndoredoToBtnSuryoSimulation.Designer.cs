namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string BTN_MS_UNDOREDO_DISABLE {
            get {
                return ResourceManager.GetString("BTN_MS_UNDOREDO_DISABLE", resourceCulture);
            }
        }
        
        internal static string BTN_MS_UNDOREDO_ENABLE {
            get {
                return ResourceManager.GetString("BTN_MS_UNDOREDO_ENABLE", resourceCulture);
            }
        }
        
        internal static string BTN_MUNEBETSU_PRINT {
            get {
                return ResourceManager.GetString("BTN_MUNEBETSU_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_MY_JOKEN_DELETE {
            get {
                return ResourceManager.GetString("BTN_MY_JOKEN_DELETE", resourceCulture);
            }
        }
        
        internal static string BTN_MY_JOKEN_SAVE {
            get {
                return ResourceManager.GetString("BTN_MY_JOKEN_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_NAME_LENGTH {
            get {
                return ResourceManager.GetString("BTN_NAME_LENGTH", resourceCulture);
            }
        }
        
        internal static string BTN_NAME_OVERWRITE {
            get {
                return ResourceManager.GetString("BTN_NAME_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string BTN_NAME_OVERWRITE_EXPORT {
            get {
                return ResourceManager.GetString("BTN_NAME_OVERWRITE_EXPORT", resourceCulture);
            }
        }
        
        internal static string BTN_NAME_UPPER {
            get {
                return ResourceManager.GetString("BTN_NAME_UPPER", resourceCulture);
            }
        }
        
        internal static string BTN_NARABEKAE {
            get {
                return ResourceManager.GetString("BTN_NARABEKAE", resourceCulture);
            }
        }
        
        internal static string BTN_NARABEKAE_SETTEI {
            get {
                return ResourceManager.GetString("BTN_NARABEKAE_SETTEI", resourceCulture);
            }
        }
        
        internal static string BTN_NEBIKI {
            get {
                return ResourceManager.GetString("BTN_NEBIKI", resourceCulture);
            }
        }
        
        internal static string BTN_SELTAVIK_IN {
            get {
                return ResourceManager.GetString("BTN_SELTAVIK_IN", resourceCulture);
            }
        }
        
        internal static string BTN_NETINKGDISP {
            get {
                return ResourceManager.GetString("BTN_NETINKGDISP", resourceCulture);
            }
        }
        
        internal static string BTN_NEW_TAKE_IN_PLACE {
            get {
                return ResourceManager.GetString("BTN_NEW_TAKE_IN_PLACE", resourceCulture);
            }
        }
        
        internal static string BTN_NEXT {
            get {
                return ResourceManager.GetString("BTN_NEXT", resourceCulture);
            }
        }
        
        internal static string BTN_NEXT_COMPARE {
            get {
                return ResourceManager.GetString("BTN_NEXT_COMPARE", resourceCulture);
            }
        }
        
        internal static string BTN_NEXT_KAISO {
            get {
                return ResourceManager.GetString("BTN_NEXT_KAISO", resourceCulture);
            }
        }
        
        internal static string BTN_NEXT_KENSAKU {
            get {
                return ResourceManager.GetString("BTN_NEXT_KENSAKU", resourceCulture);
            }
        }
        
        internal static string BTN_NEXT2 {
            get {
                return ResourceManager.GetString("BTN_NEXT2", resourceCulture);
            }
        }
        
        internal static string BTN_NM_MENSEKI_CHANGE {
            get {
                return ResourceManager.GetString("BTN_NM_MENSEKI_CHANGE", resourceCulture);
            }
        }
        
        internal static string BTN_NO {
            get {
                return ResourceManager.GetString("BTN_NO", resourceCulture);
            }
        }
        
        internal static string BTN_NO_NUMBER {
            get {
                return ResourceManager.GetString("BTN_NO_NUMBER", resourceCulture);
            }
        }
        
        internal static string BTN_NOT_INPUT_SETTING {
            get {
                return ResourceManager.GetString("BTN_NOT_INPUT_SETTING", resourceCulture);
            }
        }
        
        internal static string BTN_NYURYOKU_CLEAR {
            get {
                return ResourceManager.GetString("BTN_NYURYOKU_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }
        
        internal static string BTN_OKINIIRI {
            get {
                return ResourceManager.GetString("BTN_OKINIIRI", resourceCulture);
            }
        }
        
        internal static string BTN_OPEN {
            get {
                return ResourceManager.GetString("BTN_OPEN", resourceCulture);
            }
        }
        
        internal static string BTN_OPTION {
            get {
                return ResourceManager.GetString("BTN_OPTION", resourceCulture);
            }
        }
        
        internal static string BTN_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_OUTPUT_GAIYO_BUNSEKI_COMPARE {
            get {
                return ResourceManager.GetString("BTN_OUTPUT_GAIYO_BUNSEKI_COMPARE", resourceCulture);
            }
        }
        
        internal static string BTN_OUTPUT_GRAPH {
            get {
                return ResourceManager.GetString("BTN_OUTPUT_GRAPH", resourceCulture);
            }
        }
        
        internal static string BTN_OUTPUT_MITSU_IRAI {
            get {
                return ResourceManager.GetString("BTN_OUTPUT_MITSU_IRAI", resourceCulture);
            }
        }
        
        internal static string BTN_OVERWRITE {
            get {
                return ResourceManager.GetString("BTN_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string BTN_PAGE_ADD {
            get {
                return ResourceManager.GetString("BTN_PAGE_ADD", resourceCulture);
            }
        }
        
        internal static string BTN_PASS_CHANGE {
            get {
                return ResourceManager.GetString("BTN_PASS_CHANGE", resourceCulture);
            }
        }
        
        internal static string BTN_PASTE {
            get {
                return ResourceManager.GetString("BTN_PASTE", resourceCulture);
            }
        }
        
        internal static string BTN_PASTE_INS_ROW {
            get {
                return ResourceManager.GetString("BTN_PASTE_INS_ROW", resourceCulture);
            }
        }
        
        internal static string BTN_PASTE_INSERT {
            get {
                return ResourceManager.GetString("BTN_PASTE_INSERT", resourceCulture);
            }
        }
        
        internal static string BTN_PASTE_KAISU {
            get {
                return ResourceManager.GetString("BTN_PASTE_KAISU", resourceCulture);
            }
        }
        
        internal static string BTN_PASTE_MINUS {
            get {
                return ResourceManager.GetString("BTN_PASTE_MINUS", resourceCulture);
            }
        }
        
        internal static string BTN_PASTE_OVERWRITE {
            get {
                return ResourceManager.GetString("BTN_PASTE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string BTN_PASTE_PRV {
            get {
                return ResourceManager.GetString("BTN_PASTE_PRV", resourceCulture);
            }
        }
        
        internal static string BTN_PDF {
            get {
                return ResourceManager.GetString("BTN_PDF", resourceCulture);
            }
        }
        
        internal static string BTN_PDF_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_PDF_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_PERSONAL_BUKEN {
            get {
                return ResourceManager.GetString("BTN_PERSONAL_BUKEN", resourceCulture);
            }
        }
        
        internal static string BTN_POST_GAIYO {
            get {
                return ResourceManager.GetString("BTN_POST_GAIYO", resourceCulture);
            }
        }
        
        internal static string BTN_PRESET_DELETE {
            get {
                return ResourceManager.GetString("BTN_PRESET_DELETE", resourceCulture);
            }
        }
        
        internal static string BTN_PRESET_SAVE {
            get {
                return ResourceManager.GetString("BTN_PRESET_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_PREV_KAISO {
            get {
                return ResourceManager.GetString("BTN_PREV_KAISO", resourceCulture);
            }
        }
        
        internal static string BTN_PREVIEW {
            get {
                return ResourceManager.GetString("BTN_PREVIEW", resourceCulture);
            }
        }
        
        internal static string BTN_PREVIOUS {
            get {
                return ResourceManager.GetString("BTN_PREVIOUS", resourceCulture);
            }
        }
        
        internal static string BTN_PRINT {
            get {
                return ResourceManager.GetString("BTN_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_PROJECT {
            get {
                return ResourceManager.GetString("BTN_PROJECT", resourceCulture);
            }
        }
        
        internal static string BTN_PROJECT_EDIT {
            get {
                return ResourceManager.GetString("BTN_PROJECT_EDIT", resourceCulture);
            }
        }
        
        internal static string BTN_PROJECT_SAVE {
            get {
                return ResourceManager.GetString("BTN_PROJECT_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_PROJECT_SELECT {
            get {
                return ResourceManager.GetString("BTN_PROJECT_SELECT", resourceCulture);
            }
        }
        
        internal static string BTN_RATE_CHANGE {
            get {
                return ResourceManager.GetString("BTN_RATE_CHANGE", resourceCulture);
            }
        }
        
        internal static string BTN_RECALC {
            get {
                return ResourceManager.GetString("BTN_RECALC", resourceCulture);
            }
        }
        
        internal static string BTN_RECHECK {
            get {
                return ResourceManager.GetString("BTN_RECHECK", resourceCulture);
            }
        }
        
        internal static string BTN_REDO {
            get {
                return ResourceManager.GetString("BTN_REDO", resourceCulture);
            }
        }
        
        internal static string BTN_REDUCE_CAPACITY {
            get {
                return ResourceManager.GetString("BTN_REDUCE_CAPACITY", resourceCulture);
            }
        }
        
        internal static string BTN_REDUCE_CAPACITY_FOLDER {
            get {
                return ResourceManager.GetString("BTN_REDUCE_CAPACITY_FOLDER", resourceCulture);
            }
        }
        
        internal static string BTN_REF_BETO {
            get {
                return ResourceManager.GetString("BTN_REF_BETO", resourceCulture);
            }
        }
        
        internal static string BTN_REF_SHIHARAI {
            get {
                return ResourceManager.GetString("BTN_REF_SHIHARAI", resourceCulture);
            }
        }
        
        internal static string BTN_REF_SHUKEI_GROUP {
            get {
                return ResourceManager.GetString("BTN_REF_SHUKEI_GROUP", resourceCulture);
            }
        }
        
        internal static string BTN_REF_SONOTA {
            get {
                return ResourceManager.GetString("BTN_REF_SONOTA", resourceCulture);
            }
        }
        
        internal static string BTN_REFERENCE {
            get {
                return ResourceManager.GetString("BTN_REFERENCE", resourceCulture);
            }
        }
        
        internal static string BTN_REFERNCE_MASTER {
            get {
                return ResourceManager.GetString("BTN_REFERNCE_MASTER", resourceCulture);
            }
        }
        
        internal static string BTN_REFRESH {
            get {
                return ResourceManager.GetString("BTN_REFRESH", resourceCulture);
            }
        }
        
        internal static string BTN_REGIST {
            get {
                return ResourceManager.GetString("BTN_REGIST", resourceCulture);
            }
        }
        
        internal static string BTN_REGIST_TANKA_MASTER {
            get {
                return ResourceManager.GetString("BTN_REGIST_TANKA_MASTER", resourceCulture);
            }
        }
        
        internal static string BTN_RELATION_OFF {
            get {
                return ResourceManager.GetString("BTN_RELATION_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_REMOVE_COMMA {
            get {
                return ResourceManager.GetString("BTN_REMOVE_COMMA", resourceCulture);
            }
        }
        
        internal static string BTN_RENAME {
            get {
                return ResourceManager.GetString("BTN_RENAME", resourceCulture);
            }
        }
        
        internal static string BTN_REPLACE {
            get {
                return ResourceManager.GetString("BTN_REPLACE", resourceCulture);
            }
        }
        
        internal static string BTN_RESET {
            get {
                return ResourceManager.GetString("BTN_RESET", resourceCulture);
            }
        }
        
        internal static string BTN_RESET_ALL {
            get {
                return ResourceManager.GetString("BTN_RESET_ALL", resourceCulture);
            }
        }
        
        internal static string BTN_RESET_HYOJUN_NM {
            get {
                return ResourceManager.GetString("BTN_RESET_HYOJUN_NM", resourceCulture);
            }
        }
        
        internal static string BTN_RETSU_BUNKAI {
            get {
                return ResourceManager.GetString("BTN_RETSU_BUNKAI", resourceCulture);
            }
        }
        
        internal static string BTN_RETSU_BUNSEKI {
            get {
                return ResourceManager.GetString("BTN_RETSU_BUNSEKI", resourceCulture);
            }
        }
        
        internal static string BTN_RETSU_KETSUGO {
            get {
                return ResourceManager.GetString("BTN_RETSU_KETSUGO", resourceCulture);
            }
        }
        
        internal static string BTN_REVISION {
            get {
                return ResourceManager.GetString("BTN_REVISION", resourceCulture);
            }
        }
        
        internal static string BTN_RIBC_IN_OUT {
            get {
                return ResourceManager.GetString("BTN_RIBC_IN_OUT", resourceCulture);
            }
        }
        
        internal static string BTN_RIGHT {
            get {
                return ResourceManager.GetString("BTN_RIGHT", resourceCulture);
            }
        }
        
        internal static string BTN_RIRONISSIKIKONKYODISP {
            get {
                return ResourceManager.GetString("BTN_RIRONISSIKIKONKYODISP", resourceCulture);
            }
        }
        
        internal static string BTN_RNCP_OUTPUT {
            get {
                return ResourceManager.GetString("BTN_RNCP_OUTPUT", resourceCulture);
            }
        }
        
        internal static string BTN_ROMU_TANKA {
            get {
                return ResourceManager.GetString("BTN_ROMU_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_ROMU_TANKA_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_ROMU_TANKA_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_CHU_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_CHU_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_COMMENT_C {
            get {
                return ResourceManager.GetString("BTN_ROW_COMMENT_C", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_COMMENT_P {
            get {
                return ResourceManager.GetString("BTN_ROW_COMMENT_P", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_0 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_0", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_1 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_1", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_2 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_2", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_3 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_3", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_4 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_4", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_5 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_5", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_6 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_6", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_7 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_7", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_8 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_8", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_DAI_KEI_9 {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_DAI_KEI_9", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_DAI_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_DAI_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_GO_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_GO_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_KAI_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_KAI_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_KAI_PAGE {
            get {
                return ResourceManager.GetString("BTN_ROW_KAI_PAGE", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_MEISAI {
            get {
                return ResourceManager.GetString("BTN_ROW_MEISAI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_PASTE {
            get {
                return ResourceManager.GetString("BTN_ROW_PASTE", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_SANKO_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_SANKO_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_SHO_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_SHO_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_SHOSHO_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_SHOSHO_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROW_SO_KEI {
            get {
                return ResourceManager.GetString("BTN_ROW_SO_KEI", resourceCulture);
            }
        }
        
        internal static string BTN_ROWALLDISP {
            get {
                return ResourceManager.GetString("BTN_ROWALLDISP", resourceCulture);
            }
        }
        
        internal static string BTN_ROWDISP {
            get {
                return ResourceManager.GetString("BTN_ROWDISP", resourceCulture);
            }
        }
        
        internal static string BTN_RTREAPPLY {
            get {
                return ResourceManager.GetString("BTN_RTREAPPLY", resourceCulture);
            }
        }
        
        internal static string BTN_SAI_HYOJI {
            get {
                return ResourceManager.GetString("BTN_SAI_HYOJI", resourceCulture);
            }
        }
        
        internal static string BTN_SAI_SHUKEI {
            get {
                return ResourceManager.GetString("BTN_SAI_SHUKEI", resourceCulture);
            }
        }
        
        internal static string BTN_SAIMOKU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SAIMOKU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_SAIMOKUKENSAKU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SAIMOKUKENSAKU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_SAITEKIKA {
            get {
                return ResourceManager.GetString("BTN_SAITEKIKA", resourceCulture);
            }
        }
        
        internal static string BTN_SAIYO_DEL {
            get {
                return ResourceManager.GetString("BTN_SAIYO_DEL", resourceCulture);
            }
        }
        
        internal static string BTN_SAME_CHAR_CHECK {
            get {
                return ResourceManager.GetString("BTN_SAME_CHAR_CHECK", resourceCulture);
            }
        }
        
        internal static string BTN_SAMEBUKEN_OPEN {
            get {
                return ResourceManager.GetString("BTN_SAMEBUKEN_OPEN", resourceCulture);
            }
        }
        
        internal static string BTN_SANPU_GRAPH {
            get {
                return ResourceManager.GetString("BTN_SANPU_GRAPH", resourceCulture);
            }
        }
        
        internal static string BTN_SAVE {
            get {
                return ResourceManager.GetString("BTN_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_SAVE_VIEW_COL_PAT {
            get {
                return ResourceManager.GetString("BTN_SAVE_VIEW_COL_PAT", resourceCulture);
            }
        }
        
        internal static string BTN_SAYU_ALIGNMENT {
            get {
                return ResourceManager.GetString("BTN_SAYU_ALIGNMENT", resourceCulture);
            }
        }
        
        internal static string BTN_SBUKEN {
            get {
                return ResourceManager.GetString("BTN_SBUKEN", resourceCulture);
            }
        }
        
        internal static string BTN_SEARCH {
            get {
                return ResourceManager.GetString("BTN_SEARCH", resourceCulture);
            }
        }
        
        internal static string BTN_SEARCH_DOWN {
            get {
                return ResourceManager.GetString("BTN_SEARCH_DOWN", resourceCulture);
            }
        }
        
        internal static string BTN_SEARCH_NEXT {
            get {
                return ResourceManager.GetString("BTN_SEARCH_NEXT", resourceCulture);
            }
        }
        
        internal static string BTN_SEARCH_PREV {
            get {
                return ResourceManager.GetString("BTN_SEARCH_PREV", resourceCulture);
            }
        }
        
        internal static string BTN_SEARCH_REPLACE {
            get {
                return ResourceManager.GetString("BTN_SEARCH_REPLACE", resourceCulture);
            }
        }
        
        internal static string BTN_SEARCH_TEMP_FILE {
            get {
                return ResourceManager.GetString("BTN_SEARCH_TEMP_FILE", resourceCulture);
            }
        }
        
        internal static string BTN_SEARCH_UP {
            get {
                return ResourceManager.GetString("BTN_SEARCH_UP", resourceCulture);
            }
        }
        
        internal static string BTN_SEDAI_KANRI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SEDAI_KANRI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_SEDAI_KOBETSU_SET {
            get {
                return ResourceManager.GetString("BTN_SEDAI_KOBETSU_SET", resourceCulture);
            }
        }
        
        internal static string BTN_SEDAI_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SEDAI_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_SEKO_HUKUSU_OFF {
            get {
                return ResourceManager.GetString("BTN_SEKO_HUKUSU_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_SEKO_HUKUSU_ON {
            get {
                return ResourceManager.GetString("BTN_SEKO_HUKUSU_ON", resourceCulture);
            }
        }
        
        internal static string BTN_SEKOU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SEKOU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_ALL {
            get {
                return ResourceManager.GetString("BTN_SELECT_ALL", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_CLEAR {
            get {
                return ResourceManager.GetString("BTN_SELECT_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_COLOR {
            get {
                return ResourceManager.GetString("BTN_SELECT_COLOR", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_ELIMINATE {
            get {
                return ResourceManager.GetString("BTN_SELECT_ELIMINATE", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_PRINT_ITEM {
            get {
                return ResourceManager.GetString("BTN_SELECT_PRINT_ITEM", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_RANGE {
            get {
                return ResourceManager.GetString("BTN_SELECT_RANGE", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_SAVE_TO {
            get {
                return ResourceManager.GetString("BTN_SELECT_SAVE_TO", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_SEKO_CLEAR {
            get {
                return ResourceManager.GetString("BTN_SELECT_SEKO_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_TAKE_IN_ORG {
            get {
                return ResourceManager.GetString("BTN_SELECT_TAKE_IN_ORG", resourceCulture);
            }
        }
        
        internal static string BTN_SELECT_TAKE_IN_PLACE {
            get {
                return ResourceManager.GetString("BTN_SELECT_TAKE_IN_PLACE", resourceCulture);
            }
        }
        
        internal static string BTN_SET_ELIMINATE {
            get {
                return ResourceManager.GetString("BTN_SET_ELIMINATE", resourceCulture);
            }
        }
        
        internal static string BTN_SETSUBI_ISHIKIMONO {
            get {
                return ResourceManager.GetString("BTN_SETSUBI_ISHIKIMONO", resourceCulture);
            }
        }
        
        internal static string BTN_SETSUMEI {
            get {
                return ResourceManager.GetString("BTN_SETSUMEI", resourceCulture);
            }
        }
        
        internal static string BTN_SETTING {
            get {
                return ResourceManager.GetString("BTN_SETTING", resourceCulture);
            }
        }
        
        internal static string BTN_SETTING_CLEAR {
            get {
                return ResourceManager.GetString("BTN_SETTING_CLEAR", resourceCulture);
            }
        }
        
        internal static string BTN_SETTING_COLOR {
            get {
                return ResourceManager.GetString("BTN_SETTING_COLOR", resourceCulture);
            }
        }
        
        internal static string BTN_SHEETBUNKATSU_OFF {
            get {
                return ResourceManager.GetString("BTN_SHEETBUNKATSU_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_SHEETBUNKATSU_ON {
            get {
                return ResourceManager.GetString("BTN_SHEETBUNKATSU_ON", resourceCulture);
            }
        }
        
        internal static string BTN_SHIBORIKOMI {
            get {
                return ResourceManager.GetString("BTN_SHIBORIKOMI", resourceCulture);
            }
        }
        
        internal static string BTN_SHINKI_TOKO {
            get {
                return ResourceManager.GetString("BTN_SHINKI_TOKO", resourceCulture);
            }
        }
        
        internal static string BTN_SHITAMITSUMORI {
            get {
                return ResourceManager.GetString("BTN_SHITAMITSUMORI", resourceCulture);
            }
        }
        
        internal static string BTN_SHITEN_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SHITEN_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_SHIZAIBUNRUI_PRINT {
            get {
                return ResourceManager.GetString("BTN_SHIZAIBUNRUI_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_SHOKEI_ROW_1 {
            get {
                return ResourceManager.GetString("BTN_SHOKEI_ROW_1", resourceCulture);
            }
        }
        
        internal static string BTN_SHOKEI_ROW_ALL {
            get {
                return ResourceManager.GetString("BTN_SHOKEI_ROW_ALL", resourceCulture);
            }
        }
        
        internal static string BTN_SHOSHIKI_SETTEI {
            get {
                return ResourceManager.GetString("BTN_SHOSHIKI_SETTEI", resourceCulture);
            }
        }
        
        internal static string BTN_SHUKEI {
            get {
                return ResourceManager.GetString("BTN_SHUKEI", resourceCulture);
            }
        }
        
        internal static string BTN_SHUKEI_PRINT {
            get {
                return ResourceManager.GetString("BTN_SHUKEI_PRINT", resourceCulture);
            }
        }
        
        internal static string BTN_SHUMOKU {
            get {
                return ResourceManager.GetString("BTN_SHUMOKU", resourceCulture);
            }
        }
        
        internal static string BTN_SHUMOKU_KAMOKU_SAIMOKU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SHUMOKU_KAMOKU_SAIMOKU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_SHUMOKU_MASTER_MNT {
            get {
                return ResourceManager.GetString("BTN_SHUMOKU_MASTER_MNT", resourceCulture);
            }
        }
        
        internal static string BTN_SIMULATION {
            get {
                return ResourceManager.GetString("BTN_SIMULATION", resourceCulture);
            }
        }
        
        internal static string BTN_SIMULATION_GOUP {
            get {
                return ResourceManager.GetString("BTN_SIMULATION_GOUP", resourceCulture);
            }
        }
        
        internal static string BTN_SIMULATION_SOGAKU {
            get {
                return ResourceManager.GetString("BTN_SIMULATION_SOGAKU", resourceCulture);
            }
        }
        
        internal static string BTN_SIMULATION_SURYO {
            get {
                return ResourceManager.GetString("BTN_SIMULATION_SURYO", resourceCulture);
            }
        }
        
        internal static string BTN_SIMULATION_TANKA {
            get {
                return ResourceManager.GetString("BTN_SIMULATION_TANKA", resourceCulture);
            }
        }
        
        internal static string BTN_SINGLE_CLICK_OFF {
            get {
                return ResourceManager.GetString("BTN_SINGLE_CLICK_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_SINGLE_CLICK_ON {
            get {
                return ResourceManager.GetString("BTN_SINGLE_CLICK_ON", resourceCulture);
            }
        }
        
        internal static string BTN_SJ_BUKEN_HIKAKU {
            get {
                return ResourceManager.GetString("BTN_SJ_BUKEN_HIKAKU", resourceCulture);
            }
        }
        
        internal static string BTN_SOKATSU_KG_UCHIWAKE {
            get {
                return ResourceManager.GetString("BTN_SOKATSU_KG_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string BTN_SOKATSUHYO_EDIT {
            get {
                return ResourceManager.GetString("BTN_SOKATSUHYO_EDIT", resourceCulture);
            }
        }
        
        internal static string BTN_SORT {
            get {
                return ResourceManager.GetString("BTN_SORT", resourceCulture);
            }
        }
        
        internal static string BTN_SORT_KANA {
            get {
                return ResourceManager.GetString("BTN_SORT_KANA", resourceCulture);
            }
        }
        
        internal static string BTN_SORT_OFF {
            get {
                return ResourceManager.GetString("BTN_SORT_OFF", resourceCulture);
            }
        }
        
        internal static string BTN_SORT_ON {
            get {
                return ResourceManager.GetString("BTN_SORT_ON", resourceCulture);
            }
        }
        
        internal static string BTN_SORT_SAVE {
            get {
                return ResourceManager.GetString("BTN_SORT_SAVE", resourceCulture);
            }
        }
        
        internal static string BTN_SPREAD_DEFAULT_WIDTH {
            get {
                return ResourceManager.GetString("BTN_SPREAD_DEFAULT_WIDTH", resourceCulture);
            }
        }
        
        internal static string BTN_STANDARD {
            get {
                return ResourceManager.GetString("BTN_STANDARD", resourceCulture);
            }
        }
        
        internal static string BTN_SURTDISP {
            get {
                return ResourceManager.GetString("BTN_SURTDISP", resourceCulture);
            }
        }
        
        internal static string BTN_SURYO_SIMULATION {
            get {
                return ResourceManager.GetString("BTN_SURYO_SIMULATION", resourceCulture);
            }
        }
    }
}
