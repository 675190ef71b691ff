namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string SOKATSUHYO_COMMENT_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_COMMENT_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_COMMENT_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_COMMENT_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_COMMENT_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_COMMENT_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_COMMENT_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_COMMENT_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_COMMENT_BIKO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_COMMENT_BIKO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_DENKI_TANTO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_DENKI_TANTO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_EISEI_TANTO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_EISEI_TANTO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_GAIBU_GRADE_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_GAIBU_GRADE_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_JV_KBN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_JV_KBN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KANSEI_NEN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KANSEI_NEN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KANSEI_NENGAPI_BIKO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KANSEI_NENGAPI_BIKO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KANSEI_NICHI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KANSEI_NICHI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KANSEI_TSUKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KANSEI_TSUKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KENCHIKU_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KENCHIKU_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KENCHIKUCHI_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KENCHIKUCHI_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KENCHIKUNUSHI_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KENCHIKUNUSHI_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KINO_KBN_NM_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KINO_KBN_NM_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KINO_KBN_NM_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KINO_KBN_NM_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KINO_KBN_NM_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KINO_KBN_NM_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KINO_SU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KINO_SU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KINO_SU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KINO_SU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KINO_SU_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KINO_SU_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KOJI_SHUBETSU_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KOJI_SHUBETSU_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KOJIBASHO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KOJIBASHO", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KOZO_KBN_NM_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KOZO_KBN_NM_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KOZO_KBN_NM_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KOZO_KBN_NM_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KOZO_KBN_NM_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KOZO_KBN_NM_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KUCHO_TANTO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KUCHO_TANTO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KUIKO_SHUBETSU_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KUIKO_SHUBETSU_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_KYODO_KIGYOTAI_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_KYODO_KIGYOTAI_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_MITSUMORICODE_TXT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_MITSUMORICODE_TXT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_MITSUMORIKI_KBN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_MITSUMORIKI_KBN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_NAIBU_GRADE_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_NAIBU_GRADE_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_NOBEYOSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_NOBEYOSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_NOBEYUKA_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_NOBEYUKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_NOKIDAKA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_NOKIDAKA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_NYUSATSU_HOSHIKI_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_NYUSATSU_HOSHIKI_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_PROJECT_CD {
            get {
                return ResourceManager.GetString("SOKATSUHYO_PROJECT_CD", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_PROJECT_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_PROJECT_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SAGYOJOKYO_KBN {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SAGYOJOKYO_KBN", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SEIGAISAN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SEIGAISAN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SEKEI_JIMUSHO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SEKEI_JIMUSHO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SEKEI_KBN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SEKEI_KBN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SEKO_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SEKO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SETSUBI_KOJI_KBN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SETSUBI_KOJI_KBN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SHIKICHI_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SHIKICHI_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ARARI_NYURYOKUZUMI_FLG {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ARARI_NYURYOKUZUMI_FLG", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_BETOKOJI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_BETOKOJI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_BETOKOJI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_BETOKOJI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_BETOKOJI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_BETOKOJI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_BETOKOJI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_BETOKOJI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHAKO_NENGAPI_HYOGEN_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHAKO_NENGAPI_HYOGEN_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_CONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_CONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_CONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_CONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_KATAWAKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_KATAWAKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_KATAWAKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_KATAWAKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKIN_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKIN_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKIN_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKIN_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKIN_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_CONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_CONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_CONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_CONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_KATAWAKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_KATAWAKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_KATAWAKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_KATAWAKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKIN_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKIN_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKIN_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKIN_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKIN_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CHOSAKIJUNKAKAKU_KG {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CHOSAKIJUNKAKAKU_KG", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CONCRETE_KOMOKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CONCRETE_KOMOKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CONCRETE_KOMOKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CONCRETE_KOMOKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CONCRETE_TANKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CONCRETE_TANKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_CONCRETE_TANKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_CONCRETE_TANKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_EIGYOTANTO_HONSHA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_EIGYOTANTO_HONSHA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_EIGYOTANTO_SHISHA {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_EIGYOTANTO_SHISHA", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIHEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIHEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIHEKI_KOMOKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIHEKI_KOMOKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIHEKI_KOMOKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIHEKI_KOMOKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIHEKI_TANKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIHEKI_TANKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIHEKI_TANKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIHEKI_TANKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIKO_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIKO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_GAIYO_BIKO {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_GAIYO_BIKO", resourceCulture);
            }
        }
    }
}
