namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Display {
        
        internal static string TXT_SHIAGE_KBN_ICHI {
            get {
                return ResourceManager.GetString("TXT_SHIAGE_KBN_ICHI", resourceCulture);
            }
        }
        
        internal static string TXT_SHIBORIKOMI {
            get {
                return ResourceManager.GetString("TXT_SHIBORIKOMI", resourceCulture);
            }
        }
        
        internal static string TXT_SHIBORIKOMI_CLEAR {
            get {
                return ResourceManager.GetString("TXT_SHIBORIKOMI_CLEAR", resourceCulture);
            }
        }
        
        internal static string TXT_SHIFT_PLUS_CLICK {
            get {
                return ResourceManager.GetString("TXT_SHIFT_PLUS_CLICK", resourceCulture);
            }
        }
        
        internal static string TXT_SHIHARAI_JOKEN {
            get {
                return ResourceManager.GetString("TXT_SHIHARAI_JOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_SHIKI {
            get {
                return ResourceManager.GetString("TXT_SHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_SHIKICHI_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_SHIKICHI_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_SHIKYUHIN_INJI {
            get {
                return ResourceManager.GetString("TXT_SHIKYUHIN_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_SHINKI_BUKEN {
            get {
                return ResourceManager.GetString("TXT_SHINKI_BUKEN", resourceCulture);
            }
        }
        
        internal static string TXT_SHISYA_NAME {
            get {
                return ResourceManager.GetString("TXT_SHISYA_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_SHITA {
            get {
                return ResourceManager.GetString("TXT_SHITA", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAKAISO {
            get {
                return ResourceManager.GetString("TXT_SHITAKAISO", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAMI_BUKEN {
            get {
                return ResourceManager.GetString("TXT_SHITAMI_BUKEN", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAMITSUMORI {
            get {
                return ResourceManager.GetString("TXT_SHITAMITSUMORI", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAMITSUMORI_COMMENT {
            get {
                return ResourceManager.GetString("TXT_SHITAMITSUMORI_COMMENT", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAMITSUMORI_DEFAULT_SAGYO {
            get {
                return ResourceManager.GetString("TXT_SHITAMITSUMORI_DEFAULT_SAGYO", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAMITSUMORI_DEFAULT_SAGYO_FALSE {
            get {
                return ResourceManager.GetString("TXT_SHITAMITSUMORI_DEFAULT_SAGYO_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAMITSUMORI_DEFAULT_SAGYO_TRUE {
            get {
                return ResourceManager.GetString("TXT_SHITAMITSUMORI_DEFAULT_SAGYO_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAMITSUMORI_HASU_CHOSEI {
            get {
                return ResourceManager.GetString("TXT_SHITAMITSUMORI_HASU_CHOSEI", resourceCulture);
            }
        }
        
        internal static string TXT_SHITAMITSUMORI_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_SHITAMITSUMORI_OUTPUT", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEI_INSATSU {
            get {
                return ResourceManager.GetString("TXT_SHITEI_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEI_MOJI {
            get {
                return ResourceManager.GetString("TXT_SHITEI_MOJI", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEI_PRT_PAGE_NO {
            get {
                return ResourceManager.GetString("TXT_SHITEI_PRT_PAGE_NO", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEI_RETSU {
            get {
                return ResourceManager.GetString("TXT_SHITEI_RETSU", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEIUCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_SHITEIUCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN {
            get {
                return ResourceManager.GetString("TXT_SHITEN", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN_AFTER {
            get {
                return ResourceManager.GetString("TXT_SHITEN_AFTER", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN_BEFORE {
            get {
                return ResourceManager.GetString("TXT_SHITEN_BEFORE", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN_MASTER {
            get {
                return ResourceManager.GetString("TXT_SHITEN_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN_MEI {
            get {
                return ResourceManager.GetString("TXT_SHITEN_MEI", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN_NAME {
            get {
                return ResourceManager.GetString("TXT_SHITEN_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_SHITEN_NM {
            get {
                return ResourceManager.GetString("TXT_SHITEN_NM", resourceCulture);
            }
        }
        
        internal static string TXT_SHITENKAN_BUKEN_HYOJI_MODE_KIRIKAE {
            get {
                return ResourceManager.GetString("TXT_SHITENKAN_BUKEN_HYOJI_MODE_KIRIKAE", resourceCulture);
            }
        }
        
        internal static string TXT_SHITSU_TANI {
            get {
                return ResourceManager.GetString("TXT_SHITSU_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_SHIYO {
            get {
                return ResourceManager.GetString("TXT_SHIYO", resourceCulture);
            }
        }
        
        internal static string TXT_SHIYO_DATA_YORYO {
            get {
                return ResourceManager.GetString("TXT_SHIYO_DATA_YORYO", resourceCulture);
            }
        }
        
        internal static string TXT_SHIYO_TEKIYO {
            get {
                return ResourceManager.GetString("TXT_SHIYO_TEKIYO", resourceCulture);
            }
        }
        
        internal static string TXT_SHIYOCHU_DATA {
            get {
                return ResourceManager.GetString("TXT_SHIYOCHU_DATA", resourceCulture);
            }
        }
        
        internal static string TXT_SHO {
            get {
                return ResourceManager.GetString("TXT_SHO", resourceCulture);
            }
        }
        
        internal static string TXT_SHOHIZEI {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEI", resourceCulture);
            }
        }
        
        internal static string TXT_SHOHIZEI_MARUME {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEI_MARUME", resourceCulture);
            }
        }
        
        internal static string TXT_SHOHIZEI_ROW {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_SHOHIZEI_RT {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEI_RT", resourceCulture);
            }
        }
        
        internal static string TXT_SHOHIZEIARI_ASG {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEIARI_ASG", resourceCulture);
            }
        }
        
        internal static string TXT_SHOHIZEINASHI_ASG {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEINASHI_ASG", resourceCulture);
            }
        }
        
        internal static string TXT_SHOKEI {
            get {
                return ResourceManager.GetString("TXT_SHOKEI", resourceCulture);
            }
        }
        
        internal static string TXT_SHOKEI_ROW {
            get {
                return ResourceManager.GetString("TXT_SHOKEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_SHOKEIHI_ADD_MEISAI {
            get {
                return ResourceManager.GetString("TXT_SHOKEIHI_ADD_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_SHOKEIHI_SHUBETSU {
            get {
                return ResourceManager.GetString("TXT_SHOKEIHI_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_SHORI {
            get {
                return ResourceManager.GetString("TXT_SHORI", resourceCulture);
            }
        }
        
        internal static string TXT_SHORI_HANI {
            get {
                return ResourceManager.GetString("TXT_SHORI_HANI", resourceCulture);
            }
        }
        
        internal static string TXT_SHORI_NAIYO {
            get {
                return ResourceManager.GetString("TXT_SHORI_NAIYO", resourceCulture);
            }
        }
        
        internal static string TXT_SHORI_TAISHO {
            get {
                return ResourceManager.GetString("TXT_SHORI_TAISHO", resourceCulture);
            }
        }
        
        internal static string TXT_SHORI_TAISHO_MOTO {
            get {
                return ResourceManager.GetString("TXT_SHORI_TAISHO_MOTO", resourceCulture);
            }
        }
        
        internal static string TXT_SHORI_TAISHO_SAKI {
            get {
                return ResourceManager.GetString("TXT_SHORI_TAISHO_SAKI", resourceCulture);
            }
        }
        
        internal static string TXT_SHORICHU {
            get {
                return ResourceManager.GetString("TXT_SHORICHU", resourceCulture);
            }
        }
        
        internal static string TXT_SHORT_CUT_KEY {
            get {
                return ResourceManager.GetString("TXT_SHORT_CUT_KEY", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSAI_HYOJI {
            get {
                return ResourceManager.GetString("TXT_SHOSAI_HYOJI", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSHIKI {
            get {
                return ResourceManager.GetString("TXT_SHOSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSHIKI_KETTEI {
            get {
                return ResourceManager.GetString("TXT_SHOSHIKI_KETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSHIKI_SENTAKU {
            get {
                return ResourceManager.GetString("TXT_SHOSHIKI_SENTAKU", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSHIKI_SETTEI {
            get {
                return ResourceManager.GetString("TXT_SHOSHIKI_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSHIKINAME {
            get {
                return ResourceManager.GetString("TXT_SHOSHIKINAME", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSHOKEI_ROW {
            get {
                return ResourceManager.GetString("TXT_SHOSHOKEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSIKISETTEI {
            get {
                return ResourceManager.GetString("TXT_SHOSIKISETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSU_IKA_1 {
            get {
                return ResourceManager.GetString("TXT_SHOSU_IKA_1", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSU_IKA_2 {
            get {
                return ResourceManager.GetString("TXT_SHOSU_IKA_2", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSU_IKA_3 {
            get {
                return ResourceManager.GetString("TXT_SHOSU_IKA_3", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSU_KETA {
            get {
                return ResourceManager.GetString("TXT_SHOSU_KETA", resourceCulture);
            }
        }
        
        internal static string TXT_SHOSU_ZERO_INJI {
            get {
                return ResourceManager.GetString("TXT_SHOSU_ZERO_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_SHU_KA_SAI_MOKU_MST {
            get {
                return ResourceManager.GetString("TXT_SHU_KA_SAI_MOKU_MST", resourceCulture);
            }
        }
        
        internal static string TXT_SHUBETSU {
            get {
                return ResourceManager.GetString("TXT_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEI_TAISHO {
            get {
                return ResourceManager.GetString("TXT_SHUKEI_TAISHO", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEIKEY {
            get {
                return ResourceManager.GetString("TXT_SHUKEIKEY", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEIKEY1 {
            get {
                return ResourceManager.GetString("TXT_SHUKEIKEY1", resourceCulture);
            }
        }
        
        internal static string TXT_SHUKEIKEY2 {
            get {
                return ResourceManager.GetString("TXT_SHUKEIKEY2", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_SAIMOKU_MASTER {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_SAIMOKU_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_KAMOKU_SAIMOKU_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_KAMOKU_SAIMOKU_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKU_UCHIWAKESHO {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_UCHIWAKESHO", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKUBETSU_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_SHUMOKUBETSU_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_SHUMOKUBETSU_UCHIWAKESHO {
            get {
                return ResourceManager.GetString("TXT_SHUMOKUBETSU_UCHIWAKESHO", resourceCulture);
            }
        }
        
        internal static string TXT_SHUNKO {
            get {
                return ResourceManager.GetString("TXT_SHUNKO", resourceCulture);
            }
        }
        
        internal static string TXT_SHURYOKUKAISO {
            get {
                return ResourceManager.GetString("TXT_SHURYOKUKAISO", resourceCulture);
            }
        }
        
        internal static string TXT_SIBORIKOMI {
            get {
                return ResourceManager.GetString("TXT_SIBORIKOMI", resourceCulture);
            }
        }
        
        internal static string TXT_SIGN {
            get {
                return ResourceManager.GetString("TXT_SIGN", resourceCulture);
            }
        }
        
        internal static string TXT_SIGN_EQUAL {
            get {
                return ResourceManager.GetString("TXT_SIGN_EQUAL", resourceCulture);
            }
        }
        
        internal static string TXT_SIGN_MULTIPICATION {
            get {
                return ResourceManager.GetString("TXT_SIGN_MULTIPICATION", resourceCulture);
            }
        }
        
        internal static string TXT_SIGN_PLUS {
            get {
                return ResourceManager.GetString("TXT_SIGN_PLUS", resourceCulture);
            }
        }
        
        internal static string TXT_SIGN_SLASH {
            get {
                return ResourceManager.GetString("TXT_SIGN_SLASH", resourceCulture);
            }
        }
        
        internal static string TXT_SIMU_GAIBU_NET_TEIKA_RT {
            get {
                return ResourceManager.GetString("TXT_SIMU_GAIBU_NET_TEIKA_RT", resourceCulture);
            }
        }
        
        internal static string TXT_SL_MITSUMORI_WARIMODOSHIRITSU {
            get {
                return ResourceManager.GetString("TXT_SL_MITSUMORI_WARIMODOSHIRITSU", resourceCulture);
            }
        }
        
        internal static string TXT_SLEEB_INSERT {
            get {
                return ResourceManager.GetString("TXT_SLEEB_INSERT", resourceCulture);
            }
        }
        
        internal static string TXT_SLOPE {
            get {
                return ResourceManager.GetString("TXT_SLOPE", resourceCulture);
            }
        }
        
        internal static string TXT_SOGO_HYOKA {
            get {
                return ResourceManager.GetString("TXT_SOGO_HYOKA", resourceCulture);
            }
        }
        
        internal static string TXT_SOGOKEI {
            get {
                return ResourceManager.GetString("TXT_SOGOKEI", resourceCulture);
            }
        }
        
        internal static string TXT_SOKATSU_ARARI1 {
            get {
                return ResourceManager.GetString("TXT_SOKATSU_ARARI1", resourceCulture);
            }
        }
        
        internal static string TXT_SOKATSU_ARARI2 {
            get {
                return ResourceManager.GetString("TXT_SOKATSU_ARARI2", resourceCulture);
            }
        }
        
        internal static string TXT_SOKATSU_BETO {
            get {
                return ResourceManager.GetString("TXT_SOKATSU_BETO", resourceCulture);
            }
        }
        
        internal static string TXT_SOKATSU_SHIHARAI {
            get {
                return ResourceManager.GetString("TXT_SOKATSU_SHIHARAI", resourceCulture);
            }
        }
        
        internal static string TXT_SOKATSUHYO {
            get {
                return ResourceManager.GetString("TXT_SOKATSUHYO", resourceCulture);
            }
        }
        
        internal static string TXT_SOKEI_ROW {
            get {
                return ResourceManager.GetString("TXT_SOKEI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_SONEKI_GAKU {
            get {
                return ResourceManager.GetString("TXT_SONEKI_GAKU", resourceCulture);
            }
        }
        
        internal static string TXT_SONEKI_RT {
            get {
                return ResourceManager.GetString("TXT_SONEKI_RT", resourceCulture);
            }
        }
        
        internal static string TXT_SONOTA {
            get {
                return ResourceManager.GetString("TXT_SONOTA", resourceCulture);
            }
        }
        
        internal static string TXT_SONOTA_MEISHO {
            get {
                return ResourceManager.GetString("TXT_SONOTA_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_SONOTA_TANTO_ID {
            get {
                return ResourceManager.GetString("TXT_SONOTA_TANTO_ID", resourceCulture);
            }
        }
        
        internal static string TXT_SONOTA_TANTOSHA {
            get {
                return ResourceManager.GetString("TXT_SONOTA_TANTOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_SONOTA_TANTOSHA_ID {
            get {
                return ResourceManager.GetString("TXT_SONOTA_TANTOSHA_ID", resourceCulture);
            }
        }
        
        internal static string TXT_SONOTA_TANTOSHA_MEISHO {
            get {
                return ResourceManager.GetString("TXT_SONOTA_TANTOSHA_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_SORT_FILTER {
            get {
                return ResourceManager.GetString("TXT_SORT_FILTER", resourceCulture);
            }
        }
        
        internal static string TXT_SORT_ORDER {
            get {
                return ResourceManager.GetString("TXT_SORT_ORDER", resourceCulture);
            }
        }
        
        internal static string TXT_SORTFILTER {
            get {
                return ResourceManager.GetString("TXT_SORTFILTER", resourceCulture);
            }
        }
        
        internal static string TXT_SOTOWAKU_KEISEN {
            get {
                return ResourceManager.GetString("TXT_SOTOWAKU_KEISEN", resourceCulture);
            }
        }
        
        internal static string TXT_SOZAIKIKI_KBN {
            get {
                return ResourceManager.GetString("TXT_SOZAIKIKI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SOZAIKIKI_NAME {
            get {
                return ResourceManager.GetString("TXT_SOZAIKIKI_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_SPACE {
            get {
                return ResourceManager.GetString("TXT_SPACE", resourceCulture);
            }
        }
        
        internal static string TXT_SPACE_BURIED {
            get {
                return ResourceManager.GetString("TXT_SPACE_BURIED", resourceCulture);
            }
        }
        
        internal static string TXT_SPACE_MULTI {
            get {
                return ResourceManager.GetString("TXT_SPACE_MULTI", resourceCulture);
            }
        }
        
        internal static string TXT_SPECIFICATION_ITEM {
            get {
                return ResourceManager.GetString("TXT_SPECIFICATION_ITEM", resourceCulture);
            }
        }
        
        internal static string TXT_STAND_ALONE {
            get {
                return ResourceManager.GetString("TXT_STAND_ALONE", resourceCulture);
            }
        }
        
        internal static string TXT_STANDARD {
            get {
                return ResourceManager.GetString("TXT_STANDARD", resourceCulture);
            }
        }
        
        internal static string TXT_STANDARD_ITEM {
            get {
                return ResourceManager.GetString("TXT_STANDARD_ITEM", resourceCulture);
            }
        }
        
        internal static string TXT_STANDARD_MST {
            get {
                return ResourceManager.GetString("TXT_STANDARD_MST", resourceCulture);
            }
        }
        
        internal static string TXT_STANDARD_SUBJECT {
            get {
                return ResourceManager.GetString("TXT_STANDARD_SUBJECT", resourceCulture);
            }
        }
        
        internal static string TXT_START_CLASS_PAGES {
            get {
                return ResourceManager.GetString("TXT_START_CLASS_PAGES", resourceCulture);
            }
        }
        
        internal static string TXT_START_PAGE {
            get {
                return ResourceManager.GetString("TXT_START_PAGE", resourceCulture);
            }
        }
        
        internal static string TXT_START_PAGE_INJI {
            get {
                return ResourceManager.GetString("TXT_START_PAGE_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_STATE {
            get {
                return ResourceManager.GetString("TXT_STATE", resourceCulture);
            }
        }
        
        internal static string TXT_STRING_LENGTH {
            get {
                return ResourceManager.GetString("TXT_STRING_LENGTH", resourceCulture);
            }
        }
        
        internal static string TXT_STRING_OVER_IF {
            get {
                return ResourceManager.GetString("TXT_STRING_OVER_IF", resourceCulture);
            }
        }
        
        internal static string TXT_SUB_CON_PRIORITY {
            get {
                return ResourceManager.GetString("TXT_SUB_CON_PRIORITY", resourceCulture);
            }
        }
        
        internal static string TXT_SUBJECT {
            get {
                return ResourceManager.GetString("TXT_SUBJECT", resourceCulture);
            }
        }
        
        internal static string TXT_SUBJECT_DETAILS {
            get {
                return ResourceManager.GetString("TXT_SUBJECT_DETAILS", resourceCulture);
            }
        }
        
        internal static string TXT_SUBJECT_DETAILS_SEARCH {
            get {
                return ResourceManager.GetString("TXT_SUBJECT_DETAILS_SEARCH", resourceCulture);
            }
        }
        
        internal static string TXT_SUBJECT_DETERMINATION {
            get {
                return ResourceManager.GetString("TXT_SUBJECT_DETERMINATION", resourceCulture);
            }
        }
        
        internal static string TXT_SUBMIT_RATIO {
            get {
                return ResourceManager.GetString("TXT_SUBMIT_RATIO", resourceCulture);
            }
        }
        
        internal static string TXT_SUBMIT_RATIO_CODE {
            get {
                return ResourceManager.GetString("TXT_SUBMIT_RATIO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_SUCHI {
            get {
                return ResourceManager.GetString("TXT_SUCHI", resourceCulture);
            }
        }
        
        internal static string TXT_SUCHI_1 {
            get {
                return ResourceManager.GetString("TXT_SUCHI_1", resourceCulture);
            }
        }
        
        internal static string TXT_SUCHI_2 {
            get {
                return ResourceManager.GetString("TXT_SUCHI_2", resourceCulture);
            }
        }
        
        internal static string TXT_SUCHI_3 {
            get {
                return ResourceManager.GetString("TXT_SUCHI_3", resourceCulture);
            }
        }
        
        internal static string TXT_SUCHI_4 {
            get {
                return ResourceManager.GetString("TXT_SUCHI_4", resourceCulture);
            }
        }
        
        internal static string TXT_SUCHI_5 {
            get {
                return ResourceManager.GetString("TXT_SUCHI_5", resourceCulture);
            }
        }
        
        internal static string TXT_SUCHI_SANSHUTSU {
            get {
                return ResourceManager.GetString("TXT_SUCHI_SANSHUTSU", resourceCulture);
            }
        }
        
        internal static string TXT_SUICHOKU_HANSOKI {
            get {
                return ResourceManager.GetString("TXT_SUICHOKU_HANSOKI", resourceCulture);
            }
        }
        
        internal static string TXT_SUJI {
            get {
                return ResourceManager.GetString("TXT_SUJI", resourceCulture);
            }
        }
        
        internal static string TXT_SUJI_ATO {
            get {
                return ResourceManager.GetString("TXT_SUJI_ATO", resourceCulture);
            }
        }
        
        internal static string TXT_SUM_ALL_RANGE_FALSE {
            get {
                return ResourceManager.GetString("TXT_SUM_ALL_RANGE_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_SUM_ALL_RANGE_TRUE {
            get {
                return ResourceManager.GetString("TXT_SUM_ALL_RANGE_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_SUMMARY {
            get {
                return ResourceManager.GetString("TXT_SUMMARY", resourceCulture);
            }
        }
        
        internal static string TXT_SUMMARY_COSTESTIMATE_SUBMIT {
            get {
                return ResourceManager.GetString("TXT_SUMMARY_COSTESTIMATE_SUBMIT", resourceCulture);
            }
        }
        
        internal static string TXT_SUMMARY_EXPRESSION {
            get {
                return ResourceManager.GetString("TXT_SUMMARY_EXPRESSION", resourceCulture);
            }
        }
        
        internal static string TXT_SUMMARY1 {
            get {
                return ResourceManager.GetString("TXT_SUMMARY1", resourceCulture);
            }
        }
        
        internal static string TXT_SUMMARY2 {
            get {
                return ResourceManager.GetString("TXT_SUMMARY2", resourceCulture);
            }
        }
        
        internal static string TXT_SUMMARY3 {
            get {
                return ResourceManager.GetString("TXT_SUMMARY3", resourceCulture);
            }
        }
        
        internal static string TXT_SUPPLY_ONLY {
            get {
                return ResourceManager.GetString("TXT_SUPPLY_ONLY", resourceCulture);
            }
        }
        
        internal static string TXT_SURABU_KEISHIKI {
            get {
                return ResourceManager.GetString("TXT_SURABU_KEISHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO {
            get {
                return ResourceManager.GetString("TXT_SURYO", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_CHECK_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_SURYO_CHECK_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_CHECK_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("TXT_SURYO_CHECK_DESCRIPTION_2", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_COPY {
            get {
                return ResourceManager.GetString("TXT_SURYO_COPY", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_INSATSU {
            get {
                return ResourceManager.GetString("TXT_SURYO_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_KETA {
            get {
                return ResourceManager.GetString("TXT_SURYO_KETA", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_KITEI_MOTO_TEI_KBN {
            get {
                return ResourceManager.GetString("TXT_SURYO_KITEI_MOTO_TEI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_PLUSMINUS {
            get {
                return ResourceManager.GetString("TXT_SURYO_PLUSMINUS", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_SHOSHIKI_SETEI {
            get {
                return ResourceManager.GetString("TXT_SURYO_SHOSHIKI_SETEI", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_SHOSU_INJI {
            get {
                return ResourceManager.GetString("TXT_SURYO_SHOSU_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_SHOSU_KETA {
            get {
                return ResourceManager.GetString("TXT_SURYO_SHOSU_KETA", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_SHOSUKETA_IKATSU_HENKO {
            get {
                return ResourceManager.GetString("TXT_SURYO_SHOSUKETA_IKATSU_HENKO", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_SYOKO {
            get {
                return ResourceManager.GetString("TXT_SURYO_SYOKO", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_TANI_NYURYOKU {
            get {
                return ResourceManager.GetString("TXT_SURYO_TANI_NYURYOKU", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_TANKA_COPY {
            get {
                return ResourceManager.GetString("TXT_SURYO_TANKA_COPY", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_SURYO_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_SURYO_ZERO_INJI {
            get {
                return ResourceManager.GetString("TXT_SURYO_ZERO_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_SURYOKEISANSHIKI_HIGH_INJI {
            get {
                return ResourceManager.GetString("TXT_SURYOKEISANSHIKI_HIGH_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_SURYOKEISANSHIKI_LOW_INJI {
            get {
                return ResourceManager.GetString("TXT_SURYOKEISANSHIKI_LOW_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_SYO_UNPAN {
            get {
                return ResourceManager.GetString("TXT_SYO_UNPAN", resourceCulture);
            }
        }
        
        internal static string TXT_SYOKO_RETSUICHI {
            get {
                return ResourceManager.GetString("TXT_SYOKO_RETSUICHI", resourceCulture);
            }
        }
        
        internal static string TXT_SYOKO_SURYO {
            get {
                return ResourceManager.GetString("TXT_SYOKO_SURYO", resourceCulture);
            }
        }
        
        internal static string TXT_SYOKOKI {
            get {
                return ResourceManager.GetString("TXT_SYOKOKI", resourceCulture);
            }
        }
        
        internal static string TXT_SYOKOKI_JINKA {
            get {
                return ResourceManager.GetString("TXT_SYOKOKI_JINKA", resourceCulture);
            }
        }
        
        internal static string TXT_SYOKOKI_JOSYA {
            get {
                return ResourceManager.GetString("TXT_SYOKOKI_JOSYA", resourceCulture);
            }
        }
        
        internal static string TXT_SYOKOUKI_TANTO_CODE {
            get {
                return ResourceManager.GetString("TXT_SYOKOUKI_TANTO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_SYOKOUKI_TANTOSYA {
            get {
                return ResourceManager.GetString("TXT_SYOKOUKI_TANTOSYA", resourceCulture);
            }
        }
    }
}
