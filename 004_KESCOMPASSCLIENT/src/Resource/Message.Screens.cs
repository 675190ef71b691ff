// Messages that the screens other than the estimate screens (those are in Message.E010.cs), the estimate's models and
// commands show and that no designer file of Message holds: the menus, project and building lists,
// behaviour settings, file imports and exports, outputs and analyses, master maintenance, material select,
// simulation, general search, Excel processing and the summary sheet.
// Message.resx holds the text of those that have one (the file imports' checks among them); the others
// read null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Message {

        /// <summary>
        /// Every property in this run has the same shape: its getter calls
        /// ResourceManager.GetString with a literal key and resourceCulture, and nothing is stored
        /// between calls. Each read is therefore a fresh lookup that reflects the resource set as
        /// it stands at that moment. The literal decides which entry is read, not the property
        /// name. Renaming the property alone leaves the lookup unchanged, while editing the literal
        /// points it at another entry.
        /// </summary>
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

        /// <summary>
        /// This key is a plain word rather than a coded one, but it is read the same way. A coded
        /// key and a plain key that share a prefix stay separate entries.
        /// </summary>
        internal static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }

        /// <summary>
        /// resourceCulture is read again on every call, not copied into the property. A change to
        /// it applies to this and every other property from their next read on, and all of them are
        /// then read under that same culture.
        /// </summary>
        internal static string E00001 {
            get {
                return ResourceManager.GetString("E00001", resourceCulture);
            }
        }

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

        internal static string EB010_011 {
            get {
                return ResourceManager.GetString("EB010_011", resourceCulture);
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

        /// <summary>
        /// Nothing here checks the result. If a caller passes a null result as the format string to
        /// string.Format, that call throws ArgumentNullException. A caller that formats one of
        /// these texts needs a text behind the key before that path can run.
        /// </summary>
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

        internal static string EC010_011 {
            get {
                return ResourceManager.GetString("EC010_011", resourceCulture);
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

        internal static string EC010_019 {
            get {
                return ResourceManager.GetString("EC010_019", resourceCulture);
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

        /// <summary>
        /// Keys that differ only in their last digits are separate entries. Adding text for one key
        /// does not fill any neighbour, and each must be added under its exact literal.
        /// </summary>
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

        internal static string EE010_017 {
            get {
                return ResourceManager.GetString("EE010_017", resourceCulture);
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

        /// <summary>
        /// Gaps in the numbering, such as between one key and the next in this block, have no
        /// effect. Each lookup stands alone and needs no other key to exist.
        /// </summary>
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

        internal static string EG030_001 {
            get {
                return ResourceManager.GetString("EG030_001", resourceCulture);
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

        internal static string EH060_002 {
            get {
                return ResourceManager.GetString("EH060_002", resourceCulture);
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

        internal static string EN020_001 {
            get {
                return ResourceManager.GetString("EN020_001", resourceCulture);
            }
        }

        /// <summary>
        /// This key follows a different naming pattern from the coded keys around it. It is still
        /// matched only by its literal, so the resource entry must carry exactly this string.
        /// </summary>
        internal static string ERR_MSG_028 {
            get {
                return ResourceManager.GetString("ERR_MSG_028", resourceCulture);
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

        internal static string EZ070_020 {
            get {
                return ResourceManager.GetString("EZ070_020", resourceCulture);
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

        internal static string EZ999_001 {
            get {
                return ResourceManager.GetString("EZ999_001", resourceCulture);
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

        internal static string EZ999_011 {
            get {
                return ResourceManager.GetString("EZ999_011", resourceCulture);
            }
        }

        internal static string EZ999_012 {
            get {
                return ResourceManager.GetString("EZ999_012", resourceCulture);
            }
        }

        internal static string EZ999_013 {
            get {
                return ResourceManager.GetString("EZ999_013", resourceCulture);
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

        internal static string EZ999_020 {
            get {
                return ResourceManager.GetString("EZ999_020", resourceCulture);
            }
        }

        internal static string EZ999_021 {
            get {
                return ResourceManager.GetString("EZ999_021", resourceCulture);
            }
        }

        internal static string IA001_001 {
            get {
                return ResourceManager.GetString("IA001_001", resourceCulture);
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

        internal static string ID090_001 {
            get {
                return ResourceManager.GetString("ID090_001", resourceCulture);
            }
        }

        internal static string IE000_014 {
            get {
                return ResourceManager.GetString("IE000_014", resourceCulture);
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

        internal static string IE010_050 {
            get {
                return ResourceManager.GetString("IE010_050", resourceCulture);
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

        internal static string IE010_075 {
            get {
                return ResourceManager.GetString("IE010_075", resourceCulture);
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

        /// <summary>
        /// The underscore inside this key is part of the literal. The entry must match it character
        /// for character, including the position of each underscore.
        /// </summary>
        internal static string IE_SE_037 {
            get {
                return ResourceManager.GetString("IE_SE_037", resourceCulture);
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

        internal static string IG010_001 {
            get {
                return ResourceManager.GetString("IG010_001", resourceCulture);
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

        internal static string IH001_012 {
            get {
                return ResourceManager.GetString("IH001_012", resourceCulture);
            }
        }

        /// <summary>
        /// This key has four digits after the underscore where its neighbours have three. The
        /// lookup uses it exactly as written, so the resource entry must carry this four-digit key
        /// and not the three-digit one above it.
        /// </summary>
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

        internal static string IN000_016 {
            get {
                return ResourceManager.GetString("IN000_016", resourceCulture);
            }
        }

        /// <summary>
        /// This key and IN000_016 above it are two independent entries. A text present under one
        /// does not make the other read non-null, and a change to one's text leaves the other
        /// unchanged.
        /// </summary>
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

        internal static string IX060_006 {
            get {
                return ResourceManager.GetString("IX060_006", resourceCulture);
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

        internal static string IZ999_003 {
            get {
                return ResourceManager.GetString("IZ999_003", resourceCulture);
            }
        }

        internal static string IZ999_004 {
            get {
                return ResourceManager.GetString("IZ999_004", resourceCulture);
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

        internal static string JE001_029 {
            get {
                return ResourceManager.GetString("JE001_029", resourceCulture);
            }
        }

        /// <summary>
        /// These three keys share a long prefix but are looked up separately. Each must have its
        /// own entry under its full literal.
        /// </summary>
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

        internal static string MM003E {
            get {
                return ResourceManager.GetString("MM003E", resourceCulture);
            }
        }

        internal static string MSGError {
            get {
                return ResourceManager.GetString("MSGError", resourceCulture);
            }
        }

        /// <summary>
        /// The MSG_CHK keys in this group are distinct literals. Adding one entry leaves the other
        /// three reading whatever their own keys hold.
        /// </summary>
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

        internal static string QD090_001 {
            get {
                return ResourceManager.GetString("QD090_001", resourceCulture);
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

        internal static string QE010_020 {
            get {
                return ResourceManager.GetString("QE010_020", resourceCulture);
            }
        }

        internal static string QE010_022 {
            get {
                return ResourceManager.GetString("QE010_022", resourceCulture);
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

        internal static string QH000_001 {
            get {
                return ResourceManager.GetString("QH000_001", resourceCulture);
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

        internal static string QZ999_001 {
            get {
                return ResourceManager.GetString("QZ999_001", resourceCulture);
            }
        }

        internal static string QZ999_002 {
            get {
                return ResourceManager.GetString("QZ999_002", resourceCulture);
            }
        }

        internal static string StringId {
            get {
                return ResourceManager.GetString("StringId", resourceCulture);
            }
        }

        internal static string WB010_001 {
            get {
                return ResourceManager.GetString("WB010_001", resourceCulture);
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

        /// <summary>
        /// A lowercase letter separates the parts of this key where its neighbours use an
        /// underscore. The lookup matches the literal as written, so an entry added with an
        /// underscore instead would not be found through this property.
        /// </summary>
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

        internal static string WD060_001 {
            get {
                return ResourceManager.GetString("WD060_001", resourceCulture);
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

        /// <summary>
        /// The order of properties in the class has no effect on any lookup. This entry and
        /// ID100_001 below it are placed among the WD100 keys, and they read their own keys just as
        /// they would anywhere else in the class.
        /// </summary>
        internal static string QD100_001 {
            get {
                return ResourceManager.GetString("QD100_001", resourceCulture);
            }
        }

        internal static string WD100_006 {
            get {
                return ResourceManager.GetString("WD100_006", resourceCulture);
            }
        }

        internal static string ID100_001 {
            get {
                return ResourceManager.GetString("ID100_001", resourceCulture);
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

        internal static string WG010_006 {
            get {
                return ResourceManager.GetString("WG010_006", resourceCulture);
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

        internal static string WG020_004 {
            get {
                return ResourceManager.GetString("WG020_004", resourceCulture);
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

        internal static string WH060_001 {
            get {
                return ResourceManager.GetString("WH060_001", resourceCulture);
            }
        }

        internal static string WH070_001 {
            get {
                return ResourceManager.GetString("WH070_001", resourceCulture);
            }
        }

        internal static string WH070_002 {
            get {
                return ResourceManager.GetString("WH070_002", resourceCulture);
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

        /// <summary>
        /// A single-letter prefix with five digits, like E00001 above, is one more literal key. It
        /// is read the same way and reads null until an entry with this exact key exists.
        /// </summary>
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

        /// <summary>
        /// Reading any of these properties, including this last one, changes no state. Reading them
        /// in any order or any number of times gives the same result for a given resource set and
        /// culture.
        /// </summary>
        internal static string ZZZ_WRN_801 {
            get {
                return ResourceManager.GetString("ZZZ_WRN_801", resourceCulture);
            }
        }
    }
}
