namespace K_ESCOMPASS_CLIENT.Resource {
    
    
    internal partial class Display {
        
        internal static string DLG_RENDO_MISETEI {
            get {
                return ResourceManager.GetString("DLG_RENDO_MISETEI", resourceCulture);
            }
        }
        
        internal static string DLG_REPLACE_ERROR {
            get {
                return ResourceManager.GetString("DLG_REPLACE_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_RESTORE_CHECK {
            get {
                return ResourceManager.GetString("DLG_RESTORE_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_RESTORE_ERROR {
            get {
                return ResourceManager.GetString("DLG_RESTORE_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_RESTORE_TARGET {
            get {
                return ResourceManager.GetString("DLG_RESTORE_TARGET", resourceCulture);
            }
        }
        
        internal static string DLG_SAITEKI_EXEC {
            get {
                return ResourceManager.GetString("DLG_SAITEKI_EXEC", resourceCulture);
            }
        }
        
        internal static string DLG_SAVE {
            get {
                return ResourceManager.GetString("DLG_SAVE", resourceCulture);
            }
        }
        
        internal static string DLG_SAVE_CHECK {
            get {
                return ResourceManager.GetString("DLG_SAVE_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_SAVE_DUPLICATE_CHECK {
            get {
                return ResourceManager.GetString("DLG_SAVE_DUPLICATE_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_SAVE_ERROR {
            get {
                return ResourceManager.GetString("DLG_SAVE_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_SAVE_EXCEL_FILE {
            get {
                return ResourceManager.GetString("DLG_SAVE_EXCEL_FILE", resourceCulture);
            }
        }
        
        internal static string DLG_SAVE_EXPORT_FILE {
            get {
                return ResourceManager.GetString("DLG_SAVE_EXPORT_FILE", resourceCulture);
            }
        }
        
        internal static string DLG_SAVE_PDF_FILE {
            get {
                return ResourceManager.GetString("DLG_SAVE_PDF_FILE", resourceCulture);
            }
        }
        
        internal static string DLG_SAVE_RESULT {
            get {
                return ResourceManager.GetString("DLG_SAVE_RESULT", resourceCulture);
            }
        }
        
        internal static string DLG_SEARCH_ERROR {
            get {
                return ResourceManager.GetString("DLG_SEARCH_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_SHITEN_MITSUMORIKI_CHECK {
            get {
                return ResourceManager.GetString("DLG_SHITEN_MITSUMORIKI_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_TANKA_JIDO_SET_RESULT {
            get {
                return ResourceManager.GetString("DLG_TANKA_JIDO_SET_RESULT", resourceCulture);
            }
        }
        
        internal static string DLG_TOKO_SAKUJO {
            get {
                return ResourceManager.GetString("DLG_TOKO_SAKUJO", resourceCulture);
            }
        }
        
        internal static string DLG_TOROKU_KANRYO {
            get {
                return ResourceManager.GetString("DLG_TOROKU_KANRYO", resourceCulture);
            }
        }
        
        internal static string DLG_TOROKU_SHIPAI {
            get {
                return ResourceManager.GetString("DLG_TOROKU_SHIPAI", resourceCulture);
            }
        }
        
        internal static string DLG_UCHIWAKE_DETAIL_CHECK {
            get {
                return ResourceManager.GetString("DLG_UCHIWAKE_DETAIL_CHECK", resourceCulture);
            }
        }
        
        internal static string DLG_UPDATE_BUZAI {
            get {
                return ResourceManager.GetString("DLG_UPDATE_BUZAI", resourceCulture);
            }
        }
        
        internal static string DLG_UPDATE_ERROR {
            get {
                return ResourceManager.GetString("DLG_UPDATE_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_UPDATE_RESULT {
            get {
                return ResourceManager.GetString("DLG_UPDATE_RESULT", resourceCulture);
            }
        }
        
        internal static string DLG_UPLOAD {
            get {
                return ResourceManager.GetString("DLG_UPLOAD", resourceCulture);
            }
        }
        
        internal static string DLG_UPLOAD_DELETE {
            get {
                return ResourceManager.GetString("DLG_UPLOAD_DELETE", resourceCulture);
            }
        }
        
        internal static string DRG_HACHUSAKI {
            get {
                return ResourceManager.GetString("DRG_HACHUSAKI", resourceCulture);
            }
        }
        
        internal static string DRG_HACHUSAKI_DELETE {
            get {
                return ResourceManager.GetString("DRG_HACHUSAKI_DELETE", resourceCulture);
            }
        }
        
        internal static string DRG_OBIC_ANKEN {
            get {
                return ResourceManager.GetString("DRG_OBIC_ANKEN", resourceCulture);
            }
        }
        
        internal static string DRG_OBIC_ANKEN_TSUIKA {
            get {
                return ResourceManager.GetString("DRG_OBIC_ANKEN_TSUIKA", resourceCulture);
            }
        }
        
        internal static string FMT_DATETIME {
            get {
                return ResourceManager.GetString("FMT_DATETIME", resourceCulture);
            }
        }
        
        internal static string FMT_DATETIME_Y {
            get {
                return ResourceManager.GetString("FMT_DATETIME_Y", resourceCulture);
            }
        }
        
        internal static string FMT_DATETIME_Y_M {
            get {
                return ResourceManager.GetString("FMT_DATETIME_Y_M", resourceCulture);
            }
        }
        
        internal static string FMT_DATETIME_YMD {
            get {
                return ResourceManager.GetString("FMT_DATETIME_YMD", resourceCulture);
            }
        }
        
        internal static string FMT_DATETIME_YMD_HMS {
            get {
                return ResourceManager.GetString("FMT_DATETIME_YMD_HMS", resourceCulture);
            }
        }
        
        internal static string FMT_DATETIME_YMD_HMS_M {
            get {
                return ResourceManager.GetString("FMT_DATETIME_YMD_HMS_M", resourceCulture);
            }
        }
        
        internal static string FMT_KAIKOSEI {
            get {
                return ResourceManager.GetString("FMT_KAIKOSEI", resourceCulture);
            }
        }
        
        internal static string FMT_NOBEYUKA_MENSEKI {
            get {
                return ResourceManager.GetString("FMT_NOBEYUKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string FNT_GOTHIC {
            get {
                return ResourceManager.GetString("FNT_GOTHIC", resourceCulture);
            }
        }
        
        internal static string FNT_MINCHO {
            get {
                return ResourceManager.GetString("FNT_MINCHO", resourceCulture);
            }
        }
        
        internal static string MENU_D000 {
            get {
                return ResourceManager.GetString("MENU_D000", resourceCulture);
            }
        }
        
        internal static string MENU_E010 {
            get {
                return ResourceManager.GetString("MENU_E010", resourceCulture);
            }
        }
        
        internal static string MENU_H000 {
            get {
                return ResourceManager.GetString("MENU_H000", resourceCulture);
            }
        }
        
        internal static string MENU_HOME {
            get {
                return ResourceManager.GetString("MENU_HOME", resourceCulture);
            }
        }
        
        internal static string MIT_ATTACHMENT_RATE {
            get {
                return ResourceManager.GetString("MIT_ATTACHMENT_RATE", resourceCulture);
            }
        }
        
        internal static string MIT_BAI_SUU {
            get {
                return ResourceManager.GetString("MIT_BAI_SUU", resourceCulture);
            }
        }
        
        internal static string MIT_CABLE_COUNT {
            get {
                return ResourceManager.GetString("MIT_CABLE_COUNT", resourceCulture);
            }
        }
        
        internal static string MIT_CATEGORY1 {
            get {
                return ResourceManager.GetString("MIT_CATEGORY1", resourceCulture);
            }
        }
        
        internal static string MIT_CATEGORY2 {
            get {
                return ResourceManager.GetString("MIT_CATEGORY2", resourceCulture);
            }
        }
        
        internal static string MIT_CATEGORY3 {
            get {
                return ResourceManager.GetString("MIT_CATEGORY3", resourceCulture);
            }
        }
        
        internal static string MIT_COMMENT {
            get {
                return ResourceManager.GetString("MIT_COMMENT", resourceCulture);
            }
        }
        
        internal static string MIT_CONSTRUCTION_ID {
            get {
                return ResourceManager.GetString("MIT_CONSTRUCTION_ID", resourceCulture);
            }
        }
        
        internal static string MIT_CONSTRUCTION_KIND_1 {
            get {
                return ResourceManager.GetString("MIT_CONSTRUCTION_KIND_1", resourceCulture);
            }
        }
        
        internal static string MIT_CONSTRUCTION_KIND_2 {
            get {
                return ResourceManager.GetString("MIT_CONSTRUCTION_KIND_2", resourceCulture);
            }
        }
        
        internal static string MIT_CONSTRUCTION_KIND_3 {
            get {
                return ResourceManager.GetString("MIT_CONSTRUCTION_KIND_3", resourceCulture);
            }
        }
        
        internal static string MIT_COST_PRICE {
            get {
                return ResourceManager.GetString("MIT_COST_PRICE", resourceCulture);
            }
        }
        
        internal static string MIT_COST_RATE {
            get {
                return ResourceManager.GetString("MIT_COST_RATE", resourceCulture);
            }
        }
        
        internal static string MIT_DISP_NO {
            get {
                return ResourceManager.GetString("MIT_DISP_NO", resourceCulture);
            }
        }
        
        internal static string MIT_EQUIPMENT_CAPABILITY {
            get {
                return ResourceManager.GetString("MIT_EQUIPMENT_CAPABILITY", resourceCulture);
            }
        }
        
        internal static string MIT_EQUIPMENT_NO {
            get {
                return ResourceManager.GetString("MIT_EQUIPMENT_NO", resourceCulture);
            }
        }
        
        internal static string MIT_FIXED_LENGTH {
            get {
                return ResourceManager.GetString("MIT_FIXED_LENGTH", resourceCulture);
            }
        }
        
        internal static string MIT_FIXED_PRICE {
            get {
                return ResourceManager.GetString("MIT_FIXED_PRICE", resourceCulture);
            }
        }
        
        internal static string MIT_FLUID_CODE {
            get {
                return ResourceManager.GetString("MIT_FLUID_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_FLUID_NAME {
            get {
                return ResourceManager.GetString("MIT_FLUID_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_GROUP_ID {
            get {
                return ResourceManager.GetString("MIT_GROUP_ID", resourceCulture);
            }
        }
        
        internal static string MIT_HANREI_CODE {
            get {
                return ResourceManager.GetString("MIT_HANREI_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_HANREI_SET_NO {
            get {
                return ResourceManager.GetString("MIT_HANREI_SET_NO", resourceCulture);
            }
        }
        
        internal static string MIT_ID {
            get {
                return ResourceManager.GetString("MIT_ID", resourceCulture);
            }
        }
        
        internal static string MIT_INPUT_SIZE1 {
            get {
                return ResourceManager.GetString("MIT_INPUT_SIZE1", resourceCulture);
            }
        }
        
        internal static string MIT_INPUT_SIZE2 {
            get {
                return ResourceManager.GetString("MIT_INPUT_SIZE2", resourceCulture);
            }
        }
        
        internal static string MIT_INPUT_SIZE3 {
            get {
                return ResourceManager.GetString("MIT_INPUT_SIZE3", resourceCulture);
            }
        }
        
        internal static string MIT_LEVEL {
            get {
                return ResourceManager.GetString("MIT_LEVEL", resourceCulture);
            }
        }
        
        internal static string MIT_MAKER_NAME {
            get {
                return ResourceManager.GetString("MIT_MAKER_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_MATERIAL_CODE {
            get {
                return ResourceManager.GetString("MIT_MATERIAL_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_MATERIAL_NAME1 {
            get {
                return ResourceManager.GetString("MIT_MATERIAL_NAME1", resourceCulture);
            }
        }
        
        internal static string MIT_MATERIAL_NAME2 {
            get {
                return ResourceManager.GetString("MIT_MATERIAL_NAME2", resourceCulture);
            }
        }
        
        internal static string MIT_MATERIAL_NAME3 {
            get {
                return ResourceManager.GetString("MIT_MATERIAL_NAME3", resourceCulture);
            }
        }
        
        internal static string MIT_MATERIAL_SIZE1 {
            get {
                return ResourceManager.GetString("MIT_MATERIAL_SIZE1", resourceCulture);
            }
        }
        
        internal static string MIT_MATERIAL_SIZE2 {
            get {
                return ResourceManager.GetString("MIT_MATERIAL_SIZE2", resourceCulture);
            }
        }
        
        internal static string MIT_MATERIAL_SIZE3 {
            get {
                return ResourceManager.GetString("MIT_MATERIAL_SIZE3", resourceCulture);
            }
        }
        
        internal static string MIT_NAME {
            get {
                return ResourceManager.GetString("MIT_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_ORDER_NO {
            get {
                return ResourceManager.GetString("MIT_ORDER_NO", resourceCulture);
            }
        }
        
        internal static string MIT_PARENT_ID {
            get {
                return ResourceManager.GetString("MIT_PARENT_ID", resourceCulture);
            }
        }
        
        internal static string MIT_PARENT_UNC_NUM {
            get {
                return ResourceManager.GetString("MIT_PARENT_UNC_NUM", resourceCulture);
            }
        }
        
        internal static string MIT_PIPECEMENT_RATE {
            get {
                return ResourceManager.GetString("MIT_PIPECEMENT_RATE", resourceCulture);
            }
        }
        
        internal static string MIT_PIPEJOINT_RATE {
            get {
                return ResourceManager.GetString("MIT_PIPEJOINT_RATE", resourceCulture);
            }
        }
        
        internal static string MIT_PIPESTAY_RATE {
            get {
                return ResourceManager.GetString("MIT_PIPESTAY_RATE", resourceCulture);
            }
        }
        
        internal static string MIT_PRICE_UNIT {
            get {
                return ResourceManager.GetString("MIT_PRICE_UNIT", resourceCulture);
            }
        }
        
        internal static string MIT_QUANTITY {
            get {
                return ResourceManager.GetString("MIT_QUANTITY", resourceCulture);
            }
        }
        
        internal static string MIT_QUANTITY_PICK {
            get {
                return ResourceManager.GetString("MIT_QUANTITY_PICK", resourceCulture);
            }
        }
        
        internal static string MIT_QUANTITY_RATE {
            get {
                return ResourceManager.GetString("MIT_QUANTITY_RATE", resourceCulture);
            }
        }
        
        internal static string MIT_QUANTITY_UNIT {
            get {
                return ResourceManager.GetString("MIT_QUANTITY_UNIT", resourceCulture);
            }
        }
        
        internal static string MIT_SUPPLY_REMOVE_CODE {
            get {
                return ResourceManager.GetString("MIT_SUPPLY_REMOVE_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_SUPPLY_REMOVE_NAME {
            get {
                return ResourceManager.GetString("MIT_SUPPLY_REMOVE_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_UNIT_AREA {
            get {
                return ResourceManager.GetString("MIT_UNIT_AREA", resourceCulture);
            }
        }
        
        internal static string MIT_WEIGHT {
            get {
                return ResourceManager.GetString("MIT_WEIGHT", resourceCulture);
            }
        }
        
        internal static string MIT_WORK_PLACE_CODE {
            get {
                return ResourceManager.GetString("MIT_WORK_PLACE_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_WORK_PLACE_NAME {
            get {
                return ResourceManager.GetString("MIT_WORK_PLACE_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_PRICE1_CODE {
            get {
                return ResourceManager.GetString("MIT_WORKER_PRICE1_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_PRICE1_NAME {
            get {
                return ResourceManager.GetString("MIT_WORKER_PRICE1_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_PRICE2_CODE {
            get {
                return ResourceManager.GetString("MIT_WORKER_PRICE2_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_PRICE2_NAME {
            get {
                return ResourceManager.GetString("MIT_WORKER_PRICE2_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_PRICE3_CODE {
            get {
                return ResourceManager.GetString("MIT_WORKER_PRICE3_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_PRICE3_NAME {
            get {
                return ResourceManager.GetString("MIT_WORKER_PRICE3_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_PRICE4_CODE {
            get {
                return ResourceManager.GetString("MIT_WORKER_PRICE4_CODE", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_PRICE4_NAME {
            get {
                return ResourceManager.GetString("MIT_WORKER_PRICE4_NAME", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_RATE1 {
            get {
                return ResourceManager.GetString("MIT_WORKER_RATE1", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_RATE2 {
            get {
                return ResourceManager.GetString("MIT_WORKER_RATE2", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_RATE3 {
            get {
                return ResourceManager.GetString("MIT_WORKER_RATE3", resourceCulture);
            }
        }
        
        internal static string MIT_WORKER_RATE4 {
            get {
                return ResourceManager.GetString("MIT_WORKER_RATE4", resourceCulture);
            }
        }
        
        internal static string NES_BIKO {
            get {
                return ResourceManager.GetString("NES_BIKO", resourceCulture);
            }
        }
        
        internal static string NES_BUI {
            get {
                return ResourceManager.GetString("NES_BUI", resourceCulture);
            }
        }
        
        internal static string NES_GEN_SURYO_SHIKI_D {
            get {
                return ResourceManager.GetString("NES_GEN_SURYO_SHIKI_D", resourceCulture);
            }
        }
        
        internal static string NES_GEN_SURYO_SHIKI_U {
            get {
                return ResourceManager.GetString("NES_GEN_SURYO_SHIKI_U", resourceCulture);
            }
        }
        
        internal static string NES_GEN_TANKA_SHIKI_D {
            get {
                return ResourceManager.GetString("NES_GEN_TANKA_SHIKI_D", resourceCulture);
            }
        }
        
        internal static string NES_GEN_TANKA_SHIKI_U {
            get {
                return ResourceManager.GetString("NES_GEN_TANKA_SHIKI_U", resourceCulture);
            }
        }
        
        internal static string NES_HOTEI_YUKA_MENSEKI {
            get {
                return ResourceManager.GetString("NES_HOTEI_YUKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string NES_JV_KBN {
            get {
                return ResourceManager.GetString("NES_JV_KBN", resourceCulture);
            }
        }
        
        internal static string NES_KAISO_CD_0 {
            get {
                return ResourceManager.GetString("NES_KAISO_CD_0", resourceCulture);
            }
        }
        
        internal static string NES_KAISO_LEVEL {
            get {
                return ResourceManager.GetString("NES_KAISO_LEVEL", resourceCulture);
            }
        }
        
        internal static string NES_KAISU_CHIJO {
            get {
                return ResourceManager.GetString("NES_KAISU_CHIJO", resourceCulture);
            }
        }
        
        internal static string NES_KAISU_CHIKA {
            get {
                return ResourceManager.GetString("NES_KAISU_CHIKA", resourceCulture);
            }
        }
        
        internal static string NES_KAISU_TOYA {
            get {
                return ResourceManager.GetString("NES_KAISU_TOYA", resourceCulture);
            }
        }
        
        internal static string NES_KENCHIKU_MENSEKI {
            get {
                return ResourceManager.GetString("NES_KENCHIKU_MENSEKI", resourceCulture);
            }
        }
        
        internal static string NES_KIKAKU {
            get {
                return ResourceManager.GetString("NES_KIKAKU", resourceCulture);
            }
        }
        
        internal static string NES_KINGAKU_D {
            get {
                return ResourceManager.GetString("NES_KINGAKU_D", resourceCulture);
            }
        }
        
        internal static string NES_KINGAKU_U {
            get {
                return ResourceManager.GetString("NES_KINGAKU_U", resourceCulture);
            }
        }
        
        internal static string NES_KOBAN {
            get {
                return ResourceManager.GetString("NES_KOBAN", resourceCulture);
            }
        }
        
        internal static string NES_KOBAN_NASHI_FLG {
            get {
                return ResourceManager.GetString("NES_KOBAN_NASHI_FLG", resourceCulture);
            }
        }
        
        internal static string NES_KOJI_BASHO1 {
            get {
                return ResourceManager.GetString("NES_KOJI_BASHO1", resourceCulture);
            }
        }
        
        internal static string NES_KOJI_BUKEN {
            get {
                return ResourceManager.GetString("NES_KOJI_BUKEN", resourceCulture);
            }
        }
        
        internal static string NES_KOJI_BUKEN_KANRI_CD {
            get {
                return ResourceManager.GetString("NES_KOJI_BUKEN_KANRI_CD", resourceCulture);
            }
        }
        
        internal static string NES_KOJI_END_DATE {
            get {
                return ResourceManager.GetString("NES_KOJI_END_DATE", resourceCulture);
            }
        }
        
        internal static string NES_KOJI_MEISHO {
            get {
                return ResourceManager.GetString("NES_KOJI_MEISHO", resourceCulture);
            }
        }
        
        internal static string NES_KOJI_SETSUMEI {
            get {
                return ResourceManager.GetString("NES_KOJI_SETSUMEI", resourceCulture);
            }
        }
        
        internal static string NES_KOJI_START_DATE {
            get {
                return ResourceManager.GetString("NES_KOJI_START_DATE", resourceCulture);
            }
        }
        
        internal static string NES_KOMOKU_NM {
            get {
                return ResourceManager.GetString("NES_KOMOKU_NM", resourceCulture);
            }
        }
        
        internal static string NES_KOMOKU_TYPE {
            get {
                return ResourceManager.GetString("NES_KOMOKU_TYPE", resourceCulture);
            }
        }
        
        internal static string NES_KOZO_HOSHIKI {
            get {
                return ResourceManager.GetString("NES_KOZO_HOSHIKI", resourceCulture);
            }
        }
        
        internal static string NES_KOZO_SHUBETSU {
            get {
                return ResourceManager.GetString("NES_KOZO_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string NES_KUI_KOJI_SHURUI {
            get {
                return ResourceManager.GetString("NES_KUI_KOJI_SHURUI", resourceCulture);
            }
        }
        
        internal static string NES_MAIN_YOTO {
            get {
                return ResourceManager.GetString("NES_MAIN_YOTO", resourceCulture);
            }
        }
        
        internal static string NES_OTHER_1 {
            get {
                return ResourceManager.GetString("NES_OTHER_1", resourceCulture);
            }
        }
        
        internal static string NES_OTHER_2 {
            get {
                return ResourceManager.GetString("NES_OTHER_2", resourceCulture);
            }
        }
        
        internal static string NES_SEKEI_JIMUSHO {
            get {
                return ResourceManager.GetString("NES_SEKEI_JIMUSHO", resourceCulture);
            }
        }
        
        internal static string NES_SHIKICHI_MENSEKI {
            get {
                return ResourceManager.GetString("NES_SHIKICHI_MENSEKI", resourceCulture);
            }
        }
        
        internal static string NES_SHITA_KAISO_FLG {
            get {
                return ResourceManager.GetString("NES_SHITA_KAISO_FLG", resourceCulture);
            }
        }
        
        internal static string NES_SHIYO {
            get {
                return ResourceManager.GetString("NES_SHIYO", resourceCulture);
            }
        }
        
        internal static string NES_SHUBETSU_KAN_MIN {
            get {
                return ResourceManager.GetString("NES_SHUBETSU_KAN_MIN", resourceCulture);
            }
        }
        
        internal static string NES_SHUBETSU1 {
            get {
                return ResourceManager.GetString("NES_SHUBETSU1", resourceCulture);
            }
        }
        
        internal static string NES_SURYO_D {
            get {
                return ResourceManager.GetString("NES_SURYO_D", resourceCulture);
            }
        }
        
        internal static string NES_SURYO_MARUME_TANI_D {
            get {
                return ResourceManager.GetString("NES_SURYO_MARUME_TANI_D", resourceCulture);
            }
        }
        
        internal static string NES_SURYO_MARUME_TANI_U {
            get {
                return ResourceManager.GetString("NES_SURYO_MARUME_TANI_U", resourceCulture);
            }
        }
        
        internal static string NES_SURYO_RT_D {
            get {
                return ResourceManager.GetString("NES_SURYO_RT_D", resourceCulture);
            }
        }
        
        internal static string NES_SURYO_RT_U {
            get {
                return ResourceManager.GetString("NES_SURYO_RT_U", resourceCulture);
            }
        }
        
        internal static string NES_SURYO_U {
            get {
                return ResourceManager.GetString("NES_SURYO_U", resourceCulture);
            }
        }
        
        internal static string NES_TANI {
            get {
                return ResourceManager.GetString("NES_TANI", resourceCulture);
            }
        }
        
        internal static string NES_TANKA_D {
            get {
                return ResourceManager.GetString("NES_TANKA_D", resourceCulture);
            }
        }
        
        internal static string NES_TANKA_MARUME_TANI_D {
            get {
                return ResourceManager.GetString("NES_TANKA_MARUME_TANI_D", resourceCulture);
            }
        }
        
        internal static string NES_TANKA_MARUME_TANI_U {
            get {
                return ResourceManager.GetString("NES_TANKA_MARUME_TANI_U", resourceCulture);
            }
        }
        
        internal static string NES_TANKA_RT_D {
            get {
                return ResourceManager.GetString("NES_TANKA_RT_D", resourceCulture);
            }
        }
        
        internal static string NES_TANKA_RT_U {
            get {
                return ResourceManager.GetString("NES_TANKA_RT_U", resourceCulture);
            }
        }
        
        internal static string NES_TANKA_U {
            get {
                return ResourceManager.GetString("NES_TANKA_U", resourceCulture);
            }
        }
        
        internal static string NES_TANTOSHA {
            get {
                return ResourceManager.GetString("NES_TANTOSHA", resourceCulture);
            }
        }
        
        internal static string NES_TEKIYO_DOWNER {
            get {
                return ResourceManager.GetString("NES_TEKIYO_DOWNER", resourceCulture);
            }
        }
        
        internal static string NES_TOKUSHU_KOJI {
            get {
                return ResourceManager.GetString("NES_TOKUSHU_KOJI", resourceCulture);
            }
        }
        
        internal static string RIBC_BESHIKAISO_KEY {
            get {
                return ResourceManager.GetString("RIBC_BESHIKAISO_KEY", resourceCulture);
            }
        }
        
        internal static string RIBC_BIKO_NM {
            get {
                return ResourceManager.GetString("RIBC_BIKO_NM", resourceCulture);
            }
        }
        
        internal static string RIBC_BIKO_NM_2 {
            get {
                return ResourceManager.GetString("RIBC_BIKO_NM_2", resourceCulture);
            }
        }
        
        internal static string RIBC_BIKO_NM_3 {
            get {
                return ResourceManager.GetString("RIBC_BIKO_NM_3", resourceCulture);
            }
        }
        
        internal static string RIBC_KIKAKU_NM {
            get {
                return ResourceManager.GetString("RIBC_KIKAKU_NM", resourceCulture);
            }
        }
        
        internal static string RIBC_KIKAKU_NM_2 {
            get {
                return ResourceManager.GetString("RIBC_KIKAKU_NM_2", resourceCulture);
            }
        }
        
        internal static string RIBC_KIKAKU_NM_3 {
            get {
                return ResourceManager.GetString("RIBC_KIKAKU_NM_3", resourceCulture);
            }
        }
        
        internal static string RIBC_KINGAKU {
            get {
                return ResourceManager.GetString("RIBC_KINGAKU", resourceCulture);
            }
        }
        
        internal static string RIBC_SHUBETSU_NM {
            get {
                return ResourceManager.GetString("RIBC_SHUBETSU_NM", resourceCulture);
            }
        }
        
        internal static string RIBC_SHUKEIKAISO_NM_1 {
            get {
                return ResourceManager.GetString("RIBC_SHUKEIKAISO_NM_1", resourceCulture);
            }
        }
        
        internal static string RIBC_SHUKEIKAISO_NM_2 {
            get {
                return ResourceManager.GetString("RIBC_SHUKEIKAISO_NM_2", resourceCulture);
            }
        }
        
        internal static string RIBC_SHUKEIKAISO_NM_3 {
            get {
                return ResourceManager.GetString("RIBC_SHUKEIKAISO_NM_3", resourceCulture);
            }
        }
        
        internal static string RIBC_SHUKEIKAISO_NM_4 {
            get {
                return ResourceManager.GetString("RIBC_SHUKEIKAISO_NM_4", resourceCulture);
            }
        }
        
        internal static string RIBC_SURYO_SU {
            get {
                return ResourceManager.GetString("RIBC_SURYO_SU", resourceCulture);
            }
        }
        
        internal static string RIBC_TANI_NM {
            get {
                return ResourceManager.GetString("RIBC_TANI_NM", resourceCulture);
            }
        }
        
        internal static string RIBC_TANKA {
            get {
                return ResourceManager.GetString("RIBC_TANKA", resourceCulture);
            }
        }
        
        internal static string RIBC_ZAIRYO_NM {
            get {
                return ResourceManager.GetString("RIBC_ZAIRYO_NM", resourceCulture);
            }
        }
        
        internal static string SELECT_EXPORT_FILE {
            get {
                return ResourceManager.GetString("SELECT_EXPORT_FILE", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_BUKEN_NM_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_BUKEN_NM_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_BUKEN_NM_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_BUKEN_NM_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_BUKEN_TANTO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_BUKEN_TANTO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_CHAKO_NEN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_CHAKO_NEN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_CHAKO_NENGAPI_BIKO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_CHAKO_NENGAPI_BIKO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_CHAKO_NICHI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_CHAKO_NICHI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_CHAKO_TSUKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_CHAKO_TSUKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_CHIJO_KAI_SU {
            get {
                return ResourceManager.GetString("SOKATSUHYO_CHIJO_KAI_SU", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_CHIKA_KAI_SU {
            get {
                return ResourceManager.GetString("SOKATSUHYO_CHIKA_KAI_SU", resourceCulture);
            }
        }
    }
}
