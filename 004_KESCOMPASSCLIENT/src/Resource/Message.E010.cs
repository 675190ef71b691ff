// Messages that the estimate screens (E010) show and that no other piece of Message holds.
// Message.resx holds the text of those that have one; the others read null until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Message {
        
        /// <summary>
        /// Returns the text stored under the key "BackgroundProccessing", read through the
        /// ResourceManager shared by every part of Message; the literal must match the resx entry
        /// character for character, because the lookup uses this string and not the property name.
        /// </summary>
        internal static string BackgroundProccessing {
            get {
                // The first read of any Message property creates that ResourceManager for base
                // name K_ESCOMPASS_CLIENT.Resource.Message over the assembly holding Message; this
                // read and all later ones reuse the same instance.
                return ResourceManager.GetString("BackgroundProccessing", resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming this property leaves the lookup untouched, since the key is a separate literal;
        /// editing the literal instead points the property at another resx entry, or at none.
        /// </summary>
        internal static string IDS_ItsumoekiAllHide {
            get {
                // resourceCulture starts out null, and with a null culture GetString uses the
                // current UI culture of the calling thread, so two threads with different UI
                // cultures can get different text from this same property.
                return ResourceManager.GetString("IDS_ItsumoekiAllHide", resourceCulture);
            }
        }
        
        /// <summary>
        /// Assigning Message.Culture writes the static resourceCulture that every part of this
        /// partial class reads, so from the next read on it changes what this property and all its
        /// neighbours return.
        /// </summary>
        internal static string SystemMessage_CHECK_ERROR {
            get {
                // Worked case: with Culture null on a thread whose UI culture is en-US, the lookup
                // tries en-US resources, then en, then the neutral resources in the main assembly,
                // and returns the first match it finds.
                return ResourceManager.GetString("SystemMessage_CHECK_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ResourceManager is created without setting IgnoreCase, so keys compare
        /// case-sensitively: SystemMessage_ERROR and SYSTEMMESSAGE_ERROR would be two different
        /// entries.
        /// </summary>
        internal static string SystemMessage_ERROR {
            get {
                // Nothing is cached in this class; each read performs a fresh lookup, so code that
                // shows the same text many times, such as inside a loop, can keep the result in a
                // local.
                return ResourceManager.GetString("SystemMessage_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property in this file it takes no arguments and does no formatting; any
        /// placeholders in the stored text are left for the caller to fill.
        /// </summary>
        internal static string E010_INFO_COPYERR {
            get {
                return ResourceManager.GetString("E010_INFO_COPYERR", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored string as is, without trimming, checking or substituting anything; an
        /// entry saved with leading or trailing blanks keeps them.
        /// </summary>
        internal static string MessageResult_SYORI_SEIKO {
            get {
                return ResourceManager.GetString("MessageResult_SYORI_SEIKO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EE010 properties in this file skip some suffixes, such as 002 and 006; a skipped key
        /// has no property here, so reading it needs a new property or a direct
        /// ResourceManager.GetString call.
        /// </summary>
        internal static string EE010_001 {
            get {
                // If no neutral resources with this base name can be found for the assembly,
                // GetString throws MissingManifestResourceException instead of returning a value.
                return ResourceManager.GetString("EE010_001", resourceCulture);
            }
        }
        
        internal static string EE010_003 {
            get {
                // If the resx entry under this key holds an object that is not a string, GetString
                // throws InvalidOperationException rather than converting it.
                return ResourceManager.GetString("EE010_003", resourceCulture);
            }
        }
        
        /// <summary>
        /// A null result reaches the caller unchanged: calling a member on it such as Length throws
        /// NullReferenceException, while string concatenation treats it as empty.
        /// </summary>
        internal static string EE010_004 {
            get {
                return ResourceManager.GetString("EE010_004", resourceCulture);
            }
        }
        
        /// <summary>
        /// A property named EE010_005 in any other part of Message would not compile next to this
        /// one, because all parts form one class and each member name may be declared once.
        /// </summary>
        internal static string EE010_005 {
            get {
                return ResourceManager.GetString("EE010_005", resourceCulture);
            }
        }
        
        /// <summary>
        /// Being static and internal, the property is read as Message.EE010_007 by any code in this
        /// assembly without creating a Message, and is not visible outside the assembly.
        /// </summary>
        internal static string EE010_007 {
            get {
                return ResourceManager.GetString("EE010_007", resourceCulture);
            }
        }
        
        internal static string EE010_008 {
            get {
                return ResourceManager.GetString("EE010_008", resourceCulture);
            }
        }
        
        /// <summary>
        /// Consecutive suffixes such as 008, 009 and 010 are independent entries; nothing here ties
        /// one key to the next or derives text from a neighbour.
        /// </summary>
        internal static string EE010_009 {
            get {
                return ResourceManager.GetString("EE010_009", resourceCulture);
            }
        }
        
        internal static string EE010_010 {
            get {
                return ResourceManager.GetString("EE010_010", resourceCulture);
            }
        }
        
        internal static string EE010_011 {
            get {
                return ResourceManager.GetString("EE010_011", resourceCulture);
            }
        }
        
        internal static string EE010_012 {
            get {
                return ResourceManager.GetString("EE010_012", resourceCulture);
            }
        }
        
        internal static string EE010_014 {
            get {
                return ResourceManager.GetString("EE010_014", resourceCulture);
            }
        }
        
        internal static string EE010_015 {
            get {
                return ResourceManager.GetString("EE010_015", resourceCulture);
            }
        }
        
        internal static string EE010_016 {
            get {
                return ResourceManager.GetString("EE010_016", resourceCulture);
            }
        }
        
        /// <summary>
        /// EE060_005 carries a prefix other than its neighbours' but is read from the same
        /// ResourceManager, base name and culture as the rest of this file.
        /// </summary>
        internal static string EE060_005 {
            get {
                return ResourceManager.GetString("EE060_005", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the entry keyed exactly ERROR; it is a separate entry from SystemMessage_ERROR and
        /// ErrorMessages, and changing one leaves the others as they are.
        /// </summary>
        internal static string ERROR {
            get {
                return ResourceManager.GetString("ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        /// EW010_023 and EW010_024 are read the same way as all others here; only the key literal
        /// differs, so a mistyped literal goes unnoticed until the lookup finds no entry at run
        /// time.
        /// </summary>
        internal static string EW010_023 {
            get {
                return ResourceManager.GetString("EW010_023", resourceCulture);
            }
        }
        
        internal static string EW010_024 {
            get {
                return ResourceManager.GetString("EW010_024", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns one string, the value under key ErrorMessages, not a collection; any splitting
        /// of it into parts would be up to the caller.
        /// </summary>
        internal static string ErrorMessages {
            get {
                return ResourceManager.GetString("ErrorMessages", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID080_001 sits among the E010 entries but, like them, resolves only by its own key; its
        /// place in the file has no effect on the lookup.
        /// </summary>
        internal static string ID080_001 {
            get {
                return ResourceManager.GetString("ID080_001", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the IE010 properties follow one pattern; each getter is a single GetString
        /// call with the property's own name as the key literal.
        /// </summary>
        internal static string IE010_001 {
            get {
                return ResourceManager.GetString("IE010_001", resourceCulture);
            }
        }
        
        internal static string IE010_002 {
            get {
                return ResourceManager.GetString("IE010_002", resourceCulture);
            }
        }
        
        internal static string IE010_003 {
            get {
                return ResourceManager.GetString("IE010_003", resourceCulture);
            }
        }
        
        internal static string IE010_004 {
            get {
                return ResourceManager.GetString("IE010_004", resourceCulture);
            }
        }
        
        internal static string IE010_005 {
            get {
                return ResourceManager.GetString("IE010_005", resourceCulture);
            }
        }
        
        internal static string IE010_006 {
            get {
                return ResourceManager.GetString("IE010_006", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property on a thread whose UI culture has a satellite entry for the key
        /// gives that entry, while a thread with no matching satellite falls back to the neutral
        /// text; the code has no culture branch of its own.
        /// </summary>
        internal static string IE010_007 {
            get {
                return ResourceManager.GetString("IE010_007", resourceCulture);
            }
        }
        
        internal static string IE010_008 {
            get {
                return ResourceManager.GetString("IE010_008", resourceCulture);
            }
        }
        
        internal static string IE010_009 {
            get {
                return ResourceManager.GetString("IE010_009", resourceCulture);
            }
        }
        
        internal static string IE010_010 {
            get {
                return ResourceManager.GetString("IE010_010", resourceCulture);
            }
        }
        
        internal static string IE010_011 {
            get {
                return ResourceManager.GetString("IE010_011", resourceCulture);
            }
        }
        
        /// <summary>
        /// Changing the text shown for IE010_012 means editing the resx entry; this getter needs no
        /// change as long as the key stays the same.
        /// </summary>
        internal static string IE010_012 {
            get {
                return ResourceManager.GetString("IE010_012", resourceCulture);
            }
        }
        
        internal static string IE010_013 {
            get {
                return ResourceManager.GetString("IE010_013", resourceCulture);
            }
        }
        
        internal static string IE010_014 {
            get {
                return ResourceManager.GetString("IE010_014", resourceCulture);
            }
        }
        
        internal static string IE010_015 {
            get {
                return ResourceManager.GetString("IE010_015", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name stands for the key only while the two stay equal; the compiler does
        /// not check that the name and the literal match.
        /// </summary>
        internal static string IE010_017 {
            get {
                return ResourceManager.GetString("IE010_017", resourceCulture);
            }
        }
        
        internal static string IE010_018 {
            get {
                return ResourceManager.GetString("IE010_018", resourceCulture);
            }
        }
        
        internal static string IE010_020 {
            get {
                return ResourceManager.GetString("IE010_020", resourceCulture);
            }
        }
        
        internal static string IE010_021 {
            get {
                return ResourceManager.GetString("IE010_021", resourceCulture);
            }
        }
        
        internal static string IE010_022 {
            get {
                return ResourceManager.GetString("IE010_022", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture set to a culture whose satellite lacks this key, the lookup falls back
        /// through the parent cultures to the neutral resources rather than returning null at once.
        /// </summary>
        internal static string IE010_023 {
            get {
                return ResourceManager.GetString("IE010_023", resourceCulture);
            }
        }
        
        internal static string IE010_024 {
            get {
                return ResourceManager.GetString("IE010_024", resourceCulture);
            }
        }
        
        internal static string IE010_025 {
            get {
                return ResourceManager.GetString("IE010_025", resourceCulture);
            }
        }
        
        internal static string IE010_027 {
            get {
                return ResourceManager.GetString("IE010_027", resourceCulture);
            }
        }
        
        internal static string IE010_028 {
            get {
                return ResourceManager.GetString("IE010_028", resourceCulture);
            }
        }
        
        internal static string IE010_029 {
            get {
                return ResourceManager.GetString("IE010_029", resourceCulture);
            }
        }
        
        /// <summary>
        /// There is no setter; the text cannot be changed through this class, and only the Culture
        /// setting or the resource files decide what it returns.
        /// </summary>
        internal static string IE010_030 {
            get {
                return ResourceManager.GetString("IE010_030", resourceCulture);
            }
        }
        
        internal static string IE010_031 {
            get {
                return ResourceManager.GetString("IE010_031", resourceCulture);
            }
        }
        
        internal static string IE010_032 {
            get {
                return ResourceManager.GetString("IE010_032", resourceCulture);
            }
        }
        
        internal static string IE010_033 {
            get {
                return ResourceManager.GetString("IE010_033", resourceCulture);
            }
        }
        
        internal static string IE010_035 {
            get {
                return ResourceManager.GetString("IE010_035", resourceCulture);
            }
        }
        
        internal static string IE010_036 {
            get {
                return ResourceManager.GetString("IE010_036", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix jumps from 036 to 039; property names mirror keys one to one, so the jump
        /// holds for both.
        /// </summary>
        internal static string IE010_039 {
            get {
                return ResourceManager.GetString("IE010_039", resourceCulture);
            }
        }
        
        internal static string IE010_040 {
            get {
                return ResourceManager.GetString("IE010_040", resourceCulture);
            }
        }
        
        internal static string IE010_041 {
            get {
                return ResourceManager.GetString("IE010_041", resourceCulture);
            }
        }
        
        internal static string IE010_042 {
            get {
                return ResourceManager.GetString("IE010_042", resourceCulture);
            }
        }
        
        /// <summary>
        /// Successive reads may differ only if Culture or the thread's UI culture changed in
        /// between; with both unchanged the same key resolves to the same text.
        /// </summary>
        internal static string IE010_043 {
            get {
                return ResourceManager.GetString("IE010_043", resourceCulture);
            }
        }
        
        internal static string IE010_044 {
            get {
                return ResourceManager.GetString("IE010_044", resourceCulture);
            }
        }
        
        internal static string IE010_045 {
            get {
                return ResourceManager.GetString("IE010_045", resourceCulture);
            }
        }
        
        internal static string IE010_046 {
            get {
                return ResourceManager.GetString("IE010_046", resourceCulture);
            }
        }
        
        internal static string IE010_047 {
            get {
                return ResourceManager.GetString("IE010_047", resourceCulture);
            }
        }
        
        /// <summary>
        /// IE010_049 reads through the same lazily built ResourceManager as the Designer part's
        /// EA001_001, so whichever property is read first pays for creating it.
        /// </summary>
        internal static string IE010_049 {
            get {
                return ResourceManager.GetString("IE010_049", resourceCulture);
            }
        }
        
        internal static string IE010_051 {
            get {
                return ResourceManager.GetString("IE010_051", resourceCulture);
            }
        }
        
        internal static string IE010_052 {
            get {
                return ResourceManager.GetString("IE010_052", resourceCulture);
            }
        }
        
        internal static string IE010_054 {
            get {
                return ResourceManager.GetString("IE010_054", resourceCulture);
            }
        }
        
        internal static string IE010_055 {
            get {
                return ResourceManager.GetString("IE010_055", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each call goes through the ResourceManager property, not the resourceMan field directly,
        /// which is what makes the lazy creation happen on the first read in the program.
        /// </summary>
        internal static string IE010_056 {
            get {
                return ResourceManager.GetString("IE010_056", resourceCulture);
            }
        }
        
        internal static string IE010_057 {
            get {
                return ResourceManager.GetString("IE010_057", resourceCulture);
            }
        }
        
        internal static string IE010_058 {
            get {
                return ResourceManager.GetString("IE010_058", resourceCulture);
            }
        }
        
        internal static string IE010_059 {
            get {
                return ResourceManager.GetString("IE010_059", resourceCulture);
            }
        }
        
        internal static string IE010_060 {
            get {
                return ResourceManager.GetString("IE010_060", resourceCulture);
            }
        }
        
        internal static string IE010_061 {
            get {
                return ResourceManager.GetString("IE010_061", resourceCulture);
            }
        }
        
        internal static string IE010_062 {
            get {
                return ResourceManager.GetString("IE010_062", resourceCulture);
            }
        }
        
        internal static string IE010_063 {
            get {
                return ResourceManager.GetString("IE010_063", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the resx entry for this key is removed, the property still compiles; only the
        /// run-time lookup result changes.
        /// </summary>
        internal static string IE010_064 {
            get {
                return ResourceManager.GetString("IE010_064", resourceCulture);
            }
        }
        
        internal static string IE010_065 {
            get {
                return ResourceManager.GetString("IE010_065", resourceCulture);
            }
        }
        
        internal static string IE010_066 {
            get {
                return ResourceManager.GetString("IE010_066", resourceCulture);
            }
        }
        
        internal static string IE010_067 {
            get {
                return ResourceManager.GetString("IE010_067", resourceCulture);
            }
        }
        
        internal static string IE010_068 {
            get {
                return ResourceManager.GetString("IE010_068", resourceCulture);
            }
        }
        
        internal static string IE010_070 {
            get {
                return ResourceManager.GetString("IE010_070", resourceCulture);
            }
        }
        
        internal static string IE010_071 {
            get {
                return ResourceManager.GetString("IE010_071", resourceCulture);
            }
        }
        
        internal static string IE010_072 {
            get {
                return ResourceManager.GetString("IE010_072", resourceCulture);
            }
        }
        
        internal static string IE010_073 {
            get {
                return ResourceManager.GetString("IE010_073", resourceCulture);
            }
        }
        
        internal static string IE010_074 {
            get {
                return ResourceManager.GetString("IE010_074", resourceCulture);
            }
        }
        
        internal static string IE010_076 {
            get {
                return ResourceManager.GetString("IE010_076", resourceCulture);
            }
        }
        
        internal static string IE010_079 {
            get {
                return ResourceManager.GetString("IE010_079", resourceCulture);
            }
        }
        
        /// <summary>
        /// MEISAI_READ_FIN sits between IE010_079 and IE010_078; property order has no effect,
        /// since each getter looks up only its own key.
        /// </summary>
        internal static string MEISAI_READ_FIN {
            get {
                return ResourceManager.GetString("MEISAI_READ_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        /// IE010_078 following IE010_079 is harmless for the same reason: lookups are by key, not
        /// by position in the class or in the resx.
        /// </summary>
        internal static string IE010_078 {
            get {
                return ResourceManager.GetString("IE010_078", resourceCulture);
            }
        }
        
        /// <summary>
        /// IW010_022 and EW010_023 differ in more than one letter of the prefix; the
        /// ResourceManager treats every key as an opaque string, so no prefix or suffix is parsed.
        /// </summary>
        internal static string IW010_022 {
            get {
                return ResourceManager.GetString("IW010_022", resourceCulture);
            }
        }
        
        /// <summary>
        /// The QE010 properties begin here and are read exactly like the IE010 ones; the leading
        /// letter of a key has no meaning to this code.
        /// </summary>
        internal static string QE010_001 {
            get {
                return ResourceManager.GetString("QE010_001", resourceCulture);
            }
        }
        
        internal static string QE010_002 {
            get {
                return ResourceManager.GetString("QE010_002", resourceCulture);
            }
        }
        
        internal static string QE010_003 {
            get {
                return ResourceManager.GetString("QE010_003", resourceCulture);
            }
        }
        
        internal static string QE010_004 {
            get {
                return ResourceManager.GetString("QE010_004", resourceCulture);
            }
        }
        
        internal static string QE010_006 {
            get {
                return ResourceManager.GetString("QE010_006", resourceCulture);
            }
        }
        
        internal static string QE010_007 {
            get {
                return ResourceManager.GetString("QE010_007", resourceCulture);
            }
        }
        
        internal static string QE010_009 {
            get {
                return ResourceManager.GetString("QE010_009", resourceCulture);
            }
        }
        
        internal static string QE010_011 {
            get {
                return ResourceManager.GetString("QE010_011", resourceCulture);
            }
        }
        
        internal static string QE010_012 {
            get {
                return ResourceManager.GetString("QE010_012", resourceCulture);
            }
        }
        
        internal static string QE010_015 {
            get {
                return ResourceManager.GetString("QE010_015", resourceCulture);
            }
        }
        
        internal static string QE010_016 {
            get {
                return ResourceManager.GetString("QE010_016", resourceCulture);
            }
        }
        
        internal static string QE010_018 {
            get {
                return ResourceManager.GetString("QE010_018", resourceCulture);
            }
        }
        
        internal static string QE010_019 {
            get {
                return ResourceManager.GetString("QE010_019", resourceCulture);
            }
        }
        
        internal static string QE010_025 {
            get {
                return ResourceManager.GetString("QE010_025", resourceCulture);
            }
        }
        
        internal static string QE010_026 {
            get {
                return ResourceManager.GetString("QE010_026", resourceCulture);
            }
        }
        
        internal static string QE010_027 {
            get {
                return ResourceManager.GetString("QE010_027", resourceCulture);
            }
        }
        
        internal static string QE010_028 {
            get {
                return ResourceManager.GetString("QE010_028", resourceCulture);
            }
        }
        
        /// <summary>
        /// QZ999_003 ends in the same Z999 pattern as WZ999_002 and WZ999_003 below and WZ999_004
        /// in the Designer part; all four resolve through one ResourceManager and one culture
        /// setting.
        /// </summary>
        internal static string QZ999_003 {
            get {
                return ResourceManager.GetString("QZ999_003", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WE010 properties start here; like the rest, each returns the lookup result directly,
        /// so no default text stands in when a key is absent.
        /// </summary>
        internal static string WE010_001 {
            get {
                return ResourceManager.GetString("WE010_001", resourceCulture);
            }
        }
        
        internal static string WE010_002 {
            get {
                return ResourceManager.GetString("WE010_002", resourceCulture);
            }
        }
        
        internal static string WE010_003 {
            get {
                return ResourceManager.GetString("WE010_003", resourceCulture);
            }
        }
        
        internal static string WE010_005 {
            get {
                return ResourceManager.GetString("WE010_005", resourceCulture);
            }
        }
        
        internal static string WE010_006 {
            get {
                return ResourceManager.GetString("WE010_006", resourceCulture);
            }
        }
        
        internal static string WE010_011 {
            get {
                return ResourceManager.GetString("WE010_011", resourceCulture);
            }
        }
        
        internal static string WE010_012 {
            get {
                return ResourceManager.GetString("WE010_012", resourceCulture);
            }
        }
        
        internal static string WE010_013 {
            get {
                return ResourceManager.GetString("WE010_013", resourceCulture);
            }
        }
        
        internal static string WE010_014 {
            get {
                return ResourceManager.GetString("WE010_014", resourceCulture);
            }
        }
        
        internal static string WE010_015 {
            get {
                return ResourceManager.GetString("WE010_015", resourceCulture);
            }
        }
        
        internal static string WE010_016 {
            get {
                return ResourceManager.GetString("WE010_016", resourceCulture);
            }
        }
        
        internal static string WE010_017 {
            get {
                return ResourceManager.GetString("WE010_017", resourceCulture);
            }
        }
        
        internal static string WE010_018 {
            get {
                return ResourceManager.GetString("WE010_018", resourceCulture);
            }
        }
        
        internal static string WE010_023 {
            get {
                return ResourceManager.GetString("WE010_023", resourceCulture);
            }
        }
        
        internal static string WE010_024 {
            get {
                return ResourceManager.GetString("WE010_024", resourceCulture);
            }
        }
        
        internal static string WE010_025 {
            get {
                return ResourceManager.GetString("WE010_025", resourceCulture);
            }
        }
        
        /// <summary>
        /// QE010_029 is declared after the WE010 block rather than with the other QE010 properties;
        /// moving it changes nothing at run time.
        /// </summary>
        internal static string QE010_029 {
            get {
                return ResourceManager.GetString("QE010_029", resourceCulture);
            }
        }
        
        /// <summary>
        /// WZ999_002 here and WZ999_004 in Message.Designer.cs belong to the same class, so moving
        /// a property between the two files changes nothing for callers as long as it stays
        /// declared once.
        /// </summary>
        internal static string WZ999_002 {
            get {
                return ResourceManager.GetString("WZ999_002", resourceCulture);
            }
        }
        
        internal static string WZ999_003 {
            get {
                return ResourceManager.GetString("WZ999_003", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal W_E010_029 includes an underscore after the first letter, unlike
        /// WE010_025 above; the two name different entries and must each be written exactly.
        /// </summary>
        internal static string W_E010_029 {
            get {
                return ResourceManager.GetString("W_E010_029", resourceCulture);
            }
        }
        
        /// <summary>
        /// The mwE010 keys begin in lowercase; with case-sensitive lookup, "MWE010_008" would not
        /// find this entry.
        /// </summary>
        internal static string mwE010_008 {
            get {
                return ResourceManager.GetString("mwE010_008", resourceCulture);
            }
        }
        
        internal static string mwE010_009 {
            get {
                return ResourceManager.GetString("mwE010_009", resourceCulture);
            }
        }
        
        internal static string mwE010_013 {
            get {
                return ResourceManager.GetString("mwE010_013", resourceCulture);
            }
        }
        
        internal static string mwE010_014 {
            get {
                return ResourceManager.GetString("mwE010_014", resourceCulture);
            }
        }
        
        internal static string mwE010_015 {
            get {
                return ResourceManager.GetString("mwE010_015", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last property of this part follows the same single-call pattern as the first; adding
        /// another means copying a getter and changing both the property name and the key literal
        /// together.
        /// </summary>
        internal static string mwE010_016 {
            get {
                return ResourceManager.GetString("mwE010_016", resourceCulture);
            }
        }
    }
}
