namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_MIDASHI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOBI2_MIDASHI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_10 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_10", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_4 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_4", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_5 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_5", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_6 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_6", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_7 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_7", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_8 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_8", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOBETSU_YOTO_9 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOBETSU_YOTO_9", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOJOHI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOJOHI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOKUSHUKOJI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOKUSHUKOJI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_TOKUSHUKOJI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_TOKUSHUKOJI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YAMADOME_KOMOKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YAMADOME_KOMOKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YAMADOME_KOMOKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YAMADOME_KOMOKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YAMADOME_TANKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YAMADOME_TANKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YAMADOME_TANKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YAMADOME_TANKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YAMADOME_TANTO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YAMADOME_TANTO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YANE {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YANE", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YANE_KOMOKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YANE_KOMOKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YANE_KOMOKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YANE_KOMOKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YANE_TANKA_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YANE_TANKA_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YANE_TANKA_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YANE_TANKA_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YOTEIKAKAKU_KG {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YOTEIKAKAKU_KG", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKAKAJU_KAI_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKAKAJU_VALUE_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKAKAJUSHARO_VALUE {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKAKAJUSHARO_VALUE", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKO_MENSEKI {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKO_MENSEKI", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_YUKOYUKO_RT {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_YUKOYUKO_RT", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_CONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_CONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_CONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_CONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_KATAWAKU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_KATAWAKU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_KATAWAKU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_KATAWAKU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_NEGIRI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_NEGIRI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_NEGIRI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_NEGIRI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKIN_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKIN_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKIN_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKIN_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKOTSU_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKOTSU_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKOTSU_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_SURYO_TEKOTSU_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_SONOTA_TANTO_NM {
            get {
                return ResourceManager.GetString("SOKATSUHYO_SONOTA_TANTO_NM", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_TATEMONO_YOTO_NM_1 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_TATEMONO_YOTO_NM_1", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_TATEMONO_YOTO_NM_2 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_TATEMONO_YOTO_NM_2", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_TATEMONO_YOTO_NM_3 {
            get {
                return ResourceManager.GetString("SOKATSUHYO_TATEMONO_YOTO_NM_3", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_TATO_FLG {
            get {
                return ResourceManager.GetString("SOKATSUHYO_TATO_FLG", resourceCulture);
            }
        }
        
        internal static string SOKATSUHYO_TOYA_KAI_SU {
            get {
                return ResourceManager.GetString("SOKATSUHYO_TOYA_KAI_SU", resourceCulture);
            }
        }
        
        internal static string TAB_CHIKAN {
            get {
                return ResourceManager.GetString("TAB_CHIKAN", resourceCulture);
            }
        }
        
        internal static string TAB_FILTER {
            get {
                return ResourceManager.GetString("TAB_FILTER", resourceCulture);
            }
        }
        
        internal static string TAB_JOKEN {
            get {
                return ResourceManager.GetString("TAB_JOKEN", resourceCulture);
            }
        }
        
        internal static string TAB_KAGAMI {
            get {
                return ResourceManager.GetString("TAB_KAGAMI", resourceCulture);
            }
        }
        
        internal static string TAB_KOJIGAIYO {
            get {
                return ResourceManager.GetString("TAB_KOJIGAIYO", resourceCulture);
            }
        }
        
        internal static string TAB_KOJIGAIYO_BUTSURYU {
            get {
                return ResourceManager.GetString("TAB_KOJIGAIYO_BUTSURYU", resourceCulture);
            }
        }
        
        internal static string TAB_KUTAI_BUGAKAR2 {
            get {
                return ResourceManager.GetString("TAB_KUTAI_BUGAKAR2", resourceCulture);
            }
        }
        
        internal static string TAB_KUTAI_BUGAKARI_SHOKUIN {
            get {
                return ResourceManager.GetString("TAB_KUTAI_BUGAKARI_SHOKUIN", resourceCulture);
            }
        }
        
        internal static string TAB_OTHER {
            get {
                return ResourceManager.GetString("TAB_OTHER", resourceCulture);
            }
        }
        
        internal static string TAB_SHIHARAI_BETOKOJI_COMMENT {
            get {
                return ResourceManager.GetString("TAB_SHIHARAI_BETOKOJI_COMMENT", resourceCulture);
            }
        }
        
        internal static string TAB_TOU {
            get {
                return ResourceManager.GetString("TAB_TOU", resourceCulture);
            }
        }
        
        internal static string TAB_USER {
            get {
                return ResourceManager.GetString("TAB_USER", resourceCulture);
            }
        }
        
        internal static string TXT_1_KIHONSEIKEI {
            get {
                return ResourceManager.GetString("TXT_1_KIHONSEIKEI", resourceCulture);
            }
        }
        
        internal static string TXT_1ST {
            get {
                return ResourceManager.GetString("TXT_1ST", resourceCulture);
            }
        }
        
        internal static string TXT_2_3_DETAILS_PRINT_SETUP {
            get {
                return ResourceManager.GetString("TXT_2_3_DETAILS_PRINT_SETUP", resourceCulture);
            }
        }
        
        internal static string TXT_2_RETSU_SHITEI {
            get {
                return ResourceManager.GetString("TXT_2_RETSU_SHITEI", resourceCulture);
            }
        }
        
        internal static string TXT_2ND {
            get {
                return ResourceManager.GetString("TXT_2ND", resourceCulture);
            }
        }
        
        internal static string TXT_3_MEISHO_HENKAN {
            get {
                return ResourceManager.GetString("TXT_3_MEISHO_HENKAN", resourceCulture);
            }
        }
        
        internal static string TXT_3_MEISHO_HENKOU {
            get {
                return ResourceManager.GetString("TXT_3_MEISHO_HENKOU", resourceCulture);
            }
        }
        
        internal static string TXT_3RD {
            get {
                return ResourceManager.GetString("TXT_3RD", resourceCulture);
            }
        }
        
        internal static string TXT_4_MOJI_CHUSHUTSU {
            get {
                return ResourceManager.GetString("TXT_4_MOJI_CHUSHUTSU", resourceCulture);
            }
        }
        
        internal static string TXT_4TH {
            get {
                return ResourceManager.GetString("TXT_4TH", resourceCulture);
            }
        }
        
        internal static string TXT_5_KAISO_NO_SETTEI {
            get {
                return ResourceManager.GetString("TXT_5_KAISO_NO_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_5TH {
            get {
                return ResourceManager.GetString("TXT_5TH", resourceCulture);
            }
        }
        
        internal static string TXT_6_SONOTA {
            get {
                return ResourceManager.GetString("TXT_6_SONOTA", resourceCulture);
            }
        }
        
        internal static string TXT_A_ZAI {
            get {
                return ResourceManager.GetString("TXT_A_ZAI", resourceCulture);
            }
        }
        
        internal static string TXT_ACTION {
            get {
                return ResourceManager.GetString("TXT_ACTION", resourceCulture);
            }
        }
        
        internal static string TXT_ADDED_ISHIKI {
            get {
                return ResourceManager.GetString("TXT_ADDED_ISHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_ALIGN_SURYO_FALSE {
            get {
                return ResourceManager.GetString("TXT_ALIGN_SURYO_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_ALIGN_SURYO_TRUE {
            get {
                return ResourceManager.GetString("TXT_ALIGN_SURYO_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_ALIKE_CHOOSE {
            get {
                return ResourceManager.GetString("TXT_ALIKE_CHOOSE", resourceCulture);
            }
        }
        
        internal static string TXT_ALL {
            get {
                return ResourceManager.GetString("TXT_ALL", resourceCulture);
            }
        }
        
        internal static string TXT_ALL_CHOHYO {
            get {
                return ResourceManager.GetString("TXT_ALL_CHOHYO", resourceCulture);
            }
        }
        
        internal static string TXT_ALL_INCLUDE {
            get {
                return ResourceManager.GetString("TXT_ALL_INCLUDE", resourceCulture);
            }
        }
        
        internal static string TXT_ALL_KAISO {
            get {
                return ResourceManager.GetString("TXT_ALL_KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_ALL_MEISAI {
            get {
                return ResourceManager.GetString("TXT_ALL_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_ALL_PRINT {
            get {
                return ResourceManager.GetString("TXT_ALL_PRINT", resourceCulture);
            }
        }
        
        internal static string TXT_ALL_RIGHTS_RESERVED {
            get {
                return ResourceManager.GetString("TXT_ALL_RIGHTS_RESERVED", resourceCulture);
            }
        }
        
        internal static string TXT_AMIKAKE_PRINT_SETTEI {
            get {
                return ResourceManager.GetString("TXT_AMIKAKE_PRINT_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_AMOUNT_MONEY_IF {
            get {
                return ResourceManager.GetString("TXT_AMOUNT_MONEY_IF", resourceCulture);
            }
        }
        
        internal static string TXT_AND {
            get {
                return ResourceManager.GetString("TXT_AND", resourceCulture);
            }
        }
        
        internal static string TXT_AND_COND {
            get {
                return ResourceManager.GetString("TXT_AND_COND", resourceCulture);
            }
        }
        
        internal static string TXT_ARARI_INPUT_FALSE {
            get {
                return ResourceManager.GetString("TXT_ARARI_INPUT_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_ARARI_INPUT_TRUE {
            get {
                return ResourceManager.GetString("TXT_ARARI_INPUT_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_ARARI_RITSU {
            get {
                return ResourceManager.GetString("TXT_ARARI_RITSU", resourceCulture);
            }
        }
        
        internal static string TXT_ARARI_SETEI_LABEL {
            get {
                return ResourceManager.GetString("TXT_ARARI_SETEI_LABEL", resourceCulture);
            }
        }
        
        internal static string TXT_ARARIEKI {
            get {
                return ResourceManager.GetString("TXT_ARARIEKI", resourceCulture);
            }
        }
        
        internal static string TXT_ARARIEKI_INPUT {
            get {
                return ResourceManager.GetString("TXT_ARARIEKI_INPUT", resourceCulture);
            }
        }
        
        internal static string TXT_ARI {
            get {
                return ResourceManager.GetString("TXT_ARI", resourceCulture);
            }
        }
        
        internal static string TXT_ARROW {
            get {
                return ResourceManager.GetString("TXT_ARROW", resourceCulture);
            }
        }
        
        internal static string TXT_ASC {
            get {
                return ResourceManager.GetString("TXT_ASC", resourceCulture);
            }
        }
        
        internal static string TXT_ASTERISK {
            get {
                return ResourceManager.GetString("TXT_ASTERISK", resourceCulture);
            }
        }
        
        internal static string TXT_ATAIHARITSUKE {
            get {
                return ResourceManager.GetString("TXT_ATAIHARITSUKE", resourceCulture);
            }
        }
        
        internal static string TXT_ATENA1 {
            get {
                return ResourceManager.GetString("TXT_ATENA1", resourceCulture);
            }
        }
        
        internal static string TXT_ATENA2 {
            get {
                return ResourceManager.GetString("TXT_ATENA2", resourceCulture);
            }
        }
        
        internal static string TXT_ATENA3 {
            get {
                return ResourceManager.GetString("TXT_ATENA3", resourceCulture);
            }
        }
        
        internal static string TXT_ATTACH_FILE {
            get {
                return ResourceManager.GetString("TXT_ATTACH_FILE", resourceCulture);
            }
        }
        
        internal static string TXT_ATTACHED_SHEET_NOT_IMPORT {
            get {
                return ResourceManager.GetString("TXT_ATTACHED_SHEET_NOT_IMPORT", resourceCulture);
            }
        }
        
        internal static string TXT_AUCTION {
            get {
                return ResourceManager.GetString("TXT_AUCTION", resourceCulture);
            }
        }
        
        internal static string TXT_AUTO {
            get {
                return ResourceManager.GetString("TXT_AUTO", resourceCulture);
            }
        }
        
        internal static string TXT_AUTO_CALC {
            get {
                return ResourceManager.GetString("TXT_AUTO_CALC", resourceCulture);
            }
        }
        
        internal static string TXT_AUTO_KEISAN_DATE {
            get {
                return ResourceManager.GetString("TXT_AUTO_KEISAN_DATE", resourceCulture);
            }
        }
        
        internal static string TXT_AUTO_OFF {
            get {
                return ResourceManager.GetString("TXT_AUTO_OFF", resourceCulture);
            }
        }
        
        internal static string TXT_AUTO_ON {
            get {
                return ResourceManager.GetString("TXT_AUTO_ON", resourceCulture);
            }
        }
        
        internal static string TXT_AUTOCOL_SET {
            get {
                return ResourceManager.GetString("TXT_AUTOCOL_SET", resourceCulture);
            }
        }
        
        internal static string TXT_AZAI_TASHA_TANKA {
            get {
                return ResourceManager.GetString("TXT_AZAI_TASHA_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_B_COLUMN {
            get {
                return ResourceManager.GetString("TXT_B_COLUMN", resourceCulture);
            }
        }
        
        internal static string TXT_B_ZAI {
            get {
                return ResourceManager.GetString("TXT_B_ZAI", resourceCulture);
            }
        }
        
        internal static string TXT_BACK_COLOR {
            get {
                return ResourceManager.GetString("TXT_BACK_COLOR", resourceCulture);
            }
        }
        
        internal static string TXT_BACKSPACE_MOVE_PREV_FALSE {
            get {
                return ResourceManager.GetString("TXT_BACKSPACE_MOVE_PREV_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_BACKSPACE_MOVE_PREV_TRUE {
            get {
                return ResourceManager.GetString("TXT_BACKSPACE_MOVE_PREV_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_BANGO {
            get {
                return ResourceManager.GetString("TXT_BANGO", resourceCulture);
            }
        }
        
        internal static string TXT_BANGO_MASTER {
            get {
                return ResourceManager.GetString("TXT_BANGO_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_BANGO_MASTER_SETTING {
            get {
                return ResourceManager.GetString("TXT_BANGO_MASTER_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_BANGO_TYPE {
            get {
                return ResourceManager.GetString("TXT_BANGO_TYPE", resourceCulture);
            }
        }
        
        internal static string TXT_BANGO_TYPE_NAME {
            get {
                return ResourceManager.GetString("TXT_BANGO_TYPE_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_BANGO_TYPE_TITLE {
            get {
                return ResourceManager.GetString("TXT_BANGO_TYPE_TITLE", resourceCulture);
            }
        }
        
        internal static string TXT_BANGONASHI_ROW {
            get {
                return ResourceManager.GetString("TXT_BANGONASHI_ROW", resourceCulture);
            }
        }
        
        internal static string TXT_BANGOTABLE {
            get {
                return ResourceManager.GetString("TXT_BANGOTABLE", resourceCulture);
            }
        }
        
        internal static string TXT_BANGOU_INJI {
            get {
                return ResourceManager.GetString("TXT_BANGOU_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_BANGOU_MST_INJI {
            get {
                return ResourceManager.GetString("TXT_BANGOU_MST_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_BASE {
            get {
                return ResourceManager.GetString("TXT_BASE", resourceCulture);
            }
        }
        
        internal static string TXT_BASE_SAGYO_RENDO_SETTING {
            get {
                return ResourceManager.GetString("TXT_BASE_SAGYO_RENDO_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_BASE_SEDAI {
            get {
                return ResourceManager.GetString("TXT_BASE_SEDAI", resourceCulture);
            }
        }
        
        internal static string TXT_BASIC_INF_COMMON {
            get {
                return ResourceManager.GetString("TXT_BASIC_INF_COMMON", resourceCulture);
            }
        }
        
        internal static string TXT_BCS_SHUMOKU_BUI_CD_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_BCS_SHUMOKU_BUI_CD_OUTPUT", resourceCulture);
            }
        }
        
        internal static string TXT_BESHI {
            get {
                return ResourceManager.GetString("TXT_BESHI", resourceCulture);
            }
        }
        
        internal static string TXT_BESHI_BANGOH {
            get {
                return ResourceManager.GetString("TXT_BESHI_BANGOH", resourceCulture);
            }
        }
        
        internal static string TXT_BESHI_MEISAI {
            get {
                return ResourceManager.GetString("TXT_BESHI_MEISAI", resourceCulture);
            }
        }
    }
}
