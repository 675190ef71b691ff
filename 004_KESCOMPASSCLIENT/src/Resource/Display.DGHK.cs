// Keys that the D, G, H and K screens read and that no first-commit designer piece of Display holds.
// Display.resx has no text for them (the first commit names none), so each reads null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string BTN_BUNSEKI_PARAMETER {
            get {
                return ResourceManager.GetString("BTN_BUNSEKI_PARAMETER", resourceCulture);
            }
        }
        
        internal static string BTN_EXPAND {
            get {
                return ResourceManager.GetString("BTN_EXPAND", resourceCulture);
            }
        }
        
        internal static string BTN_REDUCE {
            get {
                return ResourceManager.GetString("BTN_REDUCE", resourceCulture);
            }
        }
        
        internal static string BTN_SCROLL_FIX {
            get {
                return ResourceManager.GetString("BTN_SCROLL_FIX", resourceCulture);
            }
        }
        
        internal static string BTN_SUM_UP {
            get {
                return ResourceManager.GetString("BTN_SUM_UP", resourceCulture);
            }
        }
        
        internal static string CMP_TANKA_3 {
            get {
                return ResourceManager.GetString("CMP_TANKA_3", resourceCulture);
            }
        }
        
        internal static string CMP_TANKA_4 {
            get {
                return ResourceManager.GetString("CMP_TANKA_4", resourceCulture);
            }
        }
        
        internal static string DLG_CAPTION_ERR {
            get {
                return ResourceManager.GetString("DLG_CAPTION_ERR", resourceCulture);
            }
        }
        
        internal static string DLG_FILE_OUT_ERROR {
            get {
                return ResourceManager.GetString("DLG_FILE_OUT_ERROR", resourceCulture);
            }
        }
        
        internal static string DLG_FILE_OUT_INFO {
            get {
                return ResourceManager.GetString("DLG_FILE_OUT_INFO", resourceCulture);
            }
        }
        
        internal static string DLG_FILE_OUT_QUESTION {
            get {
                return ResourceManager.GetString("DLG_FILE_OUT_QUESTION", resourceCulture);
            }
        }
        
        internal static string DLG_FILE_OUT_TITLE {
            get {
                return ResourceManager.GetString("DLG_FILE_OUT_TITLE", resourceCulture);
            }
        }
        
        internal static string DLG_FOLDER_SELECT {
            get {
                return ResourceManager.GetString("DLG_FOLDER_SELECT", resourceCulture);
            }
        }
        
        internal static string DLG_OPEN_FILE_ERROR {
            get {
                return ResourceManager.GetString("DLG_OPEN_FILE_ERROR", resourceCulture);
            }
        }
        
        internal static string ERR_DIALOG_OPEN {
            get {
                return ResourceManager.GetString("ERR_DIALOG_OPEN", resourceCulture);
            }
        }
        
        internal static string ERR_UNEXPECTED_PROCESS {
            get {
                return ResourceManager.GetString("ERR_UNEXPECTED_PROCESS", resourceCulture);
            }
        }
        
        internal static string ERR_UNEXPECTED_VALUE {
            get {
                return ResourceManager.GetString("ERR_UNEXPECTED_VALUE", resourceCulture);
            }
        }
        
        internal static string FRM_MEISHO_TEKIYO_TREE_INFO {
            get {
                return ResourceManager.GetString("FRM_MEISHO_TEKIYO_TREE_INFO", resourceCulture);
            }
        }
        
        internal static string TXT_DATA_COUNT {
            get {
                return ResourceManager.GetString("TXT_DATA_COUNT", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_KAMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_OFFER_AGANCY_INPUT {
            get {
                return ResourceManager.GetString("TXT_OFFER_AGANCY_INPUT", resourceCulture);
            }
        }
        
        internal static string TXT_PARAMETER_TANKA_CAL_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAMETER_TANKA_CAL_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAMETER_TANKA_KEISANSHIKI {
            get {
                return ResourceManager.GetString("TXT_PARAMETER_TANKA_KEISANSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_01_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_02_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_03_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_04_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_PARAM_05_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_RT_F {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_RT_T {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_01_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_RT_F {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_RT_T {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_02_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_RT_F {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_RT_T {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_03_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_RT_F {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_RT_T {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_04_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SAIMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SHORI_SIPPAI {
            get {
                return ResourceManager.GetString("TXT_SHORI_SIPPAI", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_CD", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_JIDO {
            get {
                return ResourceManager.GetString("TXT_SURYO_JIDO", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_RT_F {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_RT_T {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_01_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_RT_F {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_RT_T {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_02_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_RT_F {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_RT_T {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_03_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_AUTO_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_BUNDAI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_BUNSYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_KEI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_RT_F {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_RT_F", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_RT_T {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_RT_T", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI01_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI02_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI03_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI04_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_04_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI05_NM", resourceCulture);
            }
        }
        
        internal static string TXT_VERSION {
            get {
                return ResourceManager.GetString("TXT_VERSION", resourceCulture);
            }
        }
        
        internal static string TXT_VERSION1 {
            get {
                return ResourceManager.GetString("TXT_VERSION1", resourceCulture);
            }
        }
        
        internal static string TXT_VERSION1_CII {
            get {
                return ResourceManager.GetString("TXT_VERSION1_CII", resourceCulture);
            }
        }
        
        internal static string TXT_VERSION2 {
            get {
                return ResourceManager.GetString("TXT_VERSION2", resourceCulture);
            }
        }
        
        internal static string TXT_VERSION2_DAT {
            get {
                return ResourceManager.GetString("TXT_VERSION2_DAT", resourceCulture);
            }
        }
        
        internal static string TXT_VERSION_NOTHING {
            get {
                return ResourceManager.GetString("TXT_VERSION_NOTHING", resourceCulture);
            }
        }
        
        internal static string TXT_WP_NOT_IMPORT {
            get {
                return ResourceManager.GetString("TXT_WP_NOT_IMPORT", resourceCulture);
            }
        }
        
        internal static string TXT_YOKOSHO_AREA {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO_AREA", resourceCulture);
            }
        }
        
        internal static string TXT_YOKOSHO_FONT {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO_FONT", resourceCulture);
            }
        }
        
        internal static string TXT_YOSO_CD_FROM {
            get {
                return ResourceManager.GetString("TXT_YOSO_CD_FROM", resourceCulture);
            }
        }
        
        internal static string TXT_YOSO_CD_TO {
            get {
                return ResourceManager.GetString("TXT_YOSO_CD_TO", resourceCulture);
            }
        }
        
        internal static string TXT_ZERO_INJI {
            get {
                return ResourceManager.GetString("TXT_ZERO_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_ZERO_ONLY {
            get {
                return ResourceManager.GetString("TXT_ZERO_ONLY", resourceCulture);
            }
        }
        
        internal static string WIN_D000_001 {
            get {
                return ResourceManager.GetString("WIN_D000_001", resourceCulture);
            }
        }
        
        internal static string WIN_D000_002 {
            get {
                return ResourceManager.GetString("WIN_D000_002", resourceCulture);
            }
        }
        
        internal static string WIN_D000_010 {
            get {
                return ResourceManager.GetString("WIN_D000_010", resourceCulture);
            }
        }
        
        internal static string WIN_D000_020 {
            get {
                return ResourceManager.GetString("WIN_D000_020", resourceCulture);
            }
        }
        
        internal static string WIN_D000_021 {
            get {
                return ResourceManager.GetString("WIN_D000_021", resourceCulture);
            }
        }
        
        internal static string WIN_D040_010 {
            get {
                return ResourceManager.GetString("WIN_D040_010", resourceCulture);
            }
        }
        
        internal static string WIN_D040_020 {
            get {
                return ResourceManager.GetString("WIN_D040_020", resourceCulture);
            }
        }
        
        internal static string WIN_D090_010 {
            get {
                return ResourceManager.GetString("WIN_D090_010", resourceCulture);
            }
        }
        
        internal static string WIN_G010_010 {
            get {
                return ResourceManager.GetString("WIN_G010_010", resourceCulture);
            }
        }
        
        internal static string WIN_G010_020 {
            get {
                return ResourceManager.GetString("WIN_G010_020", resourceCulture);
            }
        }
        
        internal static string WIN_G020_010 {
            get {
                return ResourceManager.GetString("WIN_G020_010", resourceCulture);
            }
        }
        
        internal static string WIN_G040_010 {
            get {
                return ResourceManager.GetString("WIN_G040_010", resourceCulture);
            }
        }
        
        internal static string WIN_G040_020 {
            get {
                return ResourceManager.GetString("WIN_G040_020", resourceCulture);
            }
        }
        
        internal static string WIN_G050_010 {
            get {
                return ResourceManager.GetString("WIN_G050_010", resourceCulture);
            }
        }
        
        internal static string WIN_G060 {
            get {
                return ResourceManager.GetString("WIN_G060", resourceCulture);
            }
        }
        
        internal static string WIN_G060_010 {
            get {
                return ResourceManager.GetString("WIN_G060_010", resourceCulture);
            }
        }
        
        internal static string WIN_G060_011 {
            get {
                return ResourceManager.GetString("WIN_G060_011", resourceCulture);
            }
        }
        
        internal static string WIN_G060_012 {
            get {
                return ResourceManager.GetString("WIN_G060_012", resourceCulture);
            }
        }
        
        internal static string WIN_G070_010 {
            get {
                return ResourceManager.GetString("WIN_G070_010", resourceCulture);
            }
        }
        
        internal static string WIN_G080_010 {
            get {
                return ResourceManager.GetString("WIN_G080_010", resourceCulture);
            }
        }
        
        internal static string WIN_G090_010 {
            get {
                return ResourceManager.GetString("WIN_G090_010", resourceCulture);
            }
        }
        
        internal static string WIN_H000_010 {
            get {
                return ResourceManager.GetString("WIN_H000_010", resourceCulture);
            }
        }
        
        internal static string WIN_H000_020 {
            get {
                return ResourceManager.GetString("WIN_H000_020", resourceCulture);
            }
        }
        
        internal static string WIN_H000_030 {
            get {
                return ResourceManager.GetString("WIN_H000_030", resourceCulture);
            }
        }
        
        internal static string WIN_H000_040 {
            get {
                return ResourceManager.GetString("WIN_H000_040", resourceCulture);
            }
        }
        
        internal static string WIN_H000_050 {
            get {
                return ResourceManager.GetString("WIN_H000_050", resourceCulture);
            }
        }
        
        internal static string WIN_H070_010 {
            get {
                return ResourceManager.GetString("WIN_H070_010", resourceCulture);
            }
        }
        
        internal static string WIN_H080_010 {
            get {
                return ResourceManager.GetString("WIN_H080_010", resourceCulture);
            }
        }
        
        internal static string WIN_K0A0_015 {
            get {
                return ResourceManager.GetString("WIN_K0A0_015", resourceCulture);
            }
        }
        
        internal static string WIN_Z070_010 {
            get {
                return ResourceManager.GetString("WIN_Z070_010", resourceCulture);
            }
        }
    }
}
