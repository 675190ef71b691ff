namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string TXT_BESHI_MEISAI_JIKO_SHITEI {
            get {
                return ResourceManager.GetString("TXT_BESHI_MEISAI_JIKO_SHITEI", resourceCulture);
            }
        }
        
        internal static string TXT_BESHI_MEISAI_TANI_SURYO_INJI {
            get {
                return ResourceManager.GetString("TXT_BESHI_MEISAI_TANI_SURYO_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_BESHI_MEISAISHO {
            get {
                return ResourceManager.GetString("TXT_BESHI_MEISAISHO", resourceCulture);
            }
        }
        
        internal static string TXT_BESSHI_OUT_ORDER {
            get {
                return ResourceManager.GetString("TXT_BESSHI_OUT_ORDER", resourceCulture);
            }
        }
        
        internal static string TXT_BESSI_NO_SU_NO_KEIJO {
            get {
                return ResourceManager.GetString("TXT_BESSI_NO_SU_NO_KEIJO", resourceCulture);
            }
        }
        
        internal static string TXT_BET_SETSUMEI {
            get {
                return ResourceManager.GetString("TXT_BET_SETSUMEI", resourceCulture);
            }
        }
        
        internal static string TXT_BETO_KOJI {
            get {
                return ResourceManager.GetString("TXT_BETO_KOJI", resourceCulture);
            }
        }
        
        internal static string TXT_BIKO {
            get {
                return ResourceManager.GetString("TXT_BIKO", resourceCulture);
            }
        }
        
        internal static string TXT_BIKO_INSATSU {
            get {
                return ResourceManager.GetString("TXT_BIKO_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_BIKO_RENDO {
            get {
                return ResourceManager.GetString("TXT_BIKO_RENDO", resourceCulture);
            }
        }
        
        internal static string TXT_BIKO_SHITA {
            get {
                return ResourceManager.GetString("TXT_BIKO_SHITA", resourceCulture);
            }
        }
        
        internal static string TXT_BIKO_UE {
            get {
                return ResourceManager.GetString("TXT_BIKO_UE", resourceCulture);
            }
        }
        
        internal static string TXT_BIKO2 {
            get {
                return ResourceManager.GetString("TXT_BIKO2", resourceCulture);
            }
        }
        
        internal static string TXT_BIKO3 {
            get {
                return ResourceManager.GetString("TXT_BIKO3", resourceCulture);
            }
        }
        
        internal static string TXT_BIKO3_SET {
            get {
                return ResourceManager.GetString("TXT_BIKO3_SET", resourceCulture);
            }
        }
        
        internal static string TXT_LANRANOR_GROUP {
            get {
                return ResourceManager.GetString("TXT_LANRANOR_GROUP", resourceCulture);
            }
        }
        
        internal static string TXT_BRANCH {
            get {
                return ResourceManager.GetString("TXT_BRANCH", resourceCulture);
            }
        }
        
        internal static string TXT_BUBUN_CD {
            get {
                return ResourceManager.GetString("TXT_BUBUN_CD", resourceCulture);
            }
        }
        
        internal static string TXT_BUBUN_MASTER {
            get {
                return ResourceManager.GetString("TXT_BUBUN_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_BUBUN_NM {
            get {
                return ResourceManager.GetString("TXT_BUBUN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_BUGAKARI {
            get {
                return ResourceManager.GetString("TXT_BUGAKARI", resourceCulture);
            }
        }
        
        internal static string TXT_BUI {
            get {
                return ResourceManager.GetString("TXT_BUI", resourceCulture);
            }
        }
        
        internal static string TXT_BUI_CD {
            get {
                return ResourceManager.GetString("TXT_BUI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_BUI_INJI {
            get {
                return ResourceManager.GetString("TXT_BUI_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_BUI_MASTER {
            get {
                return ResourceManager.GetString("TXT_BUI_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_BUI_MEISHO_GEDAN_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_BUI_MEISHO_GEDAN_OUTPUT", resourceCulture);
            }
        }
        
        internal static string TXT_BUI_NAME {
            get {
                return ResourceManager.GetString("TXT_BUI_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_BUI_NM {
            get {
                return ResourceManager.GetString("TXT_BUI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN {
            get {
                return ResourceManager.GetString("TXT_BUKEN", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_CODE {
            get {
                return ResourceManager.GetString("TXT_BUKEN_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_GAIYO_BUNSEKI_MST {
            get {
                return ResourceManager.GetString("TXT_BUKEN_GAIYO_BUNSEKI_MST", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_GAIYO_BUNSEKI_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_BUKEN_GAIYO_BUNSEKI_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_HEADER {
            get {
                return ResourceManager.GetString("TXT_BUKEN_HEADER", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_ICHIRAN_COLOR {
            get {
                return ResourceManager.GetString("TXT_BUKEN_ICHIRAN_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_INF {
            get {
                return ResourceManager.GetString("TXT_BUKEN_INF", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_INFO_1 {
            get {
                return ResourceManager.GetString("TXT_BUKEN_INFO_1", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_INFO_2 {
            get {
                return ResourceManager.GetString("TXT_BUKEN_INFO_2", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_MEI {
            get {
                return ResourceManager.GetString("TXT_BUKEN_MEI", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_MEI_OP12 {
            get {
                return ResourceManager.GetString("TXT_BUKEN_MEI_OP12", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_NAME {
            get {
                return ResourceManager.GetString("TXT_BUKEN_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_NAME_1 {
            get {
                return ResourceManager.GetString("TXT_BUKEN_NAME_1", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_NAME_2 {
            get {
                return ResourceManager.GetString("TXT_BUKEN_NAME_2", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_NM {
            get {
                return ResourceManager.GetString("TXT_BUKEN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_NO {
            get {
                return ResourceManager.GetString("TXT_BUKEN_NO", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_NUM {
            get {
                return ResourceManager.GetString("TXT_BUKEN_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_RIREKI {
            get {
                return ResourceManager.GetString("TXT_BUKEN_RIREKI", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_BUKEN_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_SUMMARY {
            get {
                return ResourceManager.GetString("TXT_BUKEN_SUMMARY", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_TANTO_ID {
            get {
                return ResourceManager.GetString("TXT_BUKEN_TANTO_ID", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_TANTOSHA {
            get {
                return ResourceManager.GetString("TXT_BUKEN_TANTOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_TANTOSHA_ID {
            get {
                return ResourceManager.GetString("TXT_BUKEN_TANTOSHA_ID", resourceCulture);
            }
        }
        
        internal static string TXT_BUKEN_TANTOSHA_MEISHO {
            get {
                return ResourceManager.GetString("TXT_BUKEN_TANTOSHA_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_BUKKEN_NUM {
            get {
                return ResourceManager.GetString("TXT_BUKKEN_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_BUMON {
            get {
                return ResourceManager.GetString("TXT_BUMON", resourceCulture);
            }
        }
        
        internal static string TXT_BUNKATU_OUT {
            get {
                return ResourceManager.GetString("TXT_BUNKATU_OUT", resourceCulture);
            }
        }
        
        internal static string TXT_BUNSEKI_HIKAKU_TAISHO {
            get {
                return ResourceManager.GetString("TXT_BUNSEKI_HIKAKU_TAISHO", resourceCulture);
            }
        }
        
        internal static string TXT_BUNSEKIHYO_CD {
            get {
                return ResourceManager.GetString("TXT_BUNSEKIHYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_BUNSEKISHUKEI_CD {
            get {
                return ResourceManager.GetString("TXT_BUNSEKISHUKEI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_DETAIL_MST {
            get {
                return ResourceManager.GetString("TXT_BUZAI_DETAIL_MST", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_KAISO_MAINTENANCE_MESSAGE {
            get {
                return ResourceManager.GetString("TXT_BUZAI_KAISO_MAINTENANCE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_KAISO_MST {
            get {
                return ResourceManager.GetString("TXT_BUZAI_KAISO_MST", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_MASTER {
            get {
                return ResourceManager.GetString("TXT_BUZAI_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_MEISHO_MST {
            get {
                return ResourceManager.GetString("TXT_BUZAI_MEISHO_MST", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_MST {
            get {
                return ResourceManager.GetString("TXT_BUZAI_MST", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_BUZAI_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_NM {
            get {
                return ResourceManager.GetString("TXT_BUZAI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_NM_AFTER {
            get {
                return ResourceManager.GetString("TXT_BUZAI_NM_AFTER", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_SELECT_ICHIRAN_HYOJI_MODE {
            get {
                return ResourceManager.GetString("TXT_BUZAI_SELECT_ICHIRAN_HYOJI_MODE", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_SELECT_KAMOKU_SAIMOKU_SELECT {
            get {
                return ResourceManager.GetString("TXT_BUZAI_SELECT_KAMOKU_SAIMOKU_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_TANKA_MST {
            get {
                return ResourceManager.GetString("TXT_BUZAI_TANKA_MST", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_TEKIYO_MST {
            get {
                return ResourceManager.GetString("TXT_BUZAI_TEKIYO_MST", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_UWAGAKI_ON {
            get {
                return ResourceManager.GetString("TXT_BUZAI_UWAGAKI_ON", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAI_UWAGAKI_STATUS_FORMAT {
            get {
                return ResourceManager.GetString("TXT_BUZAI_UWAGAKI_STATUS_FORMAT", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAIINSERT {
            get {
                return ResourceManager.GetString("TXT_BUZAIINSERT", resourceCulture);
            }
        }
        
        internal static string TXT_BUZAIUPDATE {
            get {
                return ResourceManager.GetString("TXT_BUZAIUPDATE", resourceCulture);
            }
        }
        
        internal static string TXT_BYTE_EN {
            get {
                return ResourceManager.GetString("TXT_BYTE_EN", resourceCulture);
            }
        }
        
        internal static string TXT_C_COLUMN {
            get {
                return ResourceManager.GetString("TXT_C_COLUMN", resourceCulture);
            }
        }
        
        internal static string TXT_CAN_CHANGE_SHOSU_KETA_FALSE {
            get {
                return ResourceManager.GetString("TXT_CAN_CHANGE_SHOSU_KETA_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CAN_CHANGE_SHOSU_KETA_TRUE {
            get {
                return ResourceManager.GetString("TXT_CAN_CHANGE_SHOSU_KETA_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CAN_INP_WHEN_TANKA_IS_NULL_FALSE {
            get {
                return ResourceManager.GetString("TXT_CAN_INP_WHEN_TANKA_IS_NULL_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CAN_INP_WHEN_TANKA_IS_NULL_TRUE {
            get {
                return ResourceManager.GetString("TXT_CAN_INP_WHEN_TANKA_IS_NULL_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CAN_MOVE_WHEN_SINGLECLICKED_FALSE {
            get {
                return ResourceManager.GetString("TXT_CAN_MOVE_WHEN_SINGLECLICKED_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CAN_MOVE_WHEN_SINGLECLICKED_TRUE {
            get {
                return ResourceManager.GetString("TXT_CAN_MOVE_WHEN_SINGLECLICKED_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CAN_NULL_KIBO_KG_FALSE {
            get {
                return ResourceManager.GetString("TXT_CAN_NULL_KIBO_KG_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CAN_NULL_KIBO_KG_TRUE {
            get {
                return ResourceManager.GetString("TXT_CAN_NULL_KIBO_KG_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CELL_CLR {
            get {
                return ResourceManager.GetString("TXT_CELL_CLR", resourceCulture);
            }
        }
        
        internal static string TXT_CELL_COLOR {
            get {
                return ResourceManager.GetString("TXT_CELL_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_CELLBUNKATSU {
            get {
                return ResourceManager.GetString("TXT_CELLBUNKATSU", resourceCulture);
            }
        }
        
        internal static string TXT_CHAKO {
            get {
                return ResourceManager.GetString("TXT_CHAKO", resourceCulture);
            }
        }
        
        internal static string TXT_CHAKO_NEN {
            get {
                return ResourceManager.GetString("TXT_CHAKO_NEN", resourceCulture);
            }
        }
        
        internal static string TXT_CHAKO_NENGAPI {
            get {
                return ResourceManager.GetString("TXT_CHAKO_NENGAPI", resourceCulture);
            }
        }
        
        internal static string TXT_CHAKO_NENGAPI_HYOGEN {
            get {
                return ResourceManager.GetString("TXT_CHAKO_NENGAPI_HYOGEN", resourceCulture);
            }
        }
        
        internal static string TXT_CHAKO_TSUKI {
            get {
                return ResourceManager.GetString("TXT_CHAKO_TSUKI", resourceCulture);
            }
        }
        
        internal static string TXT_CHAKOBI {
            get {
                return ResourceManager.GetString("TXT_CHAKOBI", resourceCulture);
            }
        }
        
        internal static string TXT_CHANGE_PLACE {
            get {
                return ResourceManager.GetString("TXT_CHANGE_PLACE", resourceCulture);
            }
        }
        
        internal static string TXT_CHANGE_VIEW_MITSUMORI_GYOUSHABETSU {
            get {
                return ResourceManager.GetString("TXT_CHANGE_VIEW_MITSUMORI_GYOUSHABETSU", resourceCulture);
            }
        }
        
        internal static string TXT_CHAR_LIMIT_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_CHAR_LIMIT_OUTPUT", resourceCulture);
            }
        }
        
        internal static string TXT_CHAR_RECOG_REAPPLICATION_MASTER {
            get {
                return ResourceManager.GetString("TXT_CHAR_RECOG_REAPPLICATION_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_CHECK {
            get {
                return ResourceManager.GetString("TXT_CHECK", resourceCulture);
            }
        }
        
        internal static string TXT_CHECK_TO_LOWER {
            get {
                return ResourceManager.GetString("TXT_CHECK_TO_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_CHECK_TO_ONE_LEVEL_LOWER {
            get {
                return ResourceManager.GetString("TXT_CHECK_TO_ONE_LEVEL_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_CHG_MST_VERSION {
            get {
                return ResourceManager.GetString("TXT_CHG_MST_VERSION", resourceCulture);
            }
        }
        
        internal static string TXT_CHIJO {
            get {
                return ResourceManager.GetString("TXT_CHIJO", resourceCulture);
            }
        }
        
        internal static string TXT_CHIJO_KAI {
            get {
                return ResourceManager.GetString("TXT_CHIJO_KAI", resourceCulture);
            }
        }
        
        internal static string TXT_CHIJO_KAISU {
            get {
                return ResourceManager.GetString("TXT_CHIJO_KAISU", resourceCulture);
            }
        }
        
        internal static string TXT_CHIJO_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_CHIJO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_CHIKA {
            get {
                return ResourceManager.GetString("TXT_CHIKA", resourceCulture);
            }
        }
        
        internal static string TXT_CHIKA_KAI {
            get {
                return ResourceManager.GetString("TXT_CHIKA_KAI", resourceCulture);
            }
        }
        
        internal static string TXT_CHIKA_KAISU {
            get {
                return ResourceManager.GetString("TXT_CHIKA_KAISU", resourceCulture);
            }
        }
        
        internal static string TXT_CHIKA_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_CHIKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_CHIKAN_MOJI {
            get {
                return ResourceManager.GetString("TXT_CHIKAN_MOJI", resourceCulture);
            }
        }
        
        internal static string TXT_CHOHYO_TYPE {
            get {
                return ResourceManager.GetString("TXT_CHOHYO_TYPE", resourceCulture);
            }
        }
        
        internal static string TXT_CHOOSE_COMPANY {
            get {
                return ResourceManager.GetString("TXT_CHOOSE_COMPANY", resourceCulture);
            }
        }
        
        internal static string TXT_CHOSA_KIJUN_KAKAKU {
            get {
                return ResourceManager.GetString("TXT_CHOSA_KIJUN_KAKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_CHOTASTU_BUNRUI_SELECT {
            get {
                return ResourceManager.GetString("TXT_CHOTASTU_BUNRUI_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_CHUGATA {
            get {
                return ResourceManager.GetString("TXT_CHUGATA", resourceCulture);
            }
        }
        
        internal static string TXT_CHUKAMOKU_UCHIWAKESHO {
            get {
                return ResourceManager.GetString("TXT_CHUKAMOKU_UCHIWAKESHO", resourceCulture);
            }
        }
        
        internal static string TXT_CHUKAMOKUBETSU_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_CHUKAMOKUBETSU_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_CHUKAMOKUBETSU_UCHIWAKESHO {
            get {
                return ResourceManager.GetString("TXT_CHUKAMOKUBETSU_UCHIWAKESHO", resourceCulture);
            }
        }
        
        internal static string TXT_CHUKEI {
            get {
                return ResourceManager.GetString("TXT_CHUKEI", resourceCulture);
            }
        }
        
        internal static string TXT_CHUKEI_ROW {
            get {
                return ResourceManager.GetString("TXT_CHUKEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_CHUKOMOKU {
            get {
                return ResourceManager.GetString("TXT_CHUKOMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_CHUMON_TORITSUGI {
            get {
                return ResourceManager.GetString("TXT_CHUMON_TORITSUGI", resourceCulture);
            }
        }
        
        internal static string TXT_CHUMON_TORITSUGI_CODE {
            get {
                return ResourceManager.GetString("TXT_CHUMON_TORITSUGI_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_CHUMONSHA {
            get {
                return ResourceManager.GetString("TXT_CHUMONSHA", resourceCulture);
            }
        }
        
        internal static string TXT_CHUMONSHA_CODE {
            get {
                return ResourceManager.GetString("TXT_CHUMONSHA_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_CHUOSEN_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_CHUOSEN_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_CHUOSEN_TANKA {
            get {
                return ResourceManager.GetString("TXT_CHUOSEN_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_CHUSHAJO_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_CHUSHAJO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_CLASSIFICATION {
            get {
                return ResourceManager.GetString("TXT_CLASSIFICATION", resourceCulture);
            }
        }
        
        internal static string TXT_CLASSIFICATION_CODE {
            get {
                return ResourceManager.GetString("TXT_CLASSIFICATION_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_CLEAR_TANKA_COMMENT_TO_MEISAI_FALSE {
            get {
                return ResourceManager.GetString("TXT_CLEAR_TANKA_COMMENT_TO_MEISAI_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CLEAR_TANKA_COMMENT_TO_MEISAI_TRUE {
            get {
                return ResourceManager.GetString("TXT_CLEAR_TANKA_COMMENT_TO_MEISAI_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CLEAR_TANKA_WITH_TANI_CLEAR_FALSE {
            get {
                return ResourceManager.GetString("TXT_CLEAR_TANKA_WITH_TANI_CLEAR_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CLEAR_TANKA_WITH_TANI_CLEAR_TRUE {
            get {
                return ResourceManager.GetString("TXT_CLEAR_TANKA_WITH_TANI_CLEAR_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CLEAR_TARGET {
            get {
                return ResourceManager.GetString("TXT_CLEAR_TARGET", resourceCulture);
            }
        }
        
        internal static string TXT_CLIENT_SERVER {
            get {
                return ResourceManager.GetString("TXT_CLIENT_SERVER", resourceCulture);
            }
        }
        
        internal static string TXT_CLIENT_SERVER_VER_MESSAGE_FALSE {
            get {
                return ResourceManager.GetString("TXT_CLIENT_SERVER_VER_MESSAGE_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_CLIENT_SERVER_VER_MESSAGE_TRUE {
            get {
                return ResourceManager.GetString("TXT_CLIENT_SERVER_VER_MESSAGE_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_CLOUD_SERVER {
            get {
                return ResourceManager.GetString("TXT_CLOUD_SERVER", resourceCulture);
            }
        }
        
        internal static string TXT_CM {
            get {
                return ResourceManager.GetString("TXT_CM", resourceCulture);
            }
        }
        
        internal static string TXT_CM_KATAKANA {
            get {
                return ResourceManager.GetString("TXT_CM_KATAKANA", resourceCulture);
            }
        }
        
        internal static string TXT_CM_NOT_IMPORT {
            get {
                return ResourceManager.GetString("TXT_CM_NOT_IMPORT", resourceCulture);
            }
        }
        
        internal static string TXT_CMPY_OUTPUT_NAME {
            get {
                return ResourceManager.GetString("TXT_CMPY_OUTPUT_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_CMPY_OUTPUT_POINT {
            get {
                return ResourceManager.GetString("TXT_CMPY_OUTPUT_POINT", resourceCulture);
            }
        }
        
        internal static string TXT_COATING_PAINT {
            get {
                return ResourceManager.GetString("TXT_COATING_PAINT", resourceCulture);
            }
        }
        
        internal static string TXT_CODE {
            get {
                return ResourceManager.GetString("TXT_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_CODE_CONV {
            get {
                return ResourceManager.GetString("TXT_CODE_CONV", resourceCulture);
            }
        }
        
        internal static string TXT_CODE_ERROR {
            get {
                return ResourceManager.GetString("TXT_CODE_ERROR", resourceCulture);
            }
        }
        
        internal static string TXT_CODE_ICHIRAN {
            get {
                return ResourceManager.GetString("TXT_CODE_ICHIRAN", resourceCulture);
            }
        }
        
        internal static string TXT_CODE_KENSAKU_JOKEN {
            get {
                return ResourceManager.GetString("TXT_CODE_KENSAKU_JOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_CODE_NOT_INPUT {
            get {
                return ResourceManager.GetString("TXT_CODE_NOT_INPUT", resourceCulture);
            }
        }
        
        internal static string TXT_CODE_NYURYOKU {
            get {
                return ResourceManager.GetString("TXT_CODE_NYURYOKU", resourceCulture);
            }
        }
        
        internal static string TXT_CODE_UNSET {
            get {
                return ResourceManager.GetString("TXT_CODE_UNSET", resourceCulture);
            }
        }
        
        internal static string TXT_COL_BACK_COLOR {
            get {
                return ResourceManager.GetString("TXT_COL_BACK_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_COL_ITEM {
            get {
                return ResourceManager.GetString("TXT_COL_ITEM", resourceCulture);
            }
        }
        
        internal static string TXT_COL_NAME {
            get {
                return ResourceManager.GetString("TXT_COL_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_COL_SETTEI {
            get {
                return ResourceManager.GetString("TXT_COL_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_COL_SETUP_ITEM_INFO {
            get {
                return ResourceManager.GetString("TXT_COL_SETUP_ITEM_INFO", resourceCulture);
            }
        }
        
        internal static string TXT_COL1_UWAGAKI_MOJI {
            get {
                return ResourceManager.GetString("TXT_COL1_UWAGAKI_MOJI", resourceCulture);
            }
        }
        
        internal static string TXT_COLNAME {
            get {
                return ResourceManager.GetString("TXT_COLNAME", resourceCulture);
            }
        }
        
        internal static string TXT_COLON {
            get {
                return ResourceManager.GetString("TXT_COLON", resourceCulture);
            }
        }
        
        internal static string TXT_COLOR_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_COLOR_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_COLUMN {
            get {
                return ResourceManager.GetString("TXT_COLUMN", resourceCulture);
            }
        }
        
        internal static string TXT_COLUMN_DELETE {
            get {
                return ResourceManager.GetString("TXT_COLUMN_DELETE", resourceCulture);
            }
        }
        
        internal static string TXT_COLUMN_INFO {
            get {
                return ResourceManager.GetString("TXT_COLUMN_INFO", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT {
            get {
                return ResourceManager.GetString("TXT_COMMENT", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_2_IMPORT_SELECT {
            get {
                return ResourceManager.GetString("TXT_COMMENT_2_IMPORT_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_BIKO {
            get {
                return ResourceManager.GetString("TXT_COMMENT_BIKO", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_C_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_COMMENT_C_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_COLOR_1 {
            get {
                return ResourceManager.GetString("TXT_COMMENT_COLOR_1", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_COLOR_2 {
            get {
                return ResourceManager.GetString("TXT_COMMENT_COLOR_2", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_ETC {
            get {
                return ResourceManager.GetString("TXT_COMMENT_ETC", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_INJI {
            get {
                return ResourceManager.GetString("TXT_COMMENT_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_P_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_COMMENT_P_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_P_GYO_TEISHUTSU {
            get {
                return ResourceManager.GetString("TXT_COMMENT_P_GYO_TEISHUTSU", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_ROW {
            get {
                return ResourceManager.GetString("TXT_COMMENT_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT_SHUBETSU {
            get {
                return ResourceManager.GetString("TXT_COMMENT_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT1 {
            get {
                return ResourceManager.GetString("TXT_COMMENT1", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT1_REVERCE {
            get {
                return ResourceManager.GetString("TXT_COMMENT1_REVERCE", resourceCulture);
            }
        }
        
        internal static string TXT_COMMENT2 {
            get {
                return ResourceManager.GetString("TXT_COMMENT2", resourceCulture);
            }
        }
    }
}
