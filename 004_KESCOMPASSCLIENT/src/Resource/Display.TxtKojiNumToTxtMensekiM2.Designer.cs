namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {
        
        internal static string TXT_KOJI_NUM {
            get {
                return ResourceManager.GetString("TXT_KOJI_NUM", resourceCulture);
            }
        }
        
        internal static string TXT_KOJI_SYUBETSU {
            get {
                return ResourceManager.GetString("TXT_KOJI_SYUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_KOJI_SYUBETSU_CODE {
            get {
                return ResourceManager.GetString("TXT_KOJI_SYUBETSU_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_KOJI_SYURUI {
            get {
                return ResourceManager.GetString("TXT_KOJI_SYURUI", resourceCulture);
            }
        }
        
        internal static string TXT_KOJI_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_KOJI_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_KOJI_UCHIWAKESHO {
            get {
                return ResourceManager.GetString("TXT_KOJI_UCHIWAKESHO", resourceCulture);
            }
        }
        
        internal static string TXT_KOJI1 {
            get {
                return ResourceManager.GetString("TXT_KOJI1", resourceCulture);
            }
        }
        
        internal static string TXT_KOJI2 {
            get {
                return ResourceManager.GetString("TXT_KOJI2", resourceCulture);
            }
        }
        
        internal static string TXT_KOJIGAIYO_SOKATSUHYO {
            get {
                return ResourceManager.GetString("TXT_KOJIGAIYO_SOKATSUHYO", resourceCulture);
            }
        }
        
        internal static string TXT_KOJIKAKAKU_INPUT {
            get {
                return ResourceManager.GetString("TXT_KOJIKAKAKU_INPUT", resourceCulture);
            }
        }
        
        internal static string TXT_KOJIKENMEI_RIREKI {
            get {
                return ResourceManager.GetString("TXT_KOJIKENMEI_RIREKI", resourceCulture);
            }
        }
        
        internal static string TXT_KOKEI {
            get {
                return ResourceManager.GetString("TXT_KOKEI", resourceCulture);
            }
        }
        
        internal static string TXT_KOKI {
            get {
                return ResourceManager.GetString("TXT_KOKI", resourceCulture);
            }
        }
        
        internal static string TXT_KOKI_KIKAN_KEISAN {
            get {
                return ResourceManager.GetString("TXT_KOKI_KIKAN_KEISAN", resourceCulture);
            }
        }
        
        internal static string TXT_KOKI_KIKAN_NEN {
            get {
                return ResourceManager.GetString("TXT_KOKI_KIKAN_NEN", resourceCulture);
            }
        }
        
        internal static string TXT_KOKI_KIKAN_TUKI {
            get {
                return ResourceManager.GetString("TXT_KOKI_KIKAN_TUKI", resourceCulture);
            }
        }
        
        internal static string TXT_KOKYAKU_ID {
            get {
                return ResourceManager.GetString("TXT_KOKYAKU_ID", resourceCulture);
            }
        }
        
        internal static string TXT_KOMOKU {
            get {
                return ResourceManager.GetString("TXT_KOMOKU", resourceCulture);
            }
        }
        
        internal static string TXT_KOMOKU_ARI {
            get {
                return ResourceManager.GetString("TXT_KOMOKU_ARI", resourceCulture);
            }
        }
        
        internal static string TXT_KOMOKU_GROUP_NO {
            get {
                return ResourceManager.GetString("TXT_KOMOKU_GROUP_NO", resourceCulture);
            }
        }
        
        internal static string TXT_KOMOKU_NASHI {
            get {
                return ResourceManager.GetString("TXT_KOMOKU_NASHI", resourceCulture);
            }
        }
        
        internal static string TXT_KOMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_KOMOKU_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KOMOKU_NO {
            get {
                return ResourceManager.GetString("TXT_KOMOKU_NO", resourceCulture);
            }
        }
        
        internal static string TXT_KOSEIHI {
            get {
                return ResourceManager.GetString("TXT_KOSEIHI", resourceCulture);
            }
        }
        
        internal static string TXT_KOSEIHI_KINGAKU_HEIHO_INJI {
            get {
                return ResourceManager.GetString("TXT_KOSEIHI_KINGAKU_HEIHO_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_KOSEIHI_MENSEKI_TANKA {
            get {
                return ResourceManager.GetString("TXT_KOSEIHI_MENSEKI_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_KOSHU {
            get {
                return ResourceManager.GetString("TXT_KOSHU", resourceCulture);
            }
        }
        
        internal static string TXT_KOSHUBETSU_YOSAN_TENKAI_MST {
            get {
                return ResourceManager.GetString("TXT_KOSHUBETSU_YOSAN_TENKAI_MST", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_KEI_1 {
            get {
                return ResourceManager.GetString("TXT_KOSU_KEI_1", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_KEI_2 {
            get {
                return ResourceManager.GetString("TXT_KOSU_KEI_2", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_KEISU {
            get {
                return ResourceManager.GetString("TXT_KOSU_KEISU", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_SHUBETSU_1 {
            get {
                return ResourceManager.GetString("TXT_KOSU_SHUBETSU_1", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_SHUBETSU_2 {
            get {
                return ResourceManager.GetString("TXT_KOSU_SHUBETSU_2", resourceCulture);
            }
        }
        
        internal static string TXT_KOSU_SHUBETSU_MST {
            get {
                return ResourceManager.GetString("TXT_KOSU_SHUBETSU_MST", resourceCulture);
            }
        }
        
        internal static string TXT_KOSUSHUBETSU_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_KOSUSHUBETSU_MST_SHEET", resourceCulture);
            }
        }
        
        internal static string TXT_KOSUTO_FILEMEI {
            get {
                return ResourceManager.GetString("TXT_KOSUTO_FILEMEI", resourceCulture);
            }
        }
        
        internal static string TXT_KOSYU_NAME {
            get {
                return ResourceManager.GetString("TXT_KOSYU_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_KOU_NO {
            get {
                return ResourceManager.GetString("TXT_KOU_NO", resourceCulture);
            }
        }
        
        internal static string TXT_KOUMOKU_SPECIFICATION {
            get {
                return ResourceManager.GetString("TXT_KOUMOKU_SPECIFICATION", resourceCulture);
            }
        }
        
        internal static string TXT_KOUMOKUSETEI {
            get {
                return ResourceManager.GetString("TXT_KOUMOKUSETEI", resourceCulture);
            }
        }
        
        internal static string TXT_KOUSHIN_DATE {
            get {
                return ResourceManager.GetString("TXT_KOUSHIN_DATE", resourceCulture);
            }
        }
        
        internal static string TXT_KOUZO {
            get {
                return ResourceManager.GetString("TXT_KOUZO", resourceCulture);
            }
        }
        
        internal static string TXT_KOUZO1 {
            get {
                return ResourceManager.GetString("TXT_KOUZO1", resourceCulture);
            }
        }
        
        internal static string TXT_KOUZO2 {
            get {
                return ResourceManager.GetString("TXT_KOUZO2", resourceCulture);
            }
        }
        
        internal static string TXT_KOUZO3 {
            get {
                return ResourceManager.GetString("TXT_KOUZO3", resourceCulture);
            }
        }
        
        internal static string TXT_KUBON_NM {
            get {
                return ResourceManager.GetString("TXT_KUBON_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KUBUN {
            get {
                return ResourceManager.GetString("TXT_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_KUBUNBETSU {
            get {
                return ResourceManager.GetString("TXT_KUBUNBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_KUCHO {
            get {
                return ResourceManager.GetString("TXT_KUCHO", resourceCulture);
            }
        }
        
        internal static string TXT_KUCHO_TANTO_CODE {
            get {
                return ResourceManager.GetString("TXT_KUCHO_TANTO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_KUCHO_TANTO_ID {
            get {
                return ResourceManager.GetString("TXT_KUCHO_TANTO_ID", resourceCulture);
            }
        }
        
        internal static string TXT_KUCHO_TANTOSHA {
            get {
                return ResourceManager.GetString("TXT_KUCHO_TANTOSHA", resourceCulture);
            }
        }
        
        internal static string TXT_KUCHO_TANTOSHA_ID {
            get {
                return ResourceManager.GetString("TXT_KUCHO_TANTOSHA_ID", resourceCulture);
            }
        }
        
        internal static string TXT_KUCHO_TANTOSHA_MEISHO {
            get {
                return ResourceManager.GetString("TXT_KUCHO_TANTOSHA_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_KUHAKUGYO_SAKUJO {
            get {
                return ResourceManager.GetString("TXT_KUHAKUGYO_SAKUJO", resourceCulture);
            }
        }
        
        internal static string TXT_KUHAKUGYO_SONYU {
            get {
                return ResourceManager.GetString("TXT_KUHAKUGYO_SONYU", resourceCulture);
            }
        }
        
        internal static string TXT_KUI_KOJI {
            get {
                return ResourceManager.GetString("TXT_KUI_KOJI", resourceCulture);
            }
        }
        
        internal static string TXT_KUI_SHIYO {
            get {
                return ResourceManager.GetString("TXT_KUI_SHIYO", resourceCulture);
            }
        }
        
        internal static string TXT_KUIKOHO_SYUBETSU {
            get {
                return ResourceManager.GetString("TXT_KUIKOHO_SYUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_KUMA_GRPCD_PRT {
            get {
                return ResourceManager.GetString("TXT_KUMA_GRPCD_PRT", resourceCulture);
            }
        }
        
        internal static string TXT_KUMA_GRPINFO_PRT {
            get {
                return ResourceManager.GetString("TXT_KUMA_GRPINFO_PRT", resourceCulture);
            }
        }
        
        internal static string TXT_KUTAI_ALL {
            get {
                return ResourceManager.GetString("TXT_KUTAI_ALL", resourceCulture);
            }
        }
        
        internal static string TXT_KUTAI_CHIJO {
            get {
                return ResourceManager.GetString("TXT_KUTAI_CHIJO", resourceCulture);
            }
        }
        
        internal static string TXT_KUTAI_CHIKA {
            get {
                return ResourceManager.GetString("TXT_KUTAI_CHIKA", resourceCulture);
            }
        }
        
        internal static string TXT_KYOCHO_HISU {
            get {
                return ResourceManager.GetString("TXT_KYOCHO_HISU", resourceCulture);
            }
        }
        
        internal static string TXT_KYODO_KIGYO {
            get {
                return ResourceManager.GetString("TXT_KYODO_KIGYO", resourceCulture);
            }
        }
        
        internal static string TXT_KYOTSU_SHIYO {
            get {
                return ResourceManager.GetString("TXT_KYOTSU_SHIYO", resourceCulture);
            }
        }
        
        internal static string TXT_KYOURYOKU_GYOUSHA_MASTER {
            get {
                return ResourceManager.GetString("TXT_KYOURYOKU_GYOUSHA_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_KYOURYOKU_GYOUSHA_NM {
            get {
                return ResourceManager.GetString("TXT_KYOURYOKU_GYOUSHA_NM", resourceCulture);
            }
        }
        
        internal static string TXT_KYOURYOKU_GYOUSHA_NO {
            get {
                return ResourceManager.GetString("TXT_KYOURYOKU_GYOUSHA_NO", resourceCulture);
            }
        }
        
        internal static string TXT_LAST_LOGIN {
            get {
                return ResourceManager.GetString("TXT_LAST_LOGIN", resourceCulture);
            }
        }
        
        internal static string TXT_LAYOUT_BOTH {
            get {
                return ResourceManager.GetString("TXT_LAYOUT_BOTH", resourceCulture);
            }
        }
        
        internal static string TXT_LAYOUT_FOLLOW {
            get {
                return ResourceManager.GetString("TXT_LAYOUT_FOLLOW", resourceCulture);
            }
        }
        
        internal static string TXT_LAYOUT_LOWER {
            get {
                return ResourceManager.GetString("TXT_LAYOUT_LOWER", resourceCulture);
            }
        }
        
        internal static string TXT_LAYOUT_NONE {
            get {
                return ResourceManager.GetString("TXT_LAYOUT_NONE", resourceCulture);
            }
        }
        
        internal static string TXT_LAYOUT_UPPER {
            get {
                return ResourceManager.GetString("TXT_LAYOUT_UPPER", resourceCulture);
            }
        }
        
        internal static string TXT_LEFT {
            get {
                return ResourceManager.GetString("TXT_LEFT", resourceCulture);
            }
        }
        
        internal static string TXT_LEFT_PART {
            get {
                return ResourceManager.GetString("TXT_LEFT_PART", resourceCulture);
            }
        }
        
        internal static string TXT_LEFT_PART_N {
            get {
                return ResourceManager.GetString("TXT_LEFT_PART_N", resourceCulture);
            }
        }
        
        internal static string TXT_LEFT_RIGHT {
            get {
                return ResourceManager.GetString("TXT_LEFT_RIGHT", resourceCulture);
            }
        }
        
        internal static string TXT_LENGTH_20 {
            get {
                return ResourceManager.GetString("TXT_LENGTH_20", resourceCulture);
            }
        }
        
        internal static string TXT_LENGTH_28 {
            get {
                return ResourceManager.GetString("TXT_LENGTH_28", resourceCulture);
            }
        }
        
        internal static string TXT_LENGTH_32 {
            get {
                return ResourceManager.GetString("TXT_LENGTH_32", resourceCulture);
            }
        }
        
        internal static string TXT_LENGTH_64 {
            get {
                return ResourceManager.GetString("TXT_LENGTH_64", resourceCulture);
            }
        }
        
        internal static string TXT_LENGTH_NONE {
            get {
                return ResourceManager.GetString("TXT_LENGTH_NONE", resourceCulture);
            }
        }
        
        internal static string TXT_LEVEL {
            get {
                return ResourceManager.GetString("TXT_LEVEL", resourceCulture);
            }
        }
        
        internal static string TXT_LIMITED_CHARS {
            get {
                return ResourceManager.GetString("TXT_LIMITED_CHARS", resourceCulture);
            }
        }
        
        internal static string TXT_LINE_APPEND {
            get {
                return ResourceManager.GetString("TXT_LINE_APPEND", resourceCulture);
            }
        }
        
        internal static string TXT_LINE_DELETE {
            get {
                return ResourceManager.GetString("TXT_LINE_DELETE", resourceCulture);
            }
        }
        
        internal static string TXT_LINE_INSERT {
            get {
                return ResourceManager.GetString("TXT_LINE_INSERT", resourceCulture);
            }
        }
        
        internal static string TXT_LINE_OPERATION {
            get {
                return ResourceManager.GetString("TXT_LINE_OPERATION", resourceCulture);
            }
        }
        
        internal static string TXT_LINE_SELECT_MOVE_DOWNER {
            get {
                return ResourceManager.GetString("TXT_LINE_SELECT_MOVE_DOWNER", resourceCulture);
            }
        }
        
        internal static string TXT_LINE_SELECT_MOVE_UPPER {
            get {
                return ResourceManager.GetString("TXT_LINE_SELECT_MOVE_UPPER", resourceCulture);
            }
        }
        
        internal static string TXT_LINQ_CD {
            get {
                return ResourceManager.GetString("TXT_LINQ_CD", resourceCulture);
            }
        }
        
        internal static string TXT_LOAD_SET_SELECT_NO_FALSE {
            get {
                return ResourceManager.GetString("TXT_LOAD_SET_SELECT_NO_FALSE", resourceCulture);
            }
        }
        
        internal static string TXT_LOAD_SET_SELECT_NO_TRUE {
            get {
                return ResourceManager.GetString("TXT_LOAD_SET_SELECT_NO_TRUE", resourceCulture);
            }
        }
        
        internal static string TXT_LOGIN {
            get {
                return ResourceManager.GetString("TXT_LOGIN", resourceCulture);
            }
        }
        
        internal static string TXT_LOGINUSER {
            get {
                return ResourceManager.GetString("TXT_LOGINUSER", resourceCulture);
            }
        }
        
        internal static string TXT_LOWER_STEP {
            get {
                return ResourceManager.GetString("TXT_LOWER_STEP", resourceCulture);
            }
        }
        
        internal static string TXT_MAINASU_HYOJI {
            get {
                return ResourceManager.GetString("TXT_MAINASU_HYOJI", resourceCulture);
            }
        }
        
        internal static string TXT_MAJIKIRI_1G {
            get {
                return ResourceManager.GetString("TXT_MAJIKIRI_1G", resourceCulture);
            }
        }
        
        internal static string TXT_MAJIKIRI_2500N {
            get {
                return ResourceManager.GetString("TXT_MAJIKIRI_2500N", resourceCulture);
            }
        }
        
        internal static string TXT_MAJIKIRI_SHIYO {
            get {
                return ResourceManager.GetString("TXT_MAJIKIRI_SHIYO", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER {
            get {
                return ResourceManager.GetString("TXT_MAKER", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_L {
            get {
                return ResourceManager.GetString("TXT_MAKER_L", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_MEISHO {
            get {
                return ResourceManager.GetString("TXT_MAKER_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_MAKER_NAME {
            get {
                return ResourceManager.GetString("TXT_MAKER_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_MANUAL {
            get {
                return ResourceManager.GetString("TXT_MANUAL", resourceCulture);
            }
        }
        
        internal static string TXT_MANUAL_COMPULSION_UPDATE {
            get {
                return ResourceManager.GetString("TXT_MANUAL_COMPULSION_UPDATE", resourceCulture);
            }
        }
        
        internal static string TXT_MARUME_HOUHOU {
            get {
                return ResourceManager.GetString("TXT_MARUME_HOUHOU", resourceCulture);
            }
        }
        
        internal static string TXT_MARUME_KBN {
            get {
                return ResourceManager.GetString("TXT_MARUME_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MARUME_SHOSU_KETA {
            get {
                return ResourceManager.GetString("TXT_MARUME_SHOSU_KETA", resourceCulture);
            }
        }
        
        internal static string TXT_MARUME_TANI {
            get {
                return ResourceManager.GetString("TXT_MARUME_TANI", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER {
            get {
                return ResourceManager.GetString("TXT_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_ENTRY {
            get {
                return ResourceManager.GetString("TXT_MASTER_ENTRY", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_GROUP {
            get {
                return ResourceManager.GetString("TXT_MASTER_GROUP", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_MOTO {
            get {
                return ResourceManager.GetString("TXT_MASTER_MOTO", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_REFERENCE_KAMOKU_SAIMOKU_SELECT {
            get {
                return ResourceManager.GetString("TXT_MASTER_REFERENCE_KAMOKU_SAIMOKU_SELECT", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_SANSHO {
            get {
                return ResourceManager.GetString("TXT_MASTER_SANSHO", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_SEDAI {
            get {
                return ResourceManager.GetString("TXT_MASTER_SEDAI", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_SETTING {
            get {
                return ResourceManager.GetString("TXT_MASTER_SETTING", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_MASTER_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TXT_MASTER_TEI {
            get {
                return ResourceManager.GetString("TXT_MASTER_TEI", resourceCulture);
            }
        }
        
        internal static string TXT_MASTERSETTING {
            get {
                return ResourceManager.GetString("TXT_MASTERSETTING", resourceCulture);
            }
        }
        
        internal static string TXT_MATAHA {
            get {
                return ResourceManager.GetString("TXT_MATAHA", resourceCulture);
            }
        }
        
        internal static string TXT_MEI_COMMENT_1 {
            get {
                return ResourceManager.GetString("TXT_MEI_COMMENT_1", resourceCulture);
            }
        }
        
        internal static string TXT_MEI_COMMENT_2 {
            get {
                return ResourceManager.GetString("TXT_MEI_COMMENT_2", resourceCulture);
            }
        }
        
        internal static string TXT_MEI_COMMENT_COLOR_1 {
            get {
                return ResourceManager.GetString("TXT_MEI_COMMENT_COLOR_1", resourceCulture);
            }
        }
        
        internal static string TXT_MEI_COMMENT_COLOR_2 {
            get {
                return ResourceManager.GetString("TXT_MEI_COMMENT_COLOR_2", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI {
            get {
                return ResourceManager.GetString("TXT_MEISAI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_2ND {
            get {
                return ResourceManager.GetString("TXT_MEISAI_2ND", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_3RD {
            get {
                return ResourceManager.GetString("TXT_MEISAI_3RD", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_AND_NAME {
            get {
                return ResourceManager.GetString("TXT_MEISAI_AND_NAME", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_AND_TEKIYO {
            get {
                return ResourceManager.GetString("TXT_MEISAI_AND_TEKIYO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_BIKO {
            get {
                return ResourceManager.GetString("TXT_MEISAI_BIKO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_CLASS {
            get {
                return ResourceManager.GetString("TXT_MEISAI_CLASS", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_COMENT {
            get {
                return ResourceManager.GetString("TXT_MEISAI_COMENT", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_GAKUSHU_MASTER {
            get {
                return ResourceManager.GetString("TXT_MEISAI_GAKUSHU_MASTER", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_GAKUSHU_MASTER_TEKIYO {
            get {
                return ResourceManager.GetString("TXT_MEISAI_GAKUSHU_MASTER_TEKIYO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_GAKUSHU_NO {
            get {
                return ResourceManager.GetString("TXT_MEISAI_GAKUSHU_NO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_GROUP {
            get {
                return ResourceManager.GetString("TXT_MEISAI_GROUP", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_KG {
            get {
                return ResourceManager.GetString("TXT_MEISAI_KG", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_KG_KBN {
            get {
                return ResourceManager.GetString("TXT_MEISAI_KG_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_KG_TOTAL {
            get {
                return ResourceManager.GetString("TXT_MEISAI_KG_TOTAL", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_KG_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_MEISAI_KG_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_KIGO {
            get {
                return ResourceManager.GetString("TXT_MEISAI_KIGO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_KITEI_SETEI {
            get {
                return ResourceManager.GetString("TXT_MEISAI_KITEI_SETEI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_MEI {
            get {
                return ResourceManager.GetString("TXT_MEISAI_MEI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_NM {
            get {
                return ResourceManager.GetString("TXT_MEISAI_NM", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_NO {
            get {
                return ResourceManager.GetString("TXT_MEISAI_NO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_OYOBI_BIKO_SETTEI {
            get {
                return ResourceManager.GetString("TXT_MEISAI_OYOBI_BIKO_SETTEI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SHIWAKE {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SHIWAKE_1 {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SHIWAKE_1", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SHIWAKE_2 {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SHIWAKE_2", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SHORI_HANI {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SHORI_HANI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SHUBETSU {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SHUBETSU", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_START_LINE {
            get {
                return ResourceManager.GetString("TXT_MEISAI_START_LINE", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SU {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SU", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SU_FORMULA {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SU_FORMULA", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SU_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SU_UCHIWAKE", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SURYO_1KETA {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SURYO_1KETA", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_SURYO_KBN {
            get {
                return ResourceManager.GetString("TXT_MEISAI_SURYO_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_TANKA {
            get {
                return ResourceManager.GetString("TXT_MEISAI_TANKA", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_TANKA_FORMULA {
            get {
                return ResourceManager.GetString("TXT_MEISAI_TANKA_FORMULA", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_TANKA_KAKE {
            get {
                return ResourceManager.GetString("TXT_MEISAI_TANKA_KAKE", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_TN_SET_JOKEN {
            get {
                return ResourceManager.GetString("TXT_MEISAI_TN_SET_JOKEN", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_TSUIKA_ICHI {
            get {
                return ResourceManager.GetString("TXT_MEISAI_TSUIKA_ICHI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_TSUIKAJI_KITEI_HASU_CHOSEI {
            get {
                return ResourceManager.GetString("TXT_MEISAI_TSUIKAJI_KITEI_HASU_CHOSEI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_TSUIKAJI_KITEI_KINGAKU_HASU_CHOSEI {
            get {
                return ResourceManager.GetString("TXT_MEISAI_TSUIKAJI_KITEI_KINGAKU_HASU_CHOSEI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_ZOKUSEI {
            get {
                return ResourceManager.GetString("TXT_MEISAI_ZOKUSEI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAI_ZOKUSEI_KBN {
            get {
                return ResourceManager.GetString("TXT_MEISAI_ZOKUSEI_KBN", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAISHOKEI_INJIGO_SEIGYO {
            get {
                return ResourceManager.GetString("TXT_MEISAISHOKEI_INJIGO_SEIGYO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAISHOKEI_SAISHUKEI_LAST_INJI {
            get {
                return ResourceManager.GetString("TXT_MEISAISHOKEI_SAISHUKEI_LAST_INJI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISAITITLE_JIGYO_KUHAKU {
            get {
                return ResourceManager.GetString("TXT_MEISAITITLE_JIGYO_KUHAKU", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO {
            get {
                return ResourceManager.GetString("TXT_MEISHO", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_BUNRUI {
            get {
                return ResourceManager.GetString("TXT_MEISHO_BUNRUI", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_BUNRUI_CODE {
            get {
                return ResourceManager.GetString("TXT_MEISHO_BUNRUI_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_CD {
            get {
                return ResourceManager.GetString("TXT_MEISHO_CD", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_KIKAKU_MONGON {
            get {
                return ResourceManager.GetString("TXT_MEISHO_KIKAKU_MONGON", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_RAN_MOJISU {
            get {
                return ResourceManager.GetString("TXT_MEISHO_RAN_MOJISU", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_SEARCH {
            get {
                return ResourceManager.GetString("TXT_MEISHO_SEARCH", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_SHUTOKU {
            get {
                return ResourceManager.GetString("TXT_MEISHO_SHUTOKU", resourceCulture);
            }
        }
        
        internal static string TXT_MEISHO_TEKIYO_CODE {
            get {
                return ResourceManager.GetString("TXT_MEISHO_TEKIYO_CODE", resourceCulture);
            }
        }
        
        internal static string TXT_MENSEKI_M2 {
            get {
                return ResourceManager.GetString("TXT_MENSEKI_M2", resourceCulture);
            }
        }
    }
}
