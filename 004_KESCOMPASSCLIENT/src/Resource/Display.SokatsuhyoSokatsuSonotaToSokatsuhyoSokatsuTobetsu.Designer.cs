namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_NAIYO_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SPAN_FROM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SPAN_FROM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SPAN_TO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SPAN_TO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGU_KOMOKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGU_KOMOKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGU_KOMOKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGU_KOMOKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGU_TANKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGU_TANKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGU_TANKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGU_TANKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_MIDASHI_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_NAIYO_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TATEGUYOBI_TANI_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEISHUTSU_DT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEISHUTSU_DT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEISHUTSU_TM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEISHUTSU_TM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEKIN_KOMOKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEKIN_KOMOKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEKIN_KOMOKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEKIN_KOMOKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEKIN_TANKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEKIN_TANKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEKIN_TANKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEKIN_TANKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEKOTSU_KOMOKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEKOTSU_KOMOKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEKOTSU_KOMOKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEKOTSU_KOMOKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_ARARI_FLG {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_ARARI_FLG", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KAISU_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KAISU_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KENCHIKU_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KOZO_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KOZO_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_KUISHIYO_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_MOTO_TEI_KBN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_MOTO_TEI_KBN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_NOBEYUKA_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_SEKOYUKA_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_TOMEI_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_MIDASHI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI1_MIDASHI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_5", resourceCulture);
            }
        }
    }
}
