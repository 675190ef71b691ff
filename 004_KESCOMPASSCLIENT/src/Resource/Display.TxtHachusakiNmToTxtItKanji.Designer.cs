namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {

        internal static string TXT_HACHUSAKI_NM {
            get {
                return ResourceManager.GetString("TXT_HACHUSAKI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_HAIJO_FLAG {
            get {
                return ResourceManager.GetString("TXT_HAIJO_FLAG", resourceCulture);
            }
        }
        
        internal static string TXT_HAIJO_FLAG_MOTO {
            get {
                return ResourceManager.GetString("TXT_HAIJO_FLAG_MOTO", resourceCulture);
            }
        }
        
        internal static string TXT_HAIJO_FLAG_TEI {
            get {
                return ResourceManager.GetString("TXT_HAIJO_FLAG_TEI", resourceCulture);
            }
        }
        
        internal static string TXT_HAIJO_INSATSU {
            get {
                return ResourceManager.GetString("TXT_HAIJO_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_HAIJO_ROW {
            get {
                return ResourceManager.GetString("TXT_HAIJO_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_HAIJO_SETEI {
            get {
                return ResourceManager.GetString("TXT_HAIJO_SETEI", resourceCulture);
            }
        }
        
        internal static string TXT_HAIJOUMU {
            get {
                return ResourceManager.GetString("TXT_HAIJOUMU", resourceCulture);
            }
        }
        
        internal static string TXT_HAIKAN_JURYO {
            get {
                return ResourceManager.GetString("TXT_HAIKAN_JURYO", resourceCulture);
            }
        }
        
        internal static string TXT_HAIKEI_COLOR_KYOCHO {
            get {
                return ResourceManager.GetString("TXT_HAIKEI_COLOR_KYOCHO", resourceCulture);
            }
        }
        
        internal static string TXT_HAITA_CLEAR {
            get {
                return ResourceManager.GetString("TXT_HAITA_CLEAR", resourceCulture);
            }
        }
        
        internal static string TXT_HAKEN_NOBE {
            get {
                return ResourceManager.GetString("TXT_HAKEN_NOBE", resourceCulture);
            }
        }
        
        internal static string TXT_HANI_MAX {
            get {
                return ResourceManager.GetString("TXT_HANI_MAX", resourceCulture);
            }
        }
        
        internal static string TXT_HANI_MIN {
            get {
                return ResourceManager.GetString("TXT_HANI_MIN", resourceCulture);
            }
        }
        
        internal static string TXT_HANKAKU_ZENKAKU_CHECK {
            get {
                return ResourceManager.GetString("TXT_HANKAKU_ZENKAKU_CHECK", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_01 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_01", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_02 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_02", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_03 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_03", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_04 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_04", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_05 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_05", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_06 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_06", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_07 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_07", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_08 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_08", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_09 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_09", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_10 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_10", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_11 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_11", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_12 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_12", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_13 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_13", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_14 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_14", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_15 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_15", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_16 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_16", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_17 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_17", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_18 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_18", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_19 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_19", resourceCulture);
            }
        }
        
        internal static string TXT_HANTEI_20 {
            get {
                return ResourceManager.GetString("TXT_HANTEI_20", resourceCulture);
            }
        }
        
        internal static string TXT_HANYO_MASTER {
            get {
                return ResourceManager.GetString("TXT_HANYO_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_HANYU_TANKA {
            get {
                return ResourceManager.GetString("TXT_HANYU_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_HARI_SHITA_MAX {
            get {
                return ResourceManager.GetString("TXT_HARI_SHITA_MAX", resourceCulture);
            }
        }
        
        internal static string TXT_HARI_SHITA_MIN {
            get {
                return ResourceManager.GetString("TXT_HARI_SHITA_MIN", resourceCulture);
            }
        }
        
        internal static string TXT_HARIKAN_KETAYUKI {
            get {
                return ResourceManager.GetString("TXT_HARIKAN_KETAYUKI", resourceCulture);
            }
        }
        
        internal static string TXT_HASEISAKI_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_HASEISAKI_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_HASEISAKI_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_HASEISAKI_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_HASU_CHOSEI {
            get {
                return ResourceManager.GetString("TXT_HASU_CHOSEI", resourceCulture);
            }
        }
        
        internal static string TXT_HASU_CHOSEI_KBN_MASTER {
            get {
                return ResourceManager.GetString("TXT_HASU_CHOSEI_KBN_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_HASU_MARUME_HOUHOU {
            get {
                return ResourceManager.GetString("TXT_HASU_MARUME_HOUHOU", resourceCulture);
            }
        }
        
        internal static string TXT_HE {
            get {
                return ResourceManager.GetString("TXT_HE", resourceCulture);
            }
        }
        
        internal static string TXT_HEADER_FLG {
            get {
                return ResourceManager.GetString("TXT_HEADER_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_HEADERFOOTER_SETTEI {
            get {
                return ResourceManager.GetString("TXT_HEADERFOOTER_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_HEIHO_HEIHO {
            get {
                return ResourceManager.GetString("TXT_HEIHO_HEIHO", resourceCulture);
            }
        }
        
        internal static string TXT_HEIHO_METER {
            get {
                return ResourceManager.GetString("TXT_HEIHO_METER", resourceCulture);
            }
        }
        
        internal static string TXT_HEIHO_RIPO {
            get {
                return ResourceManager.GetString("TXT_HEIHO_RIPO", resourceCulture);
            }
        }
        
        internal static string TXT_HEIKI {
            get {
                return ResourceManager.GetString("TXT_HEIKI", resourceCulture);
            }
        }
        
        internal static string TXT_HEIKIN_KAIKO {
            get {
                return ResourceManager.GetString("TXT_HEIKIN_KAIKO", resourceCulture);
            }
        }
        
        internal static string TXT_HENKAN_KIKAKU {
            get {
                return ResourceManager.GetString("TXT_HENKAN_KIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_HENKAN_MEISHO {
            get {
                return ResourceManager.GetString("TXT_HENKAN_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_HENKO_MAE {
            get {
                return ResourceManager.GetString("TXT_HENKO_MAE", resourceCulture);
            }
        }
        
        internal static string TXT_HENSHU_JOKYO {
            get {
                return ResourceManager.GetString("TXT_HENSHU_JOKYO", resourceCulture);
            }
        }
        
        internal static string TXT_HEYA_CD {
            get {
                return ResourceManager.GetString("TXT_HEYA_CD", resourceCulture);
            }
        }
        
        internal static string TXT_HEYA_MASTER {
            get {
                return ResourceManager.GetString("TXT_HEYA_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_HEYA_NM {
            get {
                return ResourceManager.GetString("TXT_HEYA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_HIDUKE {
            get {
                return ResourceManager.GetString("TXT_HIDUKE", resourceCulture);
            }
        }
        
        internal static string TXT_HIDUKE_SETTEI {
            get {
                return ResourceManager.GetString("TXT_HIDUKE_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_HIDUKE_SHAMEI {
            get {
                return ResourceManager.GetString("TXT_HIDUKE_SHAMEI", resourceCulture);
            }
        }
        
        internal static string TXT_HIGHLIGHT {
            get {
                return ResourceManager.GetString("TXT_HIGHLIGHT", resourceCulture);
            }
        }
        
        internal static string TXT_HIHYOJI {
            get {
                return ResourceManager.GetString("TXT_HIHYOJI", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKU {
            get {
                return ResourceManager.GetString("TXT_HIKAKU", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKU1 {
            get {
                return ResourceManager.GetString("TXT_HIKAKU1", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKU2 {
            get {
                return ResourceManager.GetString("TXT_HIKAKU2", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKU3 {
            get {
                return ResourceManager.GetString("TXT_HIKAKU3", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKU4 {
            get {
                return ResourceManager.GetString("TXT_HIKAKU4", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKU5 {
            get {
                return ResourceManager.GetString("TXT_HIKAKU5", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKUMOTO_BUKEN {
            get {
                return ResourceManager.GetString("TXT_HIKAKUMOTO_BUKEN", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKUMOTO_BUKEN_GROUP {
            get {
                return ResourceManager.GetString("TXT_HIKAKUMOTO_BUKEN_GROUP", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKUSAKI_BUKEN {
            get {
                return ResourceManager.GetString("TXT_HIKAKUSAKI_BUKEN", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKUTAIHSHO_1 {
            get {
                return ResourceManager.GetString("TXT_HIKAKUTAIHSHO_1", resourceCulture);
            }
        }
        
        internal static string TXT_HIKAKUTAIHSHO_2 {
            get {
                return ResourceManager.GetString("TXT_HIKAKUTAIHSHO_2", resourceCulture);
            }
        }
        
        internal static string TXT_HIMOKU_KYOTSUKOHI_INJI {
            get {
                return ResourceManager.GetString("TXT_HIMOKU_KYOTSUKOHI_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_HINSHITSU {
            get {
                return ResourceManager.GetString("TXT_HINSHITSU", resourceCulture);
            }
        }
        
        internal static string TXT_HIRITSU {
            get {
                return ResourceManager.GetString("TXT_HIRITSU", resourceCulture);
            }
        }
        
        internal static string TXT_HO_NOBEYUKA_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_HO_NOBEYUKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_HOKYURITSU {
            get {
                return ResourceManager.GetString("TXT_HOKYURITSU", resourceCulture);
            }
        }
        
        internal static string TXT_HOKYURITSU_UMU {
            get {
                return ResourceManager.GetString("TXT_HOKYURITSU_UMU", resourceCulture);
            }
        }
        
        internal static string TXT_HON {
            get {
                return ResourceManager.GetString("TXT_HON", resourceCulture);
            }
        }
        
        internal static string TXT_HON_SHITEN {
            get {
                return ResourceManager.GetString("TXT_HON_SHITEN", resourceCulture);
            }
        }
        
        internal static string TXT_HONKANSAN_JISHI {
            get {
                return ResourceManager.GetString("TXT_HONKANSAN_JISHI", resourceCulture);
            }
        }
        
        internal static string TXT_HONKANSAN_SUITS {
            get {
                return ResourceManager.GetString("TXT_HONKANSAN_SUITS", resourceCulture);
            }
        }
        
        internal static string TXT_HOTEI_FUKURI {
            get {
                return ResourceManager.GetString("TXT_HOTEI_FUKURI", resourceCulture);
            }
        }
        
        internal static string TXT_HOTEI_FUKURI_ADD_MEISAI {
            get {
                return ResourceManager.GetString("TXT_HOTEI_FUKURI_ADD_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_HOTEI_FUKURI_KG_TOTAL {
            get {
                return ResourceManager.GetString("TXT_HOTEI_FUKURI_KG_TOTAL", resourceCulture);
            }
        }
        
        internal static string TXT_HOTEI_FUKURI_MEISHO {
            get {
                return ResourceManager.GetString("TXT_HOTEI_FUKURI_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_HOTEI_NOBE_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_HOTEI_NOBE_MENSEKI", resourceCulture);
            }
        }
        
        internal static string TXT_HOTEI_ROW_COLOR {
            get {
                return ResourceManager.GetString("TXT_HOTEI_ROW_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_HUKUGO_SHOSHIKI_KUBUN {
            get {
                return ResourceManager.GetString("TXT_HUKUGO_SHOSHIKI_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_HUKUGOSHI_CASE {
            get {
                return ResourceManager.GetString("TXT_HUKUGOSHI_CASE", resourceCulture);
            }
        }
        
        internal static string TXT_HYOJI_RETSU {
            get {
                return ResourceManager.GetString("TXT_HYOJI_RETSU", resourceCulture);
            }
        }
        
        internal static string TXT_HYOJI_RETSU_PATTERN {
            get {
                return ResourceManager.GetString("TXT_HYOJI_RETSU_PATTERN", resourceCulture);
            }
        }
        
        internal static string TXT_HYOJI_SENTAKU {
            get {
                return ResourceManager.GetString("TXT_HYOJI_SENTAKU", resourceCulture);
            }
        }
        
        internal static string TXT_HYOJI_TANKA_KAKUNIN {
            get {
                return ResourceManager.GetString("TXT_HYOJI_TANKA_KAKUNIN", resourceCulture);
            }
        }
        
        internal static string TXT_HYOJUN_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_HYOJUN_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_HYOJYUN_KAMOKU {
            get {
                return ResourceManager.GetString("TXT_HYOJYUN_KAMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI {
            get {
                return ResourceManager.GetString("TXT_HYOSHI", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI_GUIDANCE1 {
            get {
                return ResourceManager.GetString("TXT_HYOSHI_GUIDANCE1", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI_INSATSU {
            get {
                return ResourceManager.GetString("TXT_HYOSHI_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI_KAISO_SELECT {
            get {
                return ResourceManager.GetString("TXT_HYOSHI_KAISO_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI_NAME {
            get {
                return ResourceManager.GetString("TXT_HYOSHI_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI_NO {
            get {
                return ResourceManager.GetString("TXT_HYOSHI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI_PRINT_PAGE {
            get {
                return ResourceManager.GetString("TXT_HYOSHI_PRINT_PAGE", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI_PRINT_SENTAKU {
            get {
                return ResourceManager.GetString("TXT_HYOSHI_PRINT_SENTAKU", resourceCulture);
            }
        }
        
        internal static string TXT_HYOSHI_SENTAKU {
            get {
                return ResourceManager.GetString("TXT_HYOSHI_SENTAKU", resourceCulture);
            }
        }
        
        internal static string TXT_IKATSU {
            get {
                return ResourceManager.GetString("TXT_IKATSU", resourceCulture);
            }
        }
        
        internal static string TXT_IKATSU_SETTING {
            get {
                return ResourceManager.GetString("TXT_IKATSU_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_IKATSUSHORI_HYOJI_KUBUN {
            get {
                return ResourceManager.GetString("TXT_IKATSUSHORI_HYOJI_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_IKATSUSHORI_MEISHO {
            get {
                return ResourceManager.GetString("TXT_IKATSUSHORI_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_IMAGE_HYOJI {
            get {
                return ResourceManager.GetString("TXT_IMAGE_HYOJI", resourceCulture);
            }
        }
        
        internal static string TXT_IMP_KAISO_CODE_AT_BCS_FALSE {
            get {
                return ResourceManager.GetString("TXT_IMP_KAISO_CODE_AT_BCS_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_IMP_KAISO_CODE_AT_BCS_TRUE {
            get {
                return ResourceManager.GetString("TXT_IMP_KAISO_CODE_AT_BCS_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_IMPORT {
            get {
                return ResourceManager.GetString("TXT_IMPORT", resourceCulture);
            }
        }
        
        internal static string TXT_IMPORT_CANCEL {
            get {
                return ResourceManager.GetString("TXT_IMPORT_CANCEL", resourceCulture);
            }
        }
        
        internal static string TXT_IMPORT_EXPORT_EXCEL {
            get {
                return ResourceManager.GetString("TXT_IMPORT_EXPORT_EXCEL", resourceCulture);
            }
        }
        
        internal static string TXT_IMPORT_EXPORT_TSV {
            get {
                return ResourceManager.GetString("TXT_IMPORT_EXPORT_TSV", resourceCulture);
            }
        }
        
        internal static string TXT_INCONSISTENCY_DATA_PROCESS {
            get {
                return ResourceManager.GetString("TXT_INCONSISTENCY_DATA_PROCESS", resourceCulture);
            }
        }
        
        internal static string TXT_INF_TIME {
            get {
                return ResourceManager.GetString("TXT_INF_TIME", resourceCulture);
            }
        }
        
        internal static string TXT_INFOMATION {
            get {
                return ResourceManager.GetString("TXT_INFOMATION", resourceCulture);
            }
        }
        
        internal static string TXT_INFORMATION_SELECT {
            get {
                return ResourceManager.GetString("TXT_INFORMATION_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_INIJI_SAISETTEI {
            get {
                return ResourceManager.GetString("TXT_INIJI_SAISETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_INIJI_SHINAI {
            get {
                return ResourceManager.GetString("TXT_INIJI_SHINAI", resourceCulture);
            }
        }
        
        internal static string TXT_INIJI_SURU {
            get {
                return ResourceManager.GetString("TXT_INIJI_SURU", resourceCulture);
            }
        }
        
        internal static string TXT_INJI_ICHI {
            get {
                return ResourceManager.GetString("TXT_INJI_ICHI", resourceCulture);
            }
        }
        
        internal static string TXT_INJI_KEISHIKI {
            get {
                return ResourceManager.GetString("TXT_INJI_KEISHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_INJI_SHITEI {
            get {
                return ResourceManager.GetString("TXT_INJI_SHITEI", resourceCulture);
            }
        }
        
        internal static string TXT_INJIJUN_MST {
            get {
                return ResourceManager.GetString("TXT_INJIJUN_MST", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_DATA_ERROR {
            get {
                return ResourceManager.GetString("TXT_INPUT_DATA_ERROR", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_FILE {
            get {
                return ResourceManager.GetString("TXT_INPUT_FILE", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_FORMULA {
            get {
                return ResourceManager.GetString("TXT_INPUT_FORMULA", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_HISU {
            get {
                return ResourceManager.GetString("TXT_INPUT_HISU", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_HYOSHI_NAME {
            get {
                return ResourceManager.GetString("TXT_INPUT_HYOSHI_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_ITEM1 {
            get {
                return ResourceManager.GetString("TXT_INPUT_ITEM1", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_ITEM2 {
            get {
                return ResourceManager.GetString("TXT_INPUT_ITEM2", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_ITEM3 {
            get {
                return ResourceManager.GetString("TXT_INPUT_ITEM3", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_KANZAN {
            get {
                return ResourceManager.GetString("TXT_INPUT_KANZAN", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_KIN {
            get {
                return ResourceManager.GetString("TXT_INPUT_KIN", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_SURYO_TANI_KEI_GYO_FALSE {
            get {
                return ResourceManager.GetString("TXT_INPUT_SURYO_TANI_KEI_GYO_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_SURYO_TANI_KEI_GYO_TRUE {
            get {
                return ResourceManager.GetString("TXT_INPUT_SURYO_TANI_KEI_GYO_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_INPUT_TANKA {
            get {
                return ResourceManager.GetString("TXT_INPUT_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_INS_INTO_KBN_FIRST {
            get {
                return ResourceManager.GetString("TXT_INS_INTO_KBN_FIRST", resourceCulture);
            }
        }
        
        internal static string TXT_INS_INTO_KBN_LAST {
            get {
                return ResourceManager.GetString("TXT_INS_INTO_KBN_LAST", resourceCulture);
            }
        }
        
        internal static string TXT_INSATSUJI_KINTOWARI {
            get {
                return ResourceManager.GetString("TXT_INSATSUJI_KINTOWARI", resourceCulture);
            }
        }
        
        internal static string TXT_INSHOKU_KEIGYO_MEISHO_INSATSU_KBN {
            get {
                return ResourceManager.GetString("TXT_INSHOKU_KEIGYO_MEISHO_INSATSU_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_INSHOKU_UCHIWAKE_KEIGYO_MEISHO_INSATSU_KBN {
            get {
                return ResourceManager.GetString("TXT_INSHOKU_UCHIWAKE_KEIGYO_MEISHO_INSATSU_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_INSIDE_GRADE {
            get {
                return ResourceManager.GetString("TXT_INSIDE_GRADE", resourceCulture);
            }
        }
        
        internal static string TXT_IO {
            get {
                return ResourceManager.GetString("TXT_IO", resourceCulture);
            }
        }
        
        internal static string TXT_IRAI_HIDUKE {
            get {
                return ResourceManager.GetString("TXT_IRAI_HIDUKE", resourceCulture);
            }
        }
        
        internal static string TXT_IRO_1 {
            get {
                return ResourceManager.GetString("TXT_IRO_1", resourceCulture);
            }
        }
        
        internal static string TXT_IRO_2 {
            get {
                return ResourceManager.GetString("TXT_IRO_2", resourceCulture);
            }
        }
        
        internal static string TXT_IRONASHI {
            get {
                return ResourceManager.GetString("TXT_IRONASHI", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI {
            get {
                return ResourceManager.GetString("TXT_ISHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_DEL_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_DEL_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_DEL_SETTINGS_1 {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_DEL_SETTINGS_1", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_DEL_SETTINGS_2 {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_DEL_SETTINGS_2", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_DEL_SETTINGS_3 {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_DEL_SETTINGS_3", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_DEL_SETTINGS_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_DEL_SETTINGS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_DETAIL_INF {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_DETAIL_INF", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_MONO_MST {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_MONO_MST", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_NASHI_ROW {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_NASHI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_PATARN_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_PATARN_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_PATARN_SETTINGS_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_PATARN_SETTINGS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_RATE_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_RATE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_RATE_SETTINGS_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_RATE_SETTINGS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_ROW {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_SHUYAKU_MST {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_SHUYAKU_MST", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_SHUYAKU_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_SHUYAKU_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKI_TANKA_HYOJI {
            get {
                return ResourceManager.GetString("TXT_ISHIKI_TANKA_HYOJI", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKIDATA_TAISHOGAI {
            get {
                return ResourceManager.GetString("TXT_ISHIKIDATA_TAISHOGAI", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKIMONO_KEI {
            get {
                return ResourceManager.GetString("TXT_ISHIKIMONO_KEI", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKIMONO_MEISHO {
            get {
                return ResourceManager.GetString("TXT_ISHIKIMONO_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKIMONO_OUT_FORMAT {
            get {
                return ResourceManager.GetString("TXT_ISHIKIMONO_OUT_FORMAT", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKIMONO_SHOSAI {
            get {
                return ResourceManager.GetString("TXT_ISHIKIMONO_SHOSAI", resourceCulture);
            }
        }
        
        internal static string TXT_ISHIKISHUYAKU_LIST {
            get {
                return ResourceManager.GetString("TXT_ISHIKISHUYAKU_LIST", resourceCulture);
            }
        }
        
        internal static string TXT_ISSHIKI {
            get {
                return ResourceManager.GetString("TXT_ISSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_ISSHIKI_PLUS_MEISAI {
            get {
                return ResourceManager.GetString("TXT_ISSHIKI_PLUS_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_ISSHIKIUCHIWAKE_INJI {
            get {
                return ResourceManager.GetString("TXT_ISSHIKIUCHIWAKE_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_IT_HIRA {
            get {
                return ResourceManager.GetString("TXT_IT_HIRA", resourceCulture);
            }
        }
        
        internal static string TXT_IT_KANJI {
            get {
                return ResourceManager.GetString("TXT_IT_KANJI", resourceCulture);
            }
        }
    }
}
