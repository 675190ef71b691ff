// Keys that the E and F screens read and that no first-commit designer piece of Message holds.
// Message.resx has no text for them (the first commit names none), so each reads null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Message {
        
        internal static string EB010_011 {
            get {
                return ResourceManager.GetString("EB010_011", resourceCulture);
            }
        }
        
        internal static string EC010_011 {
            get {
                return ResourceManager.GetString("EC010_011", resourceCulture);
            }
        }
        
        internal static string EE010_002 {
            get {
                return ResourceManager.GetString("EE010_002", resourceCulture);
            }
        }
        
        internal static string EE010_006 {
            get {
                return ResourceManager.GetString("EE010_006", resourceCulture);
            }
        }
        
        internal static string EE010_013 {
            get {
                return ResourceManager.GetString("EE010_013", resourceCulture);
            }
        }
        
        internal static string EE013_001 {
            get {
                return ResourceManager.GetString("EE013_001", resourceCulture);
            }
        }
        
        internal static string EE014_001 {
            get {
                return ResourceManager.GetString("EE014_001", resourceCulture);
            }
        }
        
        internal static string EE015_001 {
            get {
                return ResourceManager.GetString("EE015_001", resourceCulture);
            }
        }
        
        internal static string EE015_002 {
            get {
                return ResourceManager.GetString("EE015_002", resourceCulture);
            }
        }
        
        internal static string EE015_003 {
            get {
                return ResourceManager.GetString("EE015_003", resourceCulture);
            }
        }
        
        internal static string EE015_004 {
            get {
                return ResourceManager.GetString("EE015_004", resourceCulture);
            }
        }
        
        internal static string EE015_006 {
            get {
                return ResourceManager.GetString("EE015_006", resourceCulture);
            }
        }
        
        internal static string EE015_007 {
            get {
                return ResourceManager.GetString("EE015_007", resourceCulture);
            }
        }
        
        internal static string EE015_008 {
            get {
                return ResourceManager.GetString("EE015_008", resourceCulture);
            }
        }
        
        internal static string EE015_009 {
            get {
                return ResourceManager.GetString("EE015_009", resourceCulture);
            }
        }
        
        internal static string EE030_001 {
            get {
                return ResourceManager.GetString("EE030_001", resourceCulture);
            }
        }
        
        internal static string EE030_002 {
            get {
                return ResourceManager.GetString("EE030_002", resourceCulture);
            }
        }
        
        internal static string EE050_001 {
            get {
                return ResourceManager.GetString("EE050_001", resourceCulture);
            }
        }
        
        internal static string EE050_002 {
            get {
                return ResourceManager.GetString("EE050_002", resourceCulture);
            }
        }
        
        internal static string EE050_003 {
            get {
                return ResourceManager.GetString("EE050_003", resourceCulture);
            }
        }
        
        internal static string EE050_004 {
            get {
                return ResourceManager.GetString("EE050_004", resourceCulture);
            }
        }
        
        internal static string EE080_001 {
            get {
                return ResourceManager.GetString("EE080_001", resourceCulture);
            }
        }
        
        internal static string EE100_001 {
            get {
                return ResourceManager.GetString("EE100_001", resourceCulture);
            }
        }
        
        internal static string EE100_002 {
            get {
                return ResourceManager.GetString("EE100_002", resourceCulture);
            }
        }
        
        internal static string EE140_001 {
            get {
                return ResourceManager.GetString("EE140_001", resourceCulture);
            }
        }
        
        internal static string EE140_002 {
            get {
                return ResourceManager.GetString("EE140_002", resourceCulture);
            }
        }
        
        internal static string EZ100_900 {
            get {
                return ResourceManager.GetString("EZ100_900", resourceCulture);
            }
        }
        
        internal static string EZ100_901 {
            get {
                return ResourceManager.GetString("EZ100_901", resourceCulture);
            }
        }
        
        internal static string EZ999_002 {
            get {
                return ResourceManager.GetString("EZ999_002", resourceCulture);
            }
        }
        
        internal static string EZ999_003 {
            get {
                return ResourceManager.GetString("EZ999_003", resourceCulture);
            }
        }
        
        internal static string EZ999_006 {
            get {
                return ResourceManager.GetString("EZ999_006", resourceCulture);
            }
        }
        
        internal static string EZ999_011 {
            get {
                return ResourceManager.GetString("EZ999_011", resourceCulture);
            }
        }
        
        internal static string EZ999_015 {
            get {
                return ResourceManager.GetString("EZ999_015", resourceCulture);
            }
        }
        
        internal static string EZ999_016 {
            get {
                return ResourceManager.GetString("EZ999_016", resourceCulture);
            }
        }
        
        internal static string EZ999_017 {
            get {
                return ResourceManager.GetString("EZ999_017", resourceCulture);
            }
        }
        
        internal static string EZ999_018 {
            get {
                return ResourceManager.GetString("EZ999_018", resourceCulture);
            }
        }
        
        internal static string IC010_006 {
            get {
                return ResourceManager.GetString("IC010_006", resourceCulture);
            }
        }
        
        internal static string IC010_007 {
            get {
                return ResourceManager.GetString("IC010_007", resourceCulture);
            }
        }
        
        internal static string IE010_016 {
            get {
                return ResourceManager.GetString("IE010_016", resourceCulture);
            }
        }
        
        internal static string IE010_034 {
            get {
                return ResourceManager.GetString("IE010_034", resourceCulture);
            }
        }
        
        internal static string IE010_037 {
            get {
                return ResourceManager.GetString("IE010_037", resourceCulture);
            }
        }
        
        internal static string IE010_038 {
            get {
                return ResourceManager.GetString("IE010_038", resourceCulture);
            }
        }
        
        internal static string IE010_053 {
            get {
                return ResourceManager.GetString("IE010_053", resourceCulture);
            }
        }
        
        internal static string IE010_069 {
            get {
                return ResourceManager.GetString("IE010_069", resourceCulture);
            }
        }
        
        internal static string IE012_001 {
            get {
                return ResourceManager.GetString("IE012_001", resourceCulture);
            }
        }
        
        internal static string IE012_002 {
            get {
                return ResourceManager.GetString("IE012_002", resourceCulture);
            }
        }
        
        internal static string IE012_003 {
            get {
                return ResourceManager.GetString("IE012_003", resourceCulture);
            }
        }
        
        internal static string IE012_004 {
            get {
                return ResourceManager.GetString("IE012_004", resourceCulture);
            }
        }
        
        internal static string IE014_001 {
            get {
                return ResourceManager.GetString("IE014_001", resourceCulture);
            }
        }
        
        internal static string IE014_002 {
            get {
                return ResourceManager.GetString("IE014_002", resourceCulture);
            }
        }
        
        internal static string IE015_001 {
            get {
                return ResourceManager.GetString("IE015_001", resourceCulture);
            }
        }
        
        internal static string IE015_003 {
            get {
                return ResourceManager.GetString("IE015_003", resourceCulture);
            }
        }
        
        internal static string IE015_004 {
            get {
                return ResourceManager.GetString("IE015_004", resourceCulture);
            }
        }
        
        internal static string IE015_005 {
            get {
                return ResourceManager.GetString("IE015_005", resourceCulture);
            }
        }
        
        internal static string IE015_006 {
            get {
                return ResourceManager.GetString("IE015_006", resourceCulture);
            }
        }
        
        internal static string IE015_007 {
            get {
                return ResourceManager.GetString("IE015_007", resourceCulture);
            }
        }
        
        internal static string IE015_008 {
            get {
                return ResourceManager.GetString("IE015_008", resourceCulture);
            }
        }
        
        internal static string IE080_001 {
            get {
                return ResourceManager.GetString("IE080_001", resourceCulture);
            }
        }
        
        internal static string IE085_001 {
            get {
                return ResourceManager.GetString("IE085_001", resourceCulture);
            }
        }
        
        internal static string IE100_001 {
            get {
                return ResourceManager.GetString("IE100_001", resourceCulture);
            }
        }
        
        internal static string IE140_001 {
            get {
                return ResourceManager.GetString("IE140_001", resourceCulture);
            }
        }
        
        internal static string IE140_002 {
            get {
                return ResourceManager.GetString("IE140_002", resourceCulture);
            }
        }
        
        internal static string IF010_001 {
            get {
                return ResourceManager.GetString("IF010_001", resourceCulture);
            }
        }
        
        internal static string IF010_002 {
            get {
                return ResourceManager.GetString("IF010_002", resourceCulture);
            }
        }
        
        internal static string IF010_003 {
            get {
                return ResourceManager.GetString("IF010_003", resourceCulture);
            }
        }
        
        internal static string IZ999_003 {
            get {
                return ResourceManager.GetString("IZ999_003", resourceCulture);
            }
        }
        
        internal static string JE001_029 {
            get {
                return ResourceManager.GetString("JE001_029", resourceCulture);
            }
        }
        
        internal static string MM003E {
            get {
                return ResourceManager.GetString("MM003E", resourceCulture);
            }
        }
        
        internal static string QE010_020 {
            get {
                return ResourceManager.GetString("QE010_020", resourceCulture);
            }
        }
        
        internal static string QE012_001 {
            get {
                return ResourceManager.GetString("QE012_001", resourceCulture);
            }
        }
        
        internal static string QE013_001 {
            get {
                return ResourceManager.GetString("QE013_001", resourceCulture);
            }
        }
        
        internal static string QE014_001 {
            get {
                return ResourceManager.GetString("QE014_001", resourceCulture);
            }
        }
        
        internal static string QE015_001 {
            get {
                return ResourceManager.GetString("QE015_001", resourceCulture);
            }
        }
        
        internal static string QE015_002 {
            get {
                return ResourceManager.GetString("QE015_002", resourceCulture);
            }
        }
        
        internal static string QE015_004 {
            get {
                return ResourceManager.GetString("QE015_004", resourceCulture);
            }
        }
        
        internal static string QE015_005 {
            get {
                return ResourceManager.GetString("QE015_005", resourceCulture);
            }
        }
        
        internal static string QE015_006 {
            get {
                return ResourceManager.GetString("QE015_006", resourceCulture);
            }
        }
        
        internal static string QE020_001 {
            get {
                return ResourceManager.GetString("QE020_001", resourceCulture);
            }
        }
        
        internal static string QE030_001 {
            get {
                return ResourceManager.GetString("QE030_001", resourceCulture);
            }
        }
        
        internal static string QE050_001 {
            get {
                return ResourceManager.GetString("QE050_001", resourceCulture);
            }
        }
        
        internal static string QE100_001 {
            get {
                return ResourceManager.GetString("QE100_001", resourceCulture);
            }
        }
        
        internal static string WE010_004 {
            get {
                return ResourceManager.GetString("WE010_004", resourceCulture);
            }
        }
        
        internal static string WE010_007 {
            get {
                return ResourceManager.GetString("WE010_007", resourceCulture);
            }
        }
        
        internal static string WE016_002 {
            get {
                return ResourceManager.GetString("WE016_002", resourceCulture);
            }
        }
        
        internal static string WE030_001 {
            get {
                return ResourceManager.GetString("WE030_001", resourceCulture);
            }
        }
        
        internal static string WE050_001 {
            get {
                return ResourceManager.GetString("WE050_001", resourceCulture);
            }
        }
        
        internal static string WE050_002 {
            get {
                return ResourceManager.GetString("WE050_002", resourceCulture);
            }
        }
        
        internal static string WE100_001 {
            get {
                return ResourceManager.GetString("WE100_001", resourceCulture);
            }
        }
        
        internal static string WE100_002 {
            get {
                return ResourceManager.GetString("WE100_002", resourceCulture);
            }
        }
        
        internal static string WE120_001 {
            get {
                return ResourceManager.GetString("WE120_001", resourceCulture);
            }
        }
        
        internal static string WE130_001 {
            get {
                return ResourceManager.GetString("WE130_001", resourceCulture);
            }
        }
        
        internal static string WF010_001 {
            get {
                return ResourceManager.GetString("WF010_001", resourceCulture);
            }
        }
        
        internal static string WG020_004 {
            get {
                return ResourceManager.GetString("WG020_004", resourceCulture);
            }
        }
        
        internal static string WH070_001 {
            get {
                return ResourceManager.GetString("WH070_001", resourceCulture);
            }
        }
    }
}
