// Keys that the A, J, M, N, O, X, Z screens and the estimate models and commands (MR slice) read and that no
// first-commit designer piece of Message holds.
// Message.resx has no text for most of them (the first commit names none), so each reads null until one is added;
// the ED000_/ED030_/QD000_008 messages of the file imports have their text there.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Message {
        
        internal static string EA001_003 {
            get {
                return ResourceManager.GetString("EA001_003", resourceCulture);
            }
        }
        
        internal static string EA001_004 {
            get {
                return ResourceManager.GetString("EA001_004", resourceCulture);
            }
        }
        
        internal static string EA001_005 {
            get {
                return ResourceManager.GetString("EA001_005", resourceCulture);
            }
        }
        
        internal static string EC048_002 {
            get {
                return ResourceManager.GetString("EC048_002", resourceCulture);
            }
        }
        
        internal static string EC048_003 {
            get {
                return ResourceManager.GetString("EC048_003", resourceCulture);
            }
        }
        
        internal static string EC048_004 {
            get {
                return ResourceManager.GetString("EC048_004", resourceCulture);
            }
        }
        
        internal static string EC048_005 {
            get {
                return ResourceManager.GetString("EC048_005", resourceCulture);
            }
        }
        
        internal static string EC048_006 {
            get {
                return ResourceManager.GetString("EC048_006", resourceCulture);
            }
        }
        
        internal static string ED000_013 {
            get {
                return ResourceManager.GetString("ED000_013", resourceCulture);
            }
        }
        
        internal static string ED000_014 {
            get {
                return ResourceManager.GetString("ED000_014", resourceCulture);
            }
        }
        
        internal static string ED000_015 {
            get {
                return ResourceManager.GetString("ED000_015", resourceCulture);
            }
        }
        
        internal static string ED000_016 {
            get {
                return ResourceManager.GetString("ED000_016", resourceCulture);
            }
        }
        
        internal static string ED000_017 {
            get {
                return ResourceManager.GetString("ED000_017", resourceCulture);
            }
        }
        
        internal static string ED000_018 {
            get {
                return ResourceManager.GetString("ED000_018", resourceCulture);
            }
        }
        
        internal static string ED010_001 {
            get {
                return ResourceManager.GetString("ED010_001", resourceCulture);
            }
        }
        
        internal static string ED010_002 {
            get {
                return ResourceManager.GetString("ED010_002", resourceCulture);
            }
        }
        
        internal static string ED020_001 {
            get {
                return ResourceManager.GetString("ED020_001", resourceCulture);
            }
        }
        
        internal static string ED030_001 {
            get {
                return ResourceManager.GetString("ED030_001", resourceCulture);
            }
        }
        
        internal static string ED030_002 {
            get {
                return ResourceManager.GetString("ED030_002", resourceCulture);
            }
        }
        
        internal static string ED030_003 {
            get {
                return ResourceManager.GetString("ED030_003", resourceCulture);
            }
        }
        
        internal static string ED030_004 {
            get {
                return ResourceManager.GetString("ED030_004", resourceCulture);
            }
        }
        
        internal static string EE010_017 {
            get {
                return ResourceManager.GetString("EE010_017", resourceCulture);
            }
        }
        
        internal static string EH060_002 {
            get {
                return ResourceManager.GetString("EH060_002", resourceCulture);
            }
        }
        
        internal static string EN020_001 {
            get {
                return ResourceManager.GetString("EN020_001", resourceCulture);
            }
        }
        
        internal static string EX020_001 {
            get {
                return ResourceManager.GetString("EX020_001", resourceCulture);
            }
        }
        
        internal static string EX030_001 {
            get {
                return ResourceManager.GetString("EX030_001", resourceCulture);
            }
        }
        
        internal static string EX060_004 {
            get {
                return ResourceManager.GetString("EX060_004", resourceCulture);
            }
        }
        
        internal static string IA001_001 {
            get {
                return ResourceManager.GetString("IA001_001", resourceCulture);
            }
        }
        
        internal static string IC030_005 {
            get {
                return ResourceManager.GetString("IC030_005", resourceCulture);
            }
        }
        
        internal static string IC030_006 {
            get {
                return ResourceManager.GetString("IC030_006", resourceCulture);
            }
        }
        
        internal static string IC061_001 {
            get {
                return ResourceManager.GetString("IC061_001", resourceCulture);
            }
        }
        
        internal static string IC061_002 {
            get {
                return ResourceManager.GetString("IC061_002", resourceCulture);
            }
        }
        
        internal static string IE000_014 {
            get {
                return ResourceManager.GetString("IE000_014", resourceCulture);
            }
        }
        
        internal static string IE010_050 {
            get {
                return ResourceManager.GetString("IE010_050", resourceCulture);
            }
        }
        
        internal static string IE010_075 {
            get {
                return ResourceManager.GetString("IE010_075", resourceCulture);
            }
        }
        
        internal static string IH001_001 {
            get {
                return ResourceManager.GetString("IH001_001", resourceCulture);
            }
        }
        
        internal static string IH001_002 {
            get {
                return ResourceManager.GetString("IH001_002", resourceCulture);
            }
        }
        
        internal static string IH001_003 {
            get {
                return ResourceManager.GetString("IH001_003", resourceCulture);
            }
        }
        
        internal static string IH001_005 {
            get {
                return ResourceManager.GetString("IH001_005", resourceCulture);
            }
        }
        
        internal static string IH001_008 {
            get {
                return ResourceManager.GetString("IH001_008", resourceCulture);
            }
        }
        
        internal static string IH001_009 {
            get {
                return ResourceManager.GetString("IH001_009", resourceCulture);
            }
        }
        
        internal static string IH001_010 {
            get {
                return ResourceManager.GetString("IH001_010", resourceCulture);
            }
        }
        
        internal static string IH001_011 {
            get {
                return ResourceManager.GetString("IH001_011", resourceCulture);
            }
        }
        
        internal static string IH001_0122 {
            get {
                return ResourceManager.GetString("IH001_0122", resourceCulture);
            }
        }
        
        internal static string IH030_001 {
            get {
                return ResourceManager.GetString("IH030_001", resourceCulture);
            }
        }
        
        internal static string IJ010_002 {
            get {
                return ResourceManager.GetString("IJ010_002", resourceCulture);
            }
        }
        
        internal static string IJ020_002 {
            get {
                return ResourceManager.GetString("IJ020_002", resourceCulture);
            }
        }
        
        internal static string IN000_016 {
            get {
                return ResourceManager.GetString("IN000_016", resourceCulture);
            }
        }
        
        internal static string IN000_016_ONE {
            get {
                return ResourceManager.GetString("IN000_016_ONE", resourceCulture);
            }
        }
        
        internal static string IN010_001 {
            get {
                return ResourceManager.GetString("IN010_001", resourceCulture);
            }
        }
        
        internal static string IN010_002 {
            get {
                return ResourceManager.GetString("IN010_002", resourceCulture);
            }
        }
        
        internal static string IX020_001 {
            get {
                return ResourceManager.GetString("IX020_001", resourceCulture);
            }
        }
        
        internal static string IX040_001 {
            get {
                return ResourceManager.GetString("IX040_001", resourceCulture);
            }
        }
        
        internal static string IX060_005 {
            get {
                return ResourceManager.GetString("IX060_005", resourceCulture);
            }
        }
        
        internal static string IZ010_001 {
            get {
                return ResourceManager.GetString("IZ010_001", resourceCulture);
            }
        }
        
        internal static string IZ010_003 {
            get {
                return ResourceManager.GetString("IZ010_003", resourceCulture);
            }
        }
        
        internal static string QE010_005 {
            get {
                return ResourceManager.GetString("QE010_005", resourceCulture);
            }
        }
        
        internal static string QE010_013 {
            get {
                return ResourceManager.GetString("QE010_013", resourceCulture);
            }
        }
        
        internal static string QE010_017 {
            get {
                return ResourceManager.GetString("QE010_017", resourceCulture);
            }
        }
        
        internal static string QE010_023 {
            get {
                return ResourceManager.GetString("QE010_023", resourceCulture);
            }
        }
        
        internal static string QE010_024 {
            get {
                return ResourceManager.GetString("QE010_024", resourceCulture);
            }
        }
        
        internal static string QJ020_003 {
            get {
                return ResourceManager.GetString("QJ020_003", resourceCulture);
            }
        }
        
        internal static string QJ020_004 {
            get {
                return ResourceManager.GetString("QJ020_004", resourceCulture);
            }
        }
        
        internal static string QN010_001 {
            get {
                return ResourceManager.GetString("QN010_001", resourceCulture);
            }
        }
        
        internal static string QN010_002 {
            get {
                return ResourceManager.GetString("QN010_002", resourceCulture);
            }
        }
        
        internal static string QN010_003 {
            get {
                return ResourceManager.GetString("QN010_003", resourceCulture);
            }
        }
        
        internal static string QN010_004 {
            get {
                return ResourceManager.GetString("QN010_004", resourceCulture);
            }
        }
        
        internal static string QX060_001 {
            get {
                return ResourceManager.GetString("QX060_001", resourceCulture);
            }
        }
        
        internal static string QZ999_002 {
            get {
                return ResourceManager.GetString("QZ999_002", resourceCulture);
            }
        }
        
        internal static string WB010_002 {
            get {
                return ResourceManager.GetString("WB010_002", resourceCulture);
            }
        }
        
        internal static string WB010_003 {
            get {
                return ResourceManager.GetString("WB010_003", resourceCulture);
            }
        }
        
        internal static string WD010_001 {
            get {
                return ResourceManager.GetString("WD010_001", resourceCulture);
            }
        }
        
        internal static string WD010_002 {
            get {
                return ResourceManager.GetString("WD010_002", resourceCulture);
            }
        }
        
        internal static string WD010_003 {
            get {
                return ResourceManager.GetString("WD010_003", resourceCulture);
            }
        }
        
        internal static string WD010_004 {
            get {
                return ResourceManager.GetString("WD010_004", resourceCulture);
            }
        }
        
        internal static string WD060_001 {
            get {
                return ResourceManager.GetString("WD060_001", resourceCulture);
            }
        }
        
        internal static string WD100_002 {
            get {
                return ResourceManager.GetString("WD100_002", resourceCulture);
            }
        }
        
        internal static string WD100_003 {
            get {
                return ResourceManager.GetString("WD100_003", resourceCulture);
            }
        }
        
        internal static string WD100_004 {
            get {
                return ResourceManager.GetString("WD100_004", resourceCulture);
            }
        }
        
        internal static string WD100_005 {
            get {
                return ResourceManager.GetString("WD100_005", resourceCulture);
            }
        }
        
        internal static string WE010_008 {
            get {
                return ResourceManager.GetString("WE010_008", resourceCulture);
            }
        }
        
        internal static string WE010_009 {
            get {
                return ResourceManager.GetString("WE010_009", resourceCulture);
            }
        }
        
        internal static string WE010_010 {
            get {
                return ResourceManager.GetString("WE010_010", resourceCulture);
            }
        }
        
        internal static string WE016_001 {
            get {
                return ResourceManager.GetString("WE016_001", resourceCulture);
            }
        }
        
        internal static string WH020_001 {
            get {
                return ResourceManager.GetString("WH020_001", resourceCulture);
            }
        }
        
        internal static string WH030_001 {
            get {
                return ResourceManager.GetString("WH030_001", resourceCulture);
            }
        }
        
        internal static string WH030_002 {
            get {
                return ResourceManager.GetString("WH030_002", resourceCulture);
            }
        }
        
        internal static string WH030_003 {
            get {
                return ResourceManager.GetString("WH030_003", resourceCulture);
            }
        }
        
        internal static string WH030_004 {
            get {
                return ResourceManager.GetString("WH030_004", resourceCulture);
            }
        }
        
        internal static string WN010_001 {
            get {
                return ResourceManager.GetString("WN010_001", resourceCulture);
            }
        }
        
        internal static string WN010_002 {
            get {
                return ResourceManager.GetString("WN010_002", resourceCulture);
            }
        }
        
        internal static string WN010_003 {
            get {
                return ResourceManager.GetString("WN010_003", resourceCulture);
            }
        }
        
        internal static string WN010_004 {
            get {
                return ResourceManager.GetString("WN010_004", resourceCulture);
            }
        }
        
        internal static string WN010_005 {
            get {
                return ResourceManager.GetString("WN010_005", resourceCulture);
            }
        }
        
        internal static string WN010_006 {
            get {
                return ResourceManager.GetString("WN010_006", resourceCulture);
            }
        }
        
        internal static string WN010_007 {
            get {
                return ResourceManager.GetString("WN010_007", resourceCulture);
            }
        }
        
        internal static string WX020_001 {
            get {
                return ResourceManager.GetString("WX020_001", resourceCulture);
            }
        }
        
        internal static string WX020_002 {
            get {
                return ResourceManager.GetString("WX020_002", resourceCulture);
            }
        }
        
        internal static string WX020_003 {
            get {
                return ResourceManager.GetString("WX020_003", resourceCulture);
            }
        }
        
        internal static string WX020_004 {
            get {
                return ResourceManager.GetString("WX020_004", resourceCulture);
            }
        }
        
        internal static string WX030_001 {
            get {
                return ResourceManager.GetString("WX030_001", resourceCulture);
            }
        }
        
        internal static string WX030_002 {
            get {
                return ResourceManager.GetString("WX030_002", resourceCulture);
            }
        }
        
        internal static string WX030_003 {
            get {
                return ResourceManager.GetString("WX030_003", resourceCulture);
            }
        }
        
        internal static string WX060_001 {
            get {
                return ResourceManager.GetString("WX060_001", resourceCulture);
            }
        }
        
        internal static string WX060_002 {
            get {
                return ResourceManager.GetString("WX060_002", resourceCulture);
            }
        }
        
        internal static string WX060_005 {
            get {
                return ResourceManager.GetString("WX060_005", resourceCulture);
            }
        }
        
        internal static string WX060_006 {
            get {
                return ResourceManager.GetString("WX060_006", resourceCulture);
            }
        }
    }
}
