namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_SHIYO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_SHIYO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBIMIDASHI_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_YOBINAIYO_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_HARISHITA_MAX {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_HARISHITA_MAX", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_HARISHITA_MIN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_HARISHITA_MIN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_JIGYOSHUTAI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_JIGYOSHUTAI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_JIMUBENJO_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_JIMUBENJO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_JIMUSOKO_RT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_JIMUSOKO_RT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_JV_RT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_JV_RT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KAIDAKA_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KAIDAKA_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KAISHU_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KAISHU_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KAITAI_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KAITAI_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KANMIN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KANMIN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KANSEI_NENGAPI_HYOGEN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KANSEI_NENGAPI_HYOGEN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KASETSU_TANTO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KASETSU_TANTO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KASHIYUKA_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KASHIYUKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KASHIYUKAYUKO_RT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KASHIYUKAYUKO_RT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KATAWAKU_KOMOKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KATAWAKU_KOMOKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KATAWAKU_KOMOKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KATAWAKU_KOMOKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANCHIJOMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANCHIJOMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANCHIJOMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANCHIJOMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANCHIKAMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANCHIKAMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANCHIKAMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANCHIKAMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_TANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_TANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_TANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_TANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_VALUE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_VALUE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_VALUE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEISANYOBIMENSEKI_VALUE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KENCHIKURAMP_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KENCHIKURAMP_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KENCHIKUSOKO_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KENCHIKUSOKO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KEYTENANT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KEYTENANT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KIKAICHUSHA_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KIKAICHUSHA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KOJIKAKAKU_NYURYOKU_KBN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KOJIKAKAKU_NYURYOKU_KBN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KOKI_KIKAN_TSUKI_DEC {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KOKI_KIKAN_TSUKI_DEC", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KOZOHOSHIKI_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KOZOHOSHIKI_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUIFUKASA_FROM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUIFUKASA_FROM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUIFUKASA_HYOGEN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUIFUKASA_HYOGEN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUIFUKASA_TO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUIFUKASA_TO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUIHONSHU {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUIHONSHU", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUIKEI_FROM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUIKEI_FROM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUIKEI_TO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUIKEI_TO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_MIDASHI_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NAIYO_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_KUTAIYOBI_NANI_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_MAJIKIRISHIYO_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_MAJIKIRISHIYO_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_MAJIKIRISHIYO_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_MAJIKIRISHIYO_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_MAXSPAN_FROM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_MAXSPAN_FROM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_MAXSPAN_TO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_MAXSPAN_TO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_MODE_KBN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_MODE_KBN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_MOKUHYOARARI_KG {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_MOKUHYOARARI_KG", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_MOKUHYOARARI_RT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_MOKUHYOARARI_RT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NINKU_HAKEN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NINKU_HAKEN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NINKU_SETSUBI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NINKU_SETSUBI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NINKU_TATEMONO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NINKU_TATEMONO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NINKU_YOBI_MIDASHI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NINKU_YOBI_MIDASHI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NINKU_YOBI_TANI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NINKU_YOBI_TANI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NINKU_YOBI_VALUE {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NINKU_YOBI_VALUE", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NOBEYUKASOKO_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NOBEYUKASOKO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NOTXT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NOTXT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NYUSATSU_MEMBER {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NYUSATSU_MEMBER", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_NYUSATSU_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_NYUSATSU_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_OKUJOCHUSHA_CHUGATA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_OKUJOCHUSHA_CHUGATA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_OKUJOCHUSHA_KOGATA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_OKUJOCHUSHA_KOGATA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_OKUJOCHUSHA_OGATA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_OKUJOCHUSHA_OGATA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_OKUJOCHUSHA_UMU_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_OKUJOCHUSHA_UMU_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_OOHISASHI_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_OOHISASHI_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_RAKUSATSU_KG {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_RAKUSATSU_KG", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_RAKUSATSUGYOSHA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_RAKUSATSUGYOSHA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_RAMP_DAISU {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_RAMP_DAISU", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_RAMP_KAISU {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_RAMP_KAISU", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_RAMP_KOZO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_RAMP_KOZO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_RAMP_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_RAMP_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SAGAKU_INJI_KBN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SAGAKU_INJI_KBN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SAITEISEIGENKAKAKU_KG {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SAITEISEIGENKAKAKU_KG", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SAKUSEI_DT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SAKUSEI_DT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SATE_TANTO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SATE_TANTO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SEKEIKANRI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SEKEIKANRI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SEKOSOKO_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SEKOSOKO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SENYU_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SENYU_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHIHARAIJOKEN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHIHARAIJOKEN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHIHARAIJOKEN_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHISHA_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHISHA_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHITEN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHITEN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHOKOKI_HANSOKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHOKOKI_HANSOKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHOKOKI_JINKA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHOKOKI_JINKA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SHOKOKI_JOYOSHA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SHOKOKI_JOYOSHA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SLABKEISHIKI_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SLABKEISHIKI_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SLABNAIYO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SLABNAIYO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SLABSECHIKAI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SLABSECHIKAI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SLOPE_DAISU {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SLOPE_DAISU", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SLOPE_KAISU {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SLOPE_KAISU", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SLOPE_KOZO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SLOPE_KOZO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_SONOTA_YOBI_MIDASHI_1", resourceCulture);
            }
        }
    }
}
