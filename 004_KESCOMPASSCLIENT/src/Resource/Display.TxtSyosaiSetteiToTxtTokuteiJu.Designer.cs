namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {

        internal static string TXT_SYOSAI_SETTEI_MEISAI {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_SETTEI_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_SYOSAI_SETTEI_ZENPAN_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_SETTEI_ZENPAN_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_SYOUNPAN_TANTO_CODE {
            get {
                return ResourceManager.GetString("TXT_SYOUNPAN_TANTO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_SYOUNPAN_TANTOSYA {
            get {
                return ResourceManager.GetString("TXT_SYOUNPAN_TANTOSYA", resourceCulture);
            }
        }
        
        internal static string TXT_SYS_COMMON_COLON {
            get {
                return ResourceManager.GetString("TXT_SYS_COMMON_COLON", resourceCulture);
            }
        }
        
        internal static string TXT_SYS_COMMON_MST {
            get {
                return ResourceManager.GetString("TXT_SYS_COMMON_MST", resourceCulture);
            }
        }
        
        internal static string TXT_SYSTEM_LAST_UPDATE {
            get {
                return ResourceManager.GetString("TXT_SYSTEM_LAST_UPDATE", resourceCulture);
            }
        }
        
        internal static string TXT_SYUNKO_NENGAPI {
            get {
                return ResourceManager.GetString("TXT_SYUNKO_NENGAPI", resourceCulture);
            }
        }
        
        internal static string TXT_SYUNKOBI {
            get {
                return ResourceManager.GetString("TXT_SYUNKOBI", resourceCulture);
            }
        }
        
        internal static string TXT_TAB {
            get {
                return ResourceManager.GetString("TXT_TAB", resourceCulture);
            }
        }
        
        internal static string TXT_TABUKEN_TANKA {
            get {
                return ResourceManager.GetString("TXT_TABUKEN_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TAISHO_BUMON {
            get {
                return ResourceManager.GetString("TXT_TAISHO_BUMON", resourceCulture);
            }
        }
        
        internal static string TXT_TAISHO_KAISO {
            get {
                return ResourceManager.GetString("TXT_TAISHO_KAISO", resourceCulture);
            }
        }
        
        internal static string TXT_TAISHO_KOMOKU {
            get {
                return ResourceManager.GetString("TXT_TAISHO_KOMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_TAISHO_RECORD {
            get {
                return ResourceManager.GetString("TXT_TAISHO_RECORD", resourceCulture);
            }
        }
        
        internal static string TXT_TAISHO_RETSUGUN {
            get {
                return ResourceManager.GetString("TXT_TAISHO_RETSUGUN", resourceCulture);
            }
        }
        
        internal static string TXT_TAISHO_SURYO {
            get {
                return ResourceManager.GetString("TXT_TAISHO_SURYO", resourceCulture);
            }
        }
        
        internal static string TXT_TAISHO_TANKA {
            get {
                return ResourceManager.GetString("TXT_TAISHO_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TAISHO_UCHIWAKE_MEISAI {
            get {
                return ResourceManager.GetString("TXT_TAISHO_UCHIWAKE_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_TAISO_SHIKI {
            get {
                return ResourceManager.GetString("TXT_TAISO_SHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_TAISYO_SURYO {
            get {
                return ResourceManager.GetString("TXT_TAISYO_SURYO", resourceCulture);
            }
        }
        
        internal static string TXT_TAISYO_TANKA {
            get {
                return ResourceManager.GetString("TXT_TAISYO_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_DATA {
            get {
                return ResourceManager.GetString("TXT_TAKE_DATA", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_CONDITIONS {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_CONDITIONS", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_FILE_SHEET {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_FILE_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_METHOD {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_METHOD", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_ORG {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_ORG", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_ORG_CONDITIONS {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_ORG_CONDITIONS", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_ORG_FILE_NAME {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_ORG_FILE_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_PLACE {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_PLACE", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_PLACE_HOUSING_NAME {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_PLACE_HOUSING_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_TAKE_IN_PLACE_NAME {
            get {
                return ResourceManager.GetString("TXT_TAKE_IN_PLACE_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_TAN_HEIRETSU_INJI_KOSHU_KEI {
            get {
                return ResourceManager.GetString("TXT_TAN_HEIRETSU_INJI_KOSHU_KEI", resourceCulture);
            }
        }
        
        internal static string TXT_TAN_HEIRETSU_INJI_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_TAN_HEIRETSU_INJI_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_TANI {
            get {
                return ResourceManager.GetString("TXT_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_CENTERRING {
            get {
                return ResourceManager.GetString("TXT_TANI_CENTERRING", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_COPY {
            get {
                return ResourceManager.GetString("TXT_TANI_COPY", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_HENKAN_MST {
            get {
                return ResourceManager.GetString("TXT_TANI_HENKAN_MST", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_HENKAN_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_TANI_HENKAN_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_INSATSU {
            get {
                return ResourceManager.GetString("TXT_TANI_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_ISSHIKI_HYOGEN {
            get {
                return ResourceManager.GetString("TXT_TANI_ISSHIKI_HYOGEN", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_ISSHIKI_INJI {
            get {
                return ResourceManager.GetString("TXT_TANI_ISSHIKI_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_MASTER {
            get {
                return ResourceManager.GetString("TXT_TANI_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_MST {
            get {
                return ResourceManager.GetString("TXT_TANI_MST", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_TANI_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_NAME {
            get {
                return ResourceManager.GetString("TXT_TANI_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_NAME_MOTO {
            get {
                return ResourceManager.GetString("TXT_TANI_NAME_MOTO", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_NAME_TEI {
            get {
                return ResourceManager.GetString("TXT_TANI_NAME_TEI", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_RENDO {
            get {
                return ResourceManager.GetString("TXT_TANI_RENDO", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_SURYO {
            get {
                return ResourceManager.GetString("TXT_TANI_SURYO", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_SURYO_INJI {
            get {
                return ResourceManager.GetString("TXT_TANI_SURYO_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_TANKA_COPY {
            get {
                return ResourceManager.GetString("TXT_TANI_TANKA_COPY", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_TANKA_KINGAKU_NYURYOKU {
            get {
                return ResourceManager.GetString("TXT_TANI_TANKA_KINGAKU_NYURYOKU", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_TON {
            get {
                return ResourceManager.GetString("TXT_TANI_TON", resourceCulture);
            }
        }
        
        internal static string TXT_TANI_UNIT {
            get {
                return ResourceManager.GetString("TXT_TANI_UNIT", resourceCulture);
            }
        }
        
        internal static string TXT_TANITSU {
            get {
                return ResourceManager.GetString("TXT_TANITSU", resourceCulture);
            }
        }
        
        internal static string TXT_TANITSU_TANKA {
            get {
                return ResourceManager.GetString("TXT_TANITSU_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA {
            get {
                return ResourceManager.GetString("TXT_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_CHECK_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_TANKA_CHECK_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_CHECK_DESCRIPTION_2 {
            get {
                return ResourceManager.GetString("TXT_TANKA_CHECK_DESCRIPTION_2", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_COPY {
            get {
                return ResourceManager.GetString("TXT_TANKA_COPY", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_DISP {
            get {
                return ResourceManager.GetString("TXT_TANKA_DISP", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_HANI {
            get {
                return ResourceManager.GetString("TXT_TANKA_HANI", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_HASUCHOSEI {
            get {
                return ResourceManager.GetString("TXT_TANKA_HASUCHOSEI", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_INSATSU {
            get {
                return ResourceManager.GetString("TXT_TANKA_INSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_KBN {
            get {
                return ResourceManager.GetString("TXT_TANKA_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_TANKA_KINGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_KINGAKU_KUGIRI {
            get {
                return ResourceManager.GetString("TXT_TANKA_KINGAKU_KUGIRI", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_KITEI_MOTO_TEI_KBN {
            get {
                return ResourceManager.GetString("TXT_TANKA_KITEI_MOTO_TEI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_MARUME_TANI {
            get {
                return ResourceManager.GetString("TXT_TANKA_MARUME_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_MASTER {
            get {
                return ResourceManager.GetString("TXT_TANKA_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_MST_SAIYO_TANKA {
            get {
                return ResourceManager.GetString("TXT_TANKA_MST_SAIYO_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_MST_SAIYO_TANKA_MOTO_TEI_KBN {
            get {
                return ResourceManager.GetString("TXT_TANKA_MST_SAIYO_TANKA_MOTO_TEI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_MST_SAIYO_TANKA_RT {
            get {
                return ResourceManager.GetString("TXT_TANKA_MST_SAIYO_TANKA_RT", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_OUTPUT {
            get {
                return ResourceManager.GetString("TXT_TANKA_OUTPUT", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_PLUSMINUS {
            get {
                return ResourceManager.GetString("TXT_TANKA_PLUSMINUS", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_SAIYO_SETTEI {
            get {
                return ResourceManager.GetString("TXT_TANKA_SAIYO_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_SAIYO_SETTEI_GYOSHA_KAKERITSU {
            get {
                return ResourceManager.GetString("TXT_TANKA_SAIYO_SETTEI_GYOSHA_KAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_SAIYO_SETTEI_GYOSHA_KEIHIKAKERITSU {
            get {
                return ResourceManager.GetString("TXT_TANKA_SAIYO_SETTEI_GYOSHA_KEIHIKAKERITSU", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_SAIYO_SETTEI_GYOSHA_NAME {
            get {
                return ResourceManager.GetString("TXT_TANKA_SAIYO_SETTEI_GYOSHA_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_SAIYO_SETTEI_NONE {
            get {
                return ResourceManager.GetString("TXT_TANKA_SAIYO_SETTEI_NONE", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_TO_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_TANKA_TO_KINGAKU", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_TO_TANKA {
            get {
                return ResourceManager.GetString("TXT_TANKA_TO_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_TOITSU {
            get {
                return ResourceManager.GetString("TXT_TANKA_TOITSU", resourceCulture);
            }
        }
        
        internal static string TXT_TANKA_ZERO {
            get {
                return ResourceManager.GetString("TXT_TANKA_ZERO", resourceCulture);
            }
        }
        
        internal static string TXT_TANKAKOTEI_FLG {
            get {
                return ResourceManager.GetString("TXT_TANKAKOTEI_FLG", resourceCulture);
            }
        }
        
        internal static string TXT_TANKAKUHAKU_KINGAKUNYURYOKU {
            get {
                return ResourceManager.GetString("TXT_TANKAKUHAKU_KINGAKUNYURYOKU", resourceCulture);
            }
        }
        
        internal static string TXT_TANKASET_GROUP {
            get {
                return ResourceManager.GetString("TXT_TANKASET_GROUP", resourceCulture);
            }
        }
        
        internal static string TXT_TANTO {
            get {
                return ResourceManager.GetString("TXT_TANTO", resourceCulture);
            }
        }
        
        internal static string TXT_TANTOSHA {
            get {
                return ResourceManager.GetString("TXT_TANTOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_TARGET {
            get {
                return ResourceManager.GetString("TXT_TARGET", resourceCulture);
            }
        }
        
        internal static string TXT_TARGET_ALL {
            get {
                return ResourceManager.GetString("TXT_TARGET_ALL", resourceCulture);
            }
        }
        
        internal static string TXT_TARGET_ITEM {
            get {
                return ResourceManager.GetString("TXT_TARGET_ITEM", resourceCulture);
            }
        }
        
        internal static string TXT_TARGET_LOWER_LEVEL_FALSE {
            get {
                return ResourceManager.GetString("TXT_TARGET_LOWER_LEVEL_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_TARGET_LOWER_LEVEL_TRUE {
            get {
                return ResourceManager.GetString("TXT_TARGET_LOWER_LEVEL_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_TARGET_MASTER {
            get {
                return ResourceManager.GetString("TXT_TARGET_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_TARGET_SPECIFICATION {
            get {
                return ResourceManager.GetString("TXT_TARGET_SPECIFICATION", resourceCulture);
            }
        }
        
        internal static string TXT_TASHA_TANKA {
            get {
                return ResourceManager.GetString("TXT_TASHA_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TASHA_TANKA2 {
            get {
                return ResourceManager.GetString("TXT_TASHA_TANKA2", resourceCulture);
            }
        }
        
        internal static string TXT_TASHITEN_HEAD {
            get {
                return ResourceManager.GetString("TXT_TASHITEN_HEAD", resourceCulture);
            }
        }
        
        internal static string TXT_TATEGU {
            get {
                return ResourceManager.GetString("TXT_TATEGU", resourceCulture);
            }
        }
        
        internal static string TXT_TATEMONO_YOTO {
            get {
                return ResourceManager.GetString("TXT_TATEMONO_YOTO", resourceCulture);
            }
        }
        
        internal static string TXT_TATEMONO_YOTO_FUKU1 {
            get {
                return ResourceManager.GetString("TXT_TATEMONO_YOTO_FUKU1", resourceCulture);
            }
        }
        
        internal static string TXT_TATEMONO_YOTO_FUKU2 {
            get {
                return ResourceManager.GetString("TXT_TATEMONO_YOTO_FUKU2", resourceCulture);
            }
        }
        
        internal static string TXT_TATEMONO_YOTO_SHU {
            get {
                return ResourceManager.GetString("TXT_TATEMONO_YOTO_SHU", resourceCulture);
            }
        }
        
        internal static string TXT_TATO_FLAG {
            get {
                return ResourceManager.GetString("TXT_TATO_FLAG", resourceCulture);
            }
        }
        
        internal static string TXT_TAX_INCLUDE {
            get {
                return ResourceManager.GetString("TXT_TAX_INCLUDE", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKE_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKE_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKERITSU_CD_UWAGAKI_FALSE {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKERITSU_CD_UWAGAKI_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKERITSU_CD_UWAGAKI_TRUE {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKERITSU_CD_UWAGAKI_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKERITSU_MASTER {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKERITSU_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKERITSU_MEISHO {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKERITSU_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KAKERITSU_SEDAI_NM {
            get {
                return ResourceManager.GetString("TXT_TEI_KAKERITSU_SEDAI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KG {
            get {
                return ResourceManager.GetString("TXT_TEI_KG", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_KG_ZEI_KOMI {
            get {
                return ResourceManager.GetString("TXT_TEI_KG_ZEI_KOMI", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_MITSUMARI_SHOSHIKI {
            get {
                return ResourceManager.GetString("TXT_TEI_MITSUMARI_SHOSHIKI", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_TANI_CD {
            get {
                return ResourceManager.GetString("TXT_TEI_TANI_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TEI_TEIKA_KAKERISTU {
            get {
                return ResourceManager.GetString("TXT_TEI_TEIKA_KAKERISTU", resourceCulture);
            }
        }
        
        internal static string TXT_TEIKA_KG {
            get {
                return ResourceManager.GetString("TXT_TEIKA_KG", resourceCulture);
            }
        }
        
        internal static string TXT_TEIKA_KG_KG {
            get {
                return ResourceManager.GetString("TXT_TEIKA_KG_KG", resourceCulture);
            }
        }
        
        internal static string TXT_TEIKA_KIJUNTANKA {
            get {
                return ResourceManager.GetString("TXT_TEIKA_KIJUNTANKA", resourceCulture);
            }
        }
        
        internal static string TXT_TEISHUTSU_DATE {
            get {
                return ResourceManager.GetString("TXT_TEISHUTSU_DATE", resourceCulture);
            }
        }
        
        internal static string TXT_TEISHUTSU_DAYS {
            get {
                return ResourceManager.GetString("TXT_TEISHUTSU_DAYS", resourceCulture);
            }
        }
        
        internal static string TXT_TEISHUTSU_KAKERITSU_SELECT {
            get {
                return ResourceManager.GetString("TXT_TEISHUTSU_KAKERITSU_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_TEISHUTSU_NYUSATSU {
            get {
                return ResourceManager.GetString("TXT_TEISHUTSU_NYUSATSU", resourceCulture);
            }
        }
        
        internal static string TXT_TEISHUTSU_SU {
            get {
                return ResourceManager.GetString("TXT_TEISHUTSU_SU", resourceCulture);
            }
        }
        
        internal static string TXT_TEISHUTSU_TANI {
            get {
                return ResourceManager.GetString("TXT_TEISHUTSU_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_TEISHUTSU_YO {
            get {
                return ResourceManager.GetString("TXT_TEISHUTSU_YO", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIN {
            get {
                return ResourceManager.GetString("TXT_TEKIN", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO {
            get {
                return ResourceManager.GetString("TXT_TEKIYO", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_CD {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_CODE {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_JOGE_INJI {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_JOGE_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_KAISHIGYO_KBN {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_KAISHIGYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_MASTER {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_NAME {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_OPTION {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_OPTION", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYO_RAN_MOJISU {
            get {
                return ResourceManager.GetString("TXT_TEKIYO_RAN_MOJISU", resourceCulture);
            }
        }
        
        internal static string TXT_TEKIYOGYO_GROUP_KAIGYO {
            get {
                return ResourceManager.GetString("TXT_TEKIYOGYO_GROUP_KAIGYO", resourceCulture);
            }
        }
        
        internal static string TXT_TEKOTSU {
            get {
                return ResourceManager.GetString("TXT_TEKOTSU", resourceCulture);
            }
        }
        
        internal static string TXT_TEKOTSU_HONTAI {
            get {
                return ResourceManager.GetString("TXT_TEKOTSU_HONTAI", resourceCulture);
            }
        }
        
        internal static string TXT_TEMP_LINE_PASTE_INSERT {
            get {
                return ResourceManager.GetString("TXT_TEMP_LINE_PASTE_INSERT", resourceCulture);
            }
        }
        
        internal static string TXT_TEMPLATE {
            get {
                return ResourceManager.GetString("TXT_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string TXT_TEMPLATE_SHOSIKI_HOJI {
            get {
                return ResourceManager.GetString("TXT_TEMPLATE_SHOSIKI_HOJI", resourceCulture);
            }
        }
        
        internal static string TXT_TEMPLATENAME {
            get {
                return ResourceManager.GetString("TXT_TEMPLATENAME", resourceCulture);
            }
        }
        
        internal static string TXT_TENJO_KAIKO_SHUCHO {
            get {
                return ResourceManager.GetString("TXT_TENJO_KAIKO_SHUCHO", resourceCulture);
            }
        }
        
        internal static string TXT_TENKAI_KOUMOKU {
            get {
                return ResourceManager.GetString("TXT_TENKAI_KOUMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_TENSEN_KUGIRI {
            get {
                return ResourceManager.GetString("TXT_TENSEN_KUGIRI", resourceCulture);
            }
        }
        
        internal static string TXT_TENYURYOKU_INJI {
            get {
                return ResourceManager.GetString("TXT_TENYURYOKU_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_TERGET_ASSORT {
            get {
                return ResourceManager.GetString("TXT_TERGET_ASSORT", resourceCulture);
            }
        }
        
        internal static string TXT_THEME {
            get {
                return ResourceManager.GetString("TXT_THEME", resourceCulture);
            }
        }
        
        internal static string TXT_THREE_CLASSES {
            get {
                return ResourceManager.GetString("TXT_THREE_CLASSES", resourceCulture);
            }
        }
        
        internal static string TXT_THREE_CLASSES_C {
            get {
                return ResourceManager.GetString("TXT_THREE_CLASSES_C", resourceCulture);
            }
        }
        
        internal static string TXT_THREE_CLASSES_D {
            get {
                return ResourceManager.GetString("TXT_THREE_CLASSES_D", resourceCulture);
            }
        }
        
        internal static string TXT_THREE_PARAGRAPHS {
            get {
                return ResourceManager.GetString("TXT_THREE_PARAGRAPHS", resourceCulture);
            }
        }
        
        internal static string TXT_THREE_STEPS {
            get {
                return ResourceManager.GetString("TXT_THREE_STEPS", resourceCulture);
            }
        }
        
        internal static string TXT_TILDE {
            get {
                return ResourceManager.GetString("TXT_TILDE", resourceCulture);
            }
        }
        
        internal static string TXT_TIMES {
            get {
                return ResourceManager.GetString("TXT_TIMES", resourceCulture);
            }
        }
        
        internal static string TXT_TITELE_SETTEI {
            get {
                return ResourceManager.GetString("TXT_TITELE_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_TITLE {
            get {
                return ResourceManager.GetString("TXT_TITLE", resourceCulture);
            }
        }
        
        internal static string TXT_TN_MST_JIDO_SET_JOKEN {
            get {
                return ResourceManager.GetString("TXT_TN_MST_JIDO_SET_JOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_TO {
            get {
                return ResourceManager.GetString("TXT_TO", resourceCulture);
            }
        }
        
        internal static string TXT_TO_EACH {
            get {
                return ResourceManager.GetString("TXT_TO_EACH", resourceCulture);
            }
        }
        
        internal static string TXT_TOBIBAN_INJI {
            get {
                return ResourceManager.GetString("TXT_TOBIBAN_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_TOJO_RITSU {
            get {
                return ResourceManager.GetString("TXT_TOJO_RITSU", resourceCulture);
            }
        }
        
        internal static string TXT_TOKOBI {
            get {
                return ResourceManager.GetString("TXT_TOKOBI", resourceCulture);
            }
        }
        
        internal static string TXT_TOKOSHA {
            get {
                return ResourceManager.GetString("TXT_TOKOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_TOKOSHA_CD {
            get {
                return ResourceManager.GetString("TXT_TOKOSHA_CD", resourceCulture);
            }
        }
        
        internal static string TXT_TOKOSHA_KENSAKUKEY {
            get {
                return ResourceManager.GetString("TXT_TOKOSHA_KENSAKUKEY", resourceCulture);
            }
        }
        
        internal static string TXT_TOKOSYA_NM {
            get {
                return ResourceManager.GetString("TXT_TOKOSYA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUME_TOKO {
            get {
                return ResourceManager.GetString("TXT_TOKUME_TOKO", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUSHU_KOJI {
            get {
                return ResourceManager.GetString("TXT_TOKUSHU_KOJI", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUSHU_KOJI1 {
            get {
                return ResourceManager.GetString("TXT_TOKUSHU_KOJI1", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUSHU_KOJI2 {
            get {
                return ResourceManager.GetString("TXT_TOKUSHU_KOJI2", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUSHU_YOIN {
            get {
                return ResourceManager.GetString("TXT_TOKUSHU_YOIN", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUTEI_FUKU1_MEI {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_FUKU1_MEI", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUTEI_FUKU1_SHISU {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_FUKU1_SHISU", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUTEI_FUKU2_MEI {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_FUKU2_MEI", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUTEI_FUKU2_SHISU {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_FUKU2_SHISU", resourceCulture);
            }
        }
        
        internal static string TXT_TOKUTEI_JU_MEI {
            get {
                return ResourceManager.GetString("TXT_TOKUTEI_JU_MEI", resourceCulture);
            }
        }
    }
}
