// Keys that the B and C screens read and that no first-commit designer piece of Message holds.
// Message.resx has no text for them (the first commit names none), so each reads null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Message {
        
        internal static string CI018_107 {
            get {
                return ResourceManager.GetString("CI018_107", resourceCulture);
            }
        }
        
        internal static string CI018_108 {
            get {
                return ResourceManager.GetString("CI018_108", resourceCulture);
            }
        }
        
        internal static string CI018_127 {
            get {
                return ResourceManager.GetString("CI018_127", resourceCulture);
            }
        }
        
        internal static string CI018_128 {
            get {
                return ResourceManager.GetString("CI018_128", resourceCulture);
            }
        }
        
        internal static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        internal static string EB010_002 {
            get {
                return ResourceManager.GetString("EB010_002", resourceCulture);
            }
        }
        
        internal static string EB010_009 {
            get {
                return ResourceManager.GetString("EB010_009", resourceCulture);
            }
        }
        
        internal static string EB010_010 {
            get {
                return ResourceManager.GetString("EB010_010", resourceCulture);
            }
        }
        
        internal static string EB010_012 {
            get {
                return ResourceManager.GetString("EB010_012", resourceCulture);
            }
        }
        
        internal static string EB010_013 {
            get {
                return ResourceManager.GetString("EB010_013", resourceCulture);
            }
        }
        
        internal static string EB010_014 {
            get {
                return ResourceManager.GetString("EB010_014", resourceCulture);
            }
        }
        
        internal static string EB010_015 {
            get {
                return ResourceManager.GetString("EB010_015", resourceCulture);
            }
        }
        
        internal static string EB010_016 {
            get {
                return ResourceManager.GetString("EB010_016", resourceCulture);
            }
        }
        
        internal static string EB010_017 {
            get {
                return ResourceManager.GetString("EB010_017", resourceCulture);
            }
        }
        
        internal static string EB010_019 {
            get {
                return ResourceManager.GetString("EB010_019", resourceCulture);
            }
        }
        
        internal static string EB010_021 {
            get {
                return ResourceManager.GetString("EB010_021", resourceCulture);
            }
        }
        
        internal static string EB010_024 {
            get {
                return ResourceManager.GetString("EB010_024", resourceCulture);
            }
        }
        
        internal static string EB010_025 {
            get {
                return ResourceManager.GetString("EB010_025", resourceCulture);
            }
        }
        
        internal static string EC000_001 {
            get {
                return ResourceManager.GetString("EC000_001", resourceCulture);
            }
        }
        
        internal static string EC000_002 {
            get {
                return ResourceManager.GetString("EC000_002", resourceCulture);
            }
        }
        
        internal static string EC010_001 {
            get {
                return ResourceManager.GetString("EC010_001", resourceCulture);
            }
        }
        
        internal static string EC010_002 {
            get {
                return ResourceManager.GetString("EC010_002", resourceCulture);
            }
        }
        
        internal static string EC010_003 {
            get {
                return ResourceManager.GetString("EC010_003", resourceCulture);
            }
        }
        
        internal static string EC010_004 {
            get {
                return ResourceManager.GetString("EC010_004", resourceCulture);
            }
        }
        
        internal static string EC010_005 {
            get {
                return ResourceManager.GetString("EC010_005", resourceCulture);
            }
        }
        
        internal static string EC010_007 {
            get {
                return ResourceManager.GetString("EC010_007", resourceCulture);
            }
        }
        
        internal static string EC010_009 {
            get {
                return ResourceManager.GetString("EC010_009", resourceCulture);
            }
        }
        
        internal static string EC010_010 {
            get {
                return ResourceManager.GetString("EC010_010", resourceCulture);
            }
        }
        
        internal static string EC010_012 {
            get {
                return ResourceManager.GetString("EC010_012", resourceCulture);
            }
        }
        
        internal static string EC010_014 {
            get {
                return ResourceManager.GetString("EC010_014", resourceCulture);
            }
        }
        
        internal static string EC010_015 {
            get {
                return ResourceManager.GetString("EC010_015", resourceCulture);
            }
        }
        
        internal static string EC010_016 {
            get {
                return ResourceManager.GetString("EC010_016", resourceCulture);
            }
        }
        
        internal static string EC010_017 {
            get {
                return ResourceManager.GetString("EC010_017", resourceCulture);
            }
        }
        
        internal static string EC010_018 {
            get {
                return ResourceManager.GetString("EC010_018", resourceCulture);
            }
        }
        
        internal static string EC020_001 {
            get {
                return ResourceManager.GetString("EC020_001", resourceCulture);
            }
        }
        
        internal static string EC020_003 {
            get {
                return ResourceManager.GetString("EC020_003", resourceCulture);
            }
        }
        
        internal static string EC020_004 {
            get {
                return ResourceManager.GetString("EC020_004", resourceCulture);
            }
        }
        
        internal static string EC030_004 {
            get {
                return ResourceManager.GetString("EC030_004", resourceCulture);
            }
        }
        
        internal static string EC030_005 {
            get {
                return ResourceManager.GetString("EC030_005", resourceCulture);
            }
        }
        
        internal static string EC031_001 {
            get {
                return ResourceManager.GetString("EC031_001", resourceCulture);
            }
        }
        
        internal static string EC031_002 {
            get {
                return ResourceManager.GetString("EC031_002", resourceCulture);
            }
        }
        
        internal static string EC031_003 {
            get {
                return ResourceManager.GetString("EC031_003", resourceCulture);
            }
        }
        
        internal static string EC042_001 {
            get {
                return ResourceManager.GetString("EC042_001", resourceCulture);
            }
        }
        
        internal static string EC042_002 {
            get {
                return ResourceManager.GetString("EC042_002", resourceCulture);
            }
        }
        
        internal static string EC043_002 {
            get {
                return ResourceManager.GetString("EC043_002", resourceCulture);
            }
        }
        
        internal static string EC043_003 {
            get {
                return ResourceManager.GetString("EC043_003", resourceCulture);
            }
        }
        
        internal static string EC050_001 {
            get {
                return ResourceManager.GetString("EC050_001", resourceCulture);
            }
        }
        
        internal static string EC050_002 {
            get {
                return ResourceManager.GetString("EC050_002", resourceCulture);
            }
        }
        
        internal static string EC061_001 {
            get {
                return ResourceManager.GetString("EC061_001", resourceCulture);
            }
        }
        
        internal static string EC062_001 {
            get {
                return ResourceManager.GetString("EC062_001", resourceCulture);
            }
        }
        
        internal static string EC062_002 {
            get {
                return ResourceManager.GetString("EC062_002", resourceCulture);
            }
        }
        
        internal static string EC062_003 {
            get {
                return ResourceManager.GetString("EC062_003", resourceCulture);
            }
        }
        
        internal static string EC062_004 {
            get {
                return ResourceManager.GetString("EC062_004", resourceCulture);
            }
        }
        
        internal static string EC062_005 {
            get {
                return ResourceManager.GetString("EC062_005", resourceCulture);
            }
        }
        
        internal static string EC100_001 {
            get {
                return ResourceManager.GetString("EC100_001", resourceCulture);
            }
        }
        
        internal static string EC100_002 {
            get {
                return ResourceManager.GetString("EC100_002", resourceCulture);
            }
        }
        
        internal static string EC100_003 {
            get {
                return ResourceManager.GetString("EC100_003", resourceCulture);
            }
        }
        
        internal static string EC100_004 {
            get {
                return ResourceManager.GetString("EC100_004", resourceCulture);
            }
        }
        
        internal static string EC100_005 {
            get {
                return ResourceManager.GetString("EC100_005", resourceCulture);
            }
        }
        
        internal static string EC120_001 {
            get {
                return ResourceManager.GetString("EC120_001", resourceCulture);
            }
        }
        
        internal static string EC120_002 {
            get {
                return ResourceManager.GetString("EC120_002", resourceCulture);
            }
        }
        
        internal static string EC140_001 {
            get {
                return ResourceManager.GetString("EC140_001", resourceCulture);
            }
        }
        
        internal static string EC140_002 {
            get {
                return ResourceManager.GetString("EC140_002", resourceCulture);
            }
        }
        
        internal static string EC140_003 {
            get {
                return ResourceManager.GetString("EC140_003", resourceCulture);
            }
        }
        
        internal static string EC140_004 {
            get {
                return ResourceManager.GetString("EC140_004", resourceCulture);
            }
        }
        
        internal static string EC140_005 {
            get {
                return ResourceManager.GetString("EC140_005", resourceCulture);
            }
        }
        
        internal static string EC140_006 {
            get {
                return ResourceManager.GetString("EC140_006", resourceCulture);
            }
        }
        
        internal static string EC140_007 {
            get {
                return ResourceManager.GetString("EC140_007", resourceCulture);
            }
        }
        
        internal static string EC140_008 {
            get {
                return ResourceManager.GetString("EC140_008", resourceCulture);
            }
        }
        
        internal static string EC140_009 {
            get {
                return ResourceManager.GetString("EC140_009", resourceCulture);
            }
        }
        
        internal static string EC140_010 {
            get {
                return ResourceManager.GetString("EC140_010", resourceCulture);
            }
        }
        
        internal static string EC140_011 {
            get {
                return ResourceManager.GetString("EC140_011", resourceCulture);
            }
        }
        
        internal static string EC170_001 {
            get {
                return ResourceManager.GetString("EC170_001", resourceCulture);
            }
        }
        
        internal static string EC170_002 {
            get {
                return ResourceManager.GetString("EC170_002", resourceCulture);
            }
        }
        
        internal static string EG030_001 {
            get {
                return ResourceManager.GetString("EG030_001", resourceCulture);
            }
        }
        
        internal static string EZ999_001 {
            get {
                return ResourceManager.GetString("EZ999_001", resourceCulture);
            }
        }
        
        internal static string EZ999_007 {
            get {
                return ResourceManager.GetString("EZ999_007", resourceCulture);
            }
        }
        
        internal static string EZ999_008 {
            get {
                return ResourceManager.GetString("EZ999_008", resourceCulture);
            }
        }
        
        internal static string EZ999_009 {
            get {
                return ResourceManager.GetString("EZ999_009", resourceCulture);
            }
        }
        
        internal static string EZ999_010 {
            get {
                return ResourceManager.GetString("EZ999_010", resourceCulture);
            }
        }
        
        internal static string EZ999_013 {
            get {
                return ResourceManager.GetString("EZ999_013", resourceCulture);
            }
        }
        
        internal static string EZ999_020 {
            get {
                return ResourceManager.GetString("EZ999_020", resourceCulture);
            }
        }
        
        internal static string IB010_003 {
            get {
                return ResourceManager.GetString("IB010_003", resourceCulture);
            }
        }
        
        internal static string IB010_004 {
            get {
                return ResourceManager.GetString("IB010_004", resourceCulture);
            }
        }
        
        internal static string IB010_005 {
            get {
                return ResourceManager.GetString("IB010_005", resourceCulture);
            }
        }
        
        internal static string IB010_006 {
            get {
                return ResourceManager.GetString("IB010_006", resourceCulture);
            }
        }
        
        internal static string IC010_001 {
            get {
                return ResourceManager.GetString("IC010_001", resourceCulture);
            }
        }
        
        internal static string IC010_002 {
            get {
                return ResourceManager.GetString("IC010_002", resourceCulture);
            }
        }
        
        internal static string IC010_003 {
            get {
                return ResourceManager.GetString("IC010_003", resourceCulture);
            }
        }
        
        internal static string IC010_005 {
            get {
                return ResourceManager.GetString("IC010_005", resourceCulture);
            }
        }
        
        internal static string IC010_008 {
            get {
                return ResourceManager.GetString("IC010_008", resourceCulture);
            }
        }
        
        internal static string IC010_009 {
            get {
                return ResourceManager.GetString("IC010_009", resourceCulture);
            }
        }
        
        internal static string IC010_010 {
            get {
                return ResourceManager.GetString("IC010_010", resourceCulture);
            }
        }
        
        internal static string IC010_011 {
            get {
                return ResourceManager.GetString("IC010_011", resourceCulture);
            }
        }
        
        internal static string IC010_012 {
            get {
                return ResourceManager.GetString("IC010_012", resourceCulture);
            }
        }
        
        internal static string IC010_013 {
            get {
                return ResourceManager.GetString("IC010_013", resourceCulture);
            }
        }
        
        internal static string IC010_014 {
            get {
                return ResourceManager.GetString("IC010_014", resourceCulture);
            }
        }
        
        internal static string IC010_015 {
            get {
                return ResourceManager.GetString("IC010_015", resourceCulture);
            }
        }
        
        internal static string IC010_016 {
            get {
                return ResourceManager.GetString("IC010_016", resourceCulture);
            }
        }
        
        internal static string IC010_017 {
            get {
                return ResourceManager.GetString("IC010_017", resourceCulture);
            }
        }
        
        internal static string IC020_006 {
            get {
                return ResourceManager.GetString("IC020_006", resourceCulture);
            }
        }
        
        internal static string IC020_007 {
            get {
                return ResourceManager.GetString("IC020_007", resourceCulture);
            }
        }
        
        internal static string IC030_007 {
            get {
                return ResourceManager.GetString("IC030_007", resourceCulture);
            }
        }
        
        internal static string IC030_008 {
            get {
                return ResourceManager.GetString("IC030_008", resourceCulture);
            }
        }
        
        internal static string IC030_009 {
            get {
                return ResourceManager.GetString("IC030_009", resourceCulture);
            }
        }
        
        internal static string IC030_010 {
            get {
                return ResourceManager.GetString("IC030_010", resourceCulture);
            }
        }
        
        internal static string IC031_001 {
            get {
                return ResourceManager.GetString("IC031_001", resourceCulture);
            }
        }
        
        internal static string IC043_001 {
            get {
                return ResourceManager.GetString("IC043_001", resourceCulture);
            }
        }
        
        internal static string IC043_002 {
            get {
                return ResourceManager.GetString("IC043_002", resourceCulture);
            }
        }
        
        internal static string IC062_001 {
            get {
                return ResourceManager.GetString("IC062_001", resourceCulture);
            }
        }
        
        internal static string IC100_001 {
            get {
                return ResourceManager.GetString("IC100_001", resourceCulture);
            }
        }
        
        internal static string IC100_002 {
            get {
                return ResourceManager.GetString("IC100_002", resourceCulture);
            }
        }
        
        internal static string IC100_003 {
            get {
                return ResourceManager.GetString("IC100_003", resourceCulture);
            }
        }
        
        internal static string IC100_004 {
            get {
                return ResourceManager.GetString("IC100_004", resourceCulture);
            }
        }
        
        internal static string IC120_001 {
            get {
                return ResourceManager.GetString("IC120_001", resourceCulture);
            }
        }
        
        internal static string IC140_001 {
            get {
                return ResourceManager.GetString("IC140_001", resourceCulture);
            }
        }
        
        internal static string IC140_002 {
            get {
                return ResourceManager.GetString("IC140_002", resourceCulture);
            }
        }
        
        internal static string ID000_001 {
            get {
                return ResourceManager.GetString("ID000_001", resourceCulture);
            }
        }
        
        internal static string IG010_001 {
            get {
                return ResourceManager.GetString("IG010_001", resourceCulture);
            }
        }
        
        internal static string IH001_012 {
            get {
                return ResourceManager.GetString("IH001_012", resourceCulture);
            }
        }
        
        internal static string IK0N0_001 {
            get {
                return ResourceManager.GetString("IK0N0_001", resourceCulture);
            }
        }
        
        internal static string IK0N0_002 {
            get {
                return ResourceManager.GetString("IK0N0_002", resourceCulture);
            }
        }
        
        internal static string IZ010_004 {
            get {
                return ResourceManager.GetString("IZ010_004", resourceCulture);
            }
        }
        
        internal static string IZ999_001 {
            get {
                return ResourceManager.GetString("IZ999_001", resourceCulture);
            }
        }
        
        internal static string IZ999_004 {
            get {
                return ResourceManager.GetString("IZ999_004", resourceCulture);
            }
        }
        
        internal static string QC000_001 {
            get {
                return ResourceManager.GetString("QC000_001", resourceCulture);
            }
        }
        
        internal static string QC000_002 {
            get {
                return ResourceManager.GetString("QC000_002", resourceCulture);
            }
        }
        
        internal static string QC010_001 {
            get {
                return ResourceManager.GetString("QC010_001", resourceCulture);
            }
        }
        
        internal static string QC010_002 {
            get {
                return ResourceManager.GetString("QC010_002", resourceCulture);
            }
        }
        
        internal static string QC010_003 {
            get {
                return ResourceManager.GetString("QC010_003", resourceCulture);
            }
        }
        
        internal static string QC030_001 {
            get {
                return ResourceManager.GetString("QC030_001", resourceCulture);
            }
        }
        
        internal static string QC030_002 {
            get {
                return ResourceManager.GetString("QC030_002", resourceCulture);
            }
        }
        
        internal static string QC050_001 {
            get {
                return ResourceManager.GetString("QC050_001", resourceCulture);
            }
        }
        
        internal static string QC050_002 {
            get {
                return ResourceManager.GetString("QC050_002", resourceCulture);
            }
        }
        
        internal static string QC050_003 {
            get {
                return ResourceManager.GetString("QC050_003", resourceCulture);
            }
        }
        
        internal static string QC062_001 {
            get {
                return ResourceManager.GetString("QC062_001", resourceCulture);
            }
        }
        
        internal static string QC062_002 {
            get {
                return ResourceManager.GetString("QC062_002", resourceCulture);
            }
        }
        
        internal static string QC062_003 {
            get {
                return ResourceManager.GetString("QC062_003", resourceCulture);
            }
        }
        
        internal static string QE010_022 {
            get {
                return ResourceManager.GetString("QE010_022", resourceCulture);
            }
        }
        
        internal static string QH000_001 {
            get {
                return ResourceManager.GetString("QH000_001", resourceCulture);
            }
        }
        
        internal static string QZ999_001 {
            get {
                return ResourceManager.GetString("QZ999_001", resourceCulture);
            }
        }
        
        internal static string WB010_001 {
            get {
                return ResourceManager.GetString("WB010_001", resourceCulture);
            }
        }
        
        internal static string WC001d001 {
            get {
                return ResourceManager.GetString("WC001d001", resourceCulture);
            }
        }
        
        internal static string WC010_001 {
            get {
                return ResourceManager.GetString("WC010_001", resourceCulture);
            }
        }
        
        internal static string WC010_002 {
            get {
                return ResourceManager.GetString("WC010_002", resourceCulture);
            }
        }
        
        internal static string WC010_003 {
            get {
                return ResourceManager.GetString("WC010_003", resourceCulture);
            }
        }
        
        internal static string WC010_004 {
            get {
                return ResourceManager.GetString("WC010_004", resourceCulture);
            }
        }
        
        internal static string WC020_001 {
            get {
                return ResourceManager.GetString("WC020_001", resourceCulture);
            }
        }
        
        internal static string WC020_002 {
            get {
                return ResourceManager.GetString("WC020_002", resourceCulture);
            }
        }
        
        internal static string WC020_003 {
            get {
                return ResourceManager.GetString("WC020_003", resourceCulture);
            }
        }
        
        internal static string WC030_001 {
            get {
                return ResourceManager.GetString("WC030_001", resourceCulture);
            }
        }
        
        internal static string WC030_002 {
            get {
                return ResourceManager.GetString("WC030_002", resourceCulture);
            }
        }
        
        internal static string WC030_003 {
            get {
                return ResourceManager.GetString("WC030_003", resourceCulture);
            }
        }
        
        internal static string WC030_004 {
            get {
                return ResourceManager.GetString("WC030_004", resourceCulture);
            }
        }
        
        internal static string WC030_005 {
            get {
                return ResourceManager.GetString("WC030_005", resourceCulture);
            }
        }
        
        internal static string WC030_006 {
            get {
                return ResourceManager.GetString("WC030_006", resourceCulture);
            }
        }
        
        internal static string WC030_008 {
            get {
                return ResourceManager.GetString("WC030_008", resourceCulture);
            }
        }
        
        internal static string WC031_000 {
            get {
                return ResourceManager.GetString("WC031_000", resourceCulture);
            }
        }
        
        internal static string WC031_002 {
            get {
                return ResourceManager.GetString("WC031_002", resourceCulture);
            }
        }
        
        internal static string WC031_003 {
            get {
                return ResourceManager.GetString("WC031_003", resourceCulture);
            }
        }
        
        internal static string WC032_001 {
            get {
                return ResourceManager.GetString("WC032_001", resourceCulture);
            }
        }
        
        internal static string WC032_002 {
            get {
                return ResourceManager.GetString("WC032_002", resourceCulture);
            }
        }
        
        internal static string WC032_003 {
            get {
                return ResourceManager.GetString("WC032_003", resourceCulture);
            }
        }
        
        internal static string WC040_001 {
            get {
                return ResourceManager.GetString("WC040_001", resourceCulture);
            }
        }
        
        internal static string WC040_002 {
            get {
                return ResourceManager.GetString("WC040_002", resourceCulture);
            }
        }
        
        internal static string WC040_003 {
            get {
                return ResourceManager.GetString("WC040_003", resourceCulture);
            }
        }
        
        internal static string WC040_004 {
            get {
                return ResourceManager.GetString("WC040_004", resourceCulture);
            }
        }
        
        internal static string WC040_005 {
            get {
                return ResourceManager.GetString("WC040_005", resourceCulture);
            }
        }
        
        internal static string WC050_001 {
            get {
                return ResourceManager.GetString("WC050_001", resourceCulture);
            }
        }
        
        internal static string WC050_002 {
            get {
                return ResourceManager.GetString("WC050_002", resourceCulture);
            }
        }
        
        internal static string WC062_001 {
            get {
                return ResourceManager.GetString("WC062_001", resourceCulture);
            }
        }
        
        internal static string WC062_003 {
            get {
                return ResourceManager.GetString("WC062_003", resourceCulture);
            }
        }
        
        internal static string WC062_004 {
            get {
                return ResourceManager.GetString("WC062_004", resourceCulture);
            }
        }
        
        internal static string WC062_005 {
            get {
                return ResourceManager.GetString("WC062_005", resourceCulture);
            }
        }
        
        internal static string WC100_001 {
            get {
                return ResourceManager.GetString("WC100_001", resourceCulture);
            }
        }
        
        internal static string WC131_001 {
            get {
                return ResourceManager.GetString("WC131_001", resourceCulture);
            }
        }
        
        internal static string WC140_001 {
            get {
                return ResourceManager.GetString("WC140_001", resourceCulture);
            }
        }
        
    }
}
