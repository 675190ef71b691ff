// Keys that the D, G, H and K screens read and that no first-commit designer piece of Message holds.
// Message.resx has no text for most of them (the first commit names none), so each reads null until one is added;
// the ED000_/ED030_/QD000_008 messages of the file imports have their text there.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Message {
        
        internal static string E00001 {
            get {
                return ResourceManager.GetString("E00001", resourceCulture);
            }
        }
        
        internal static string EC010_019 {
            get {
                return ResourceManager.GetString("EC010_019", resourceCulture);
            }
        }
        
        internal static string ED000_001 {
            get {
                return ResourceManager.GetString("ED000_001", resourceCulture);
            }
        }
        
        internal static string ED000_002 {
            get {
                return ResourceManager.GetString("ED000_002", resourceCulture);
            }
        }
        
        internal static string ED000_010 {
            get {
                return ResourceManager.GetString("ED000_010", resourceCulture);
            }
        }
        
        internal static string ED000_012 {
            get {
                return ResourceManager.GetString("ED000_012", resourceCulture);
            }
        }
        
        internal static string ED000_019 {
            get {
                return ResourceManager.GetString("ED000_019", resourceCulture);
            }
        }
        
        internal static string ED000_020 {
            get {
                return ResourceManager.GetString("ED000_020", resourceCulture);
            }
        }
        
        internal static string ED000_021 {
            get {
                return ResourceManager.GetString("ED000_021", resourceCulture);
            }
        }
        
        internal static string ED040_001 {
            get {
                return ResourceManager.GetString("ED040_001", resourceCulture);
            }
        }
        
        internal static string ED040_002 {
            get {
                return ResourceManager.GetString("ED040_002", resourceCulture);
            }
        }
        
        internal static string ED040_003 {
            get {
                return ResourceManager.GetString("ED040_003", resourceCulture);
            }
        }
        
        internal static string ED040_004 {
            get {
                return ResourceManager.GetString("ED040_004", resourceCulture);
            }
        }
        
        internal static string ED040_005 {
            get {
                return ResourceManager.GetString("ED040_005", resourceCulture);
            }
        }
        
        internal static string ED040_006 {
            get {
                return ResourceManager.GetString("ED040_006", resourceCulture);
            }
        }
        
        internal static string ED040_007 {
            get {
                return ResourceManager.GetString("ED040_007", resourceCulture);
            }
        }
        
        internal static string ED040_008 {
            get {
                return ResourceManager.GetString("ED040_008", resourceCulture);
            }
        }
        
        internal static string ED040_009 {
            get {
                return ResourceManager.GetString("ED040_009", resourceCulture);
            }
        }
        
        internal static string ED040_010 {
            get {
                return ResourceManager.GetString("ED040_010", resourceCulture);
            }
        }
        
        internal static string ED040_011 {
            get {
                return ResourceManager.GetString("ED040_011", resourceCulture);
            }
        }
        
        internal static string ED040_012 {
            get {
                return ResourceManager.GetString("ED040_012", resourceCulture);
            }
        }
        
        internal static string ED040_013 {
            get {
                return ResourceManager.GetString("ED040_013", resourceCulture);
            }
        }
        
        internal static string ED040_014 {
            get {
                return ResourceManager.GetString("ED040_014", resourceCulture);
            }
        }
        
        internal static string ED040_015 {
            get {
                return ResourceManager.GetString("ED040_015", resourceCulture);
            }
        }
        
        internal static string ED080_001 {
            get {
                return ResourceManager.GetString("ED080_001", resourceCulture);
            }
        }
        
        internal static string ED080_002 {
            get {
                return ResourceManager.GetString("ED080_002", resourceCulture);
            }
        }
        
        internal static string ED080_040 {
            get {
                return ResourceManager.GetString("ED080_040", resourceCulture);
            }
        }
        
        internal static string ED080_041 {
            get {
                return ResourceManager.GetString("ED080_041", resourceCulture);
            }
        }
        
        internal static string EG010_101 {
            get {
                return ResourceManager.GetString("EG010_101", resourceCulture);
            }
        }
        
        internal static string EG020_010 {
            get {
                return ResourceManager.GetString("EG020_010", resourceCulture);
            }
        }
        
        internal static string EG050_001 {
            get {
                return ResourceManager.GetString("EG050_001", resourceCulture);
            }
        }
        
        internal static string EG060_001 {
            get {
                return ResourceManager.GetString("EG060_001", resourceCulture);
            }
        }
        
        internal static string EG060_002 {
            get {
                return ResourceManager.GetString("EG060_002", resourceCulture);
            }
        }
        
        internal static string EH000_001 {
            get {
                return ResourceManager.GetString("EH000_001", resourceCulture);
            }
        }
        
        internal static string EH000_003 {
            get {
                return ResourceManager.GetString("EH000_003", resourceCulture);
            }
        }
        
        internal static string EH000_004 {
            get {
                return ResourceManager.GetString("EH000_004", resourceCulture);
            }
        }
        
        internal static string EH000_006 {
            get {
                return ResourceManager.GetString("EH000_006", resourceCulture);
            }
        }
        
        internal static string EH000_007 {
            get {
                return ResourceManager.GetString("EH000_007", resourceCulture);
            }
        }
        
        internal static string EH000_008 {
            get {
                return ResourceManager.GetString("EH000_008", resourceCulture);
            }
        }
        
        internal static string EH040_001 {
            get {
                return ResourceManager.GetString("EH040_001", resourceCulture);
            }
        }
        
        internal static string EH040_002 {
            get {
                return ResourceManager.GetString("EH040_002", resourceCulture);
            }
        }
        
        internal static string EH040_003 {
            get {
                return ResourceManager.GetString("EH040_003", resourceCulture);
            }
        }
        
        internal static string EH040_004 {
            get {
                return ResourceManager.GetString("EH040_004", resourceCulture);
            }
        }
        
        internal static string EH040_005 {
            get {
                return ResourceManager.GetString("EH040_005", resourceCulture);
            }
        }
        
        internal static string EH040_006 {
            get {
                return ResourceManager.GetString("EH040_006", resourceCulture);
            }
        }
        
        internal static string EH040_007 {
            get {
                return ResourceManager.GetString("EH040_007", resourceCulture);
            }
        }
        
        internal static string EH040_008 {
            get {
                return ResourceManager.GetString("EH040_008", resourceCulture);
            }
        }
        
        internal static string EH040_009 {
            get {
                return ResourceManager.GetString("EH040_009", resourceCulture);
            }
        }
        
        internal static string EH040_010 {
            get {
                return ResourceManager.GetString("EH040_010", resourceCulture);
            }
        }
        
        internal static string EH040_011 {
            get {
                return ResourceManager.GetString("EH040_011", resourceCulture);
            }
        }
        
        internal static string EH040_012 {
            get {
                return ResourceManager.GetString("EH040_012", resourceCulture);
            }
        }
        
        internal static string EH060_001 {
            get {
                return ResourceManager.GetString("EH060_001", resourceCulture);
            }
        }
        
        internal static string EH070_010 {
            get {
                return ResourceManager.GetString("EH070_010", resourceCulture);
            }
        }
        
        internal static string EK000_001 {
            get {
                return ResourceManager.GetString("EK000_001", resourceCulture);
            }
        }
        
        internal static string EK000_008 {
            get {
                return ResourceManager.GetString("EK000_008", resourceCulture);
            }
        }
        
        internal static string EK000_022 {
            get {
                return ResourceManager.GetString("EK000_022", resourceCulture);
            }
        }
        
        internal static string EK000_025 {
            get {
                return ResourceManager.GetString("EK000_025", resourceCulture);
            }
        }
        
        internal static string EK000_064 {
            get {
                return ResourceManager.GetString("EK000_064", resourceCulture);
            }
        }
        
        internal static string EK040_010 {
            get {
                return ResourceManager.GetString("EK040_010", resourceCulture);
            }
        }
        
        internal static string EK040_033 {
            get {
                return ResourceManager.GetString("EK040_033", resourceCulture);
            }
        }
        
        internal static string EK0N0_001 {
            get {
                return ResourceManager.GetString("EK0N0_001", resourceCulture);
            }
        }
        
        internal static string EK0N0_002 {
            get {
                return ResourceManager.GetString("EK0N0_002", resourceCulture);
            }
        }
        
        internal static string ERR_MSG_028 {
            get {
                return ResourceManager.GetString("ERR_MSG_028", resourceCulture);
            }
        }
        
        internal static string EZ070_020 {
            get {
                return ResourceManager.GetString("EZ070_020", resourceCulture);
            }
        }
        
        internal static string EZ999_012 {
            get {
                return ResourceManager.GetString("EZ999_012", resourceCulture);
            }
        }
        
        internal static string EZ999_021 {
            get {
                return ResourceManager.GetString("EZ999_021", resourceCulture);
            }
        }
        
        internal static string IE_SE_037 {
            get {
                return ResourceManager.GetString("IE_SE_037", resourceCulture);
            }
        }
        
        internal static string IG060_001 {
            get {
                return ResourceManager.GetString("IG060_001", resourceCulture);
            }
        }
        
        internal static string IH000_001 {
            get {
                return ResourceManager.GetString("IH000_001", resourceCulture);
            }
        }
        
        internal static string IH040_001 {
            get {
                return ResourceManager.GetString("IH040_001", resourceCulture);
            }
        }
        
        internal static string IH040_002 {
            get {
                return ResourceManager.GetString("IH040_002", resourceCulture);
            }
        }
        
        internal static string IX060_006 {
            get {
                return ResourceManager.GetString("IX060_006", resourceCulture);
            }
        }
        
        internal static string IZ999_005 {
            get {
                return ResourceManager.GetString("IZ999_005", resourceCulture);
            }
        }
        
        internal static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        internal static string MESSAGE_TEXT_SEDAI_KANRI_NM {
            get {
                return ResourceManager.GetString("MESSAGE_TEXT_SEDAI_KANRI_NM", resourceCulture);
            }
        }
        
        internal static string MESSAGE_TEXT_SEDAI_KANRI_NO {
            get {
                return ResourceManager.GetString("MESSAGE_TEXT_SEDAI_KANRI_NO", resourceCulture);
            }
        }
        
        internal static string MESSAGE_TEXT_SEDAI_KANRI_NO_AND_SEDAI_MEISAI {
            get {
                return ResourceManager.GetString("MESSAGE_TEXT_SEDAI_KANRI_NO_AND_SEDAI_MEISAI", resourceCulture);
            }
        }
        
        internal static string MH000_001 {
            get {
                return ResourceManager.GetString("MH000_001", resourceCulture);
            }
        }
        
        internal static string MSGError {
            get {
                return ResourceManager.GetString("MSGError", resourceCulture);
            }
        }
        
        internal static string MSG_CHK2_UNIT_PRICE_LT {
            get {
                return ResourceManager.GetString("MSG_CHK2_UNIT_PRICE_LT", resourceCulture);
            }
        }
        
        internal static string MSG_CHK3_UNIT_PRICE_PROV_COND {
            get {
                return ResourceManager.GetString("MSG_CHK3_UNIT_PRICE_PROV_COND", resourceCulture);
            }
        }
        
        internal static string MSG_CHK4_UNIT_PRICE_PROV_COND {
            get {
                return ResourceManager.GetString("MSG_CHK4_UNIT_PRICE_PROV_COND", resourceCulture);
            }
        }
        
        internal static string MSG_CHK_UNIT_PRICE_PROV_COND {
            get {
                return ResourceManager.GetString("MSG_CHK_UNIT_PRICE_PROV_COND", resourceCulture);
            }
        }
        
        internal static string MSG_DELETE_BUKKEN_INFO {
            get {
                return ResourceManager.GetString("MSG_DELETE_BUKKEN_INFO", resourceCulture);
            }
        }
        
        internal static string MSG_ERROR_DELETE {
            get {
                return ResourceManager.GetString("MSG_ERROR_DELETE", resourceCulture);
            }
        }
        
        internal static string MSG_ERROR_NOT_SELECT {
            get {
                return ResourceManager.GetString("MSG_ERROR_NOT_SELECT", resourceCulture);
            }
        }
        
        internal static string MSG_FILE_ERROR {
            get {
                return ResourceManager.GetString("MSG_FILE_ERROR", resourceCulture);
            }
        }
        
        internal static string MSG_NO_TOUBETSU_KOJI_KOMOKU {
            get {
                return ResourceManager.GetString("MSG_NO_TOUBETSU_KOJI_KOMOKU", resourceCulture);
            }
        }
        
        internal static string MSG_REGIST_BUKKEN_INFO {
            get {
                return ResourceManager.GetString("MSG_REGIST_BUKKEN_INFO", resourceCulture);
            }
        }
        
        internal static string MSG_SET_ERROR_SBP {
            get {
                return ResourceManager.GetString("MSG_SET_ERROR_SBP", resourceCulture);
            }
        }
        
        internal static string PD040_010 {
            get {
                return ResourceManager.GetString("PD040_010", resourceCulture);
            }
        }
        
        internal static string QD000_007 {
            get {
                return ResourceManager.GetString("QD000_007", resourceCulture);
            }
        }
        
        internal static string QD000_008 {
            get {
                return ResourceManager.GetString("QD000_008", resourceCulture);
            }
        }
        
        internal static string QD040_001 {
            get {
                return ResourceManager.GetString("QD040_001", resourceCulture);
            }
        }
        
        internal static string QD040_002 {
            get {
                return ResourceManager.GetString("QD040_002", resourceCulture);
            }
        }
        
        internal static string QD040_003 {
            get {
                return ResourceManager.GetString("QD040_003", resourceCulture);
            }
        }
        
        internal static string QD040_004 {
            get {
                return ResourceManager.GetString("QD040_004", resourceCulture);
            }
        }
        
        internal static string QD040_006 {
            get {
                return ResourceManager.GetString("QD040_006", resourceCulture);
            }
        }
        
        internal static string QG010_101 {
            get {
                return ResourceManager.GetString("QG010_101", resourceCulture);
            }
        }
        
        internal static string QG010_102 {
            get {
                return ResourceManager.GetString("QG010_102", resourceCulture);
            }
        }
        
        internal static string StringId {
            get {
                return ResourceManager.GetString("StringId", resourceCulture);
            }
        }
        
        internal static string WD000_001 {
            get {
                return ResourceManager.GetString("WD000_001", resourceCulture);
            }
        }
        
        internal static string WD000_002 {
            get {
                return ResourceManager.GetString("WD000_002", resourceCulture);
            }
        }
        
        internal static string WD040_001 {
            get {
                return ResourceManager.GetString("WD040_001", resourceCulture);
            }
        }
        
        internal static string WD040_003 {
            get {
                return ResourceManager.GetString("WD040_003", resourceCulture);
            }
        }
        
        internal static string WD040_004 {
            get {
                return ResourceManager.GetString("WD040_004", resourceCulture);
            }
        }
        
        internal static string WD040_005 {
            get {
                return ResourceManager.GetString("WD040_005", resourceCulture);
            }
        }
        
        internal static string WD040_006 {
            get {
                return ResourceManager.GetString("WD040_006", resourceCulture);
            }
        }
        
        internal static string WD040_007 {
            get {
                return ResourceManager.GetString("WD040_007", resourceCulture);
            }
        }
        
        internal static string WD040_008 {
            get {
                return ResourceManager.GetString("WD040_008", resourceCulture);
            }
        }
        
        internal static string WD040_009 {
            get {
                return ResourceManager.GetString("WD040_009", resourceCulture);
            }
        }
        
        internal static string WD080_032 {
            get {
                return ResourceManager.GetString("WD080_032", resourceCulture);
            }
        }
        
        internal static string WD100_001 {
            get {
                return ResourceManager.GetString("WD100_001", resourceCulture);
            }
        }
        
        internal static string WG010_001 {
            get {
                return ResourceManager.GetString("WG010_001", resourceCulture);
            }
        }
        
        internal static string WG010_002 {
            get {
                return ResourceManager.GetString("WG010_002", resourceCulture);
            }
        }
        
        internal static string WG010_003 {
            get {
                return ResourceManager.GetString("WG010_003", resourceCulture);
            }
        }
        
        internal static string WG010_004 {
            get {
                return ResourceManager.GetString("WG010_004", resourceCulture);
            }
        }
        
        internal static string WG010_005 {
            get {
                return ResourceManager.GetString("WG010_005", resourceCulture);
            }
        }
        
        internal static string WG010_007 {
            get {
                return ResourceManager.GetString("WG010_007", resourceCulture);
            }
        }
        
        internal static string WG010_008 {
            get {
                return ResourceManager.GetString("WG010_008", resourceCulture);
            }
        }
        
        internal static string WG010_009 {
            get {
                return ResourceManager.GetString("WG010_009", resourceCulture);
            }
        }
        
        internal static string WG010_010 {
            get {
                return ResourceManager.GetString("WG010_010", resourceCulture);
            }
        }
        
        internal static string WG010_106 {
            get {
                return ResourceManager.GetString("WG010_106", resourceCulture);
            }
        }
        
        internal static string WG010_107 {
            get {
                return ResourceManager.GetString("WG010_107", resourceCulture);
            }
        }
        
        internal static string WG010_108 {
            get {
                return ResourceManager.GetString("WG010_108", resourceCulture);
            }
        }
        
        internal static string WG020_001 {
            get {
                return ResourceManager.GetString("WG020_001", resourceCulture);
            }
        }
        
        internal static string WG020_002 {
            get {
                return ResourceManager.GetString("WG020_002", resourceCulture);
            }
        }
        
        internal static string WG020_003 {
            get {
                return ResourceManager.GetString("WG020_003", resourceCulture);
            }
        }
        
        internal static string WG040_001 {
            get {
                return ResourceManager.GetString("WG040_001", resourceCulture);
            }
        }
        
        internal static string WG040_002 {
            get {
                return ResourceManager.GetString("WG040_002", resourceCulture);
            }
        }
        
        internal static string WG040_003 {
            get {
                return ResourceManager.GetString("WG040_003", resourceCulture);
            }
        }
        
        internal static string WG040_004 {
            get {
                return ResourceManager.GetString("WG040_004", resourceCulture);
            }
        }
        
        internal static string WG040_011 {
            get {
                return ResourceManager.GetString("WG040_011", resourceCulture);
            }
        }
        
        internal static string WG050_001 {
            get {
                return ResourceManager.GetString("WG050_001", resourceCulture);
            }
        }
        
        internal static string WH000_001 {
            get {
                return ResourceManager.GetString("WH000_001", resourceCulture);
            }
        }
        
        internal static string WH000_002 {
            get {
                return ResourceManager.GetString("WH000_002", resourceCulture);
            }
        }
        
        internal static string WH060_001 {
            get {
                return ResourceManager.GetString("WH060_001", resourceCulture);
            }
        }
        
        internal static string WH070_002 {
            get {
                return ResourceManager.GetString("WH070_002", resourceCulture);
            }
        }
        
        internal static string WZ020_001 {
            get {
                return ResourceManager.GetString("WZ020_001", resourceCulture);
            }
        }
        
        internal static string WZ030_010 {
            get {
                return ResourceManager.GetString("WZ030_010", resourceCulture);
            }
        }
        
        internal static string WZ999_001 {
            get {
                return ResourceManager.GetString("WZ999_001", resourceCulture);
            }
        }
        
        internal static string X00001 {
            get {
                return ResourceManager.GetString("X00001", resourceCulture);
            }
        }
        
        internal static string ZZZ_INF_800 {
            get {
                return ResourceManager.GetString("ZZZ_INF_800", resourceCulture);
            }
        }
        
        internal static string ZZZ_QUE_001 {
            get {
                return ResourceManager.GetString("ZZZ_QUE_001", resourceCulture);
            }
        }
        
        internal static string ZZZ_WRN_801 {
            get {
                return ResourceManager.GetString("ZZZ_WRN_801", resourceCulture);
            }
        }
        
        internal static string ED090_001 {
            get {
                return ResourceManager.GetString("ED090_001", resourceCulture);
            }
        }
        
        internal static string ED090_002 {
            get {
                return ResourceManager.GetString("ED090_002", resourceCulture);
            }
        }
        
        internal static string ED090_003 {
            get {
                return ResourceManager.GetString("ED090_003", resourceCulture);
            }
        }
        
        internal static string ED090_004 {
            get {
                return ResourceManager.GetString("ED090_004", resourceCulture);
            }
        }
        
        internal static string ED090_005 {
            get {
                return ResourceManager.GetString("ED090_005", resourceCulture);
            }
        }
        
        internal static string ED090_006 {
            get {
                return ResourceManager.GetString("ED090_006", resourceCulture);
            }
        }
        
        internal static string ED090_007 {
            get {
                return ResourceManager.GetString("ED090_007", resourceCulture);
            }
        }
        
        internal static string ID090_001 {
            get {
                return ResourceManager.GetString("ID090_001", resourceCulture);
            }
        }
        
        internal static string QD090_001 {
            get {
                return ResourceManager.GetString("QD090_001", resourceCulture);
            }
        }
    }
}
