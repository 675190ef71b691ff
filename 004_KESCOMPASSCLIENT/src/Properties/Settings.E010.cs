// Settings of the estimate screens (E010): the panel, its breakdown and per-contractor controls and its commands.
// Most of them have no known value, so those start empty (False, 0, an empty string or no list);
// the unit/remark link notice shows until the user turns it off. Values the files show or a sibling gives: breakdown
// and detail levels go 16 deep, as the C-NET and COMPASS files' 16 level fields; up to 5 buildings open at once (the
// example beside the check); the panel asks for up to 35000 lines, the most an estimate holds (MEISAI_MAX_COUNT);
// DAIDAIKEI_5/6 as DAIDAIKEI_0-4/7-9, the sub-estimate's overhead and statutory-welfare rows as KEIHI_COLOR, the NSM and
// mode-5 total rows as the SELVEDEX/DAIDAIKEI colours that fill the same places of the colour screen (Z050_010); the
// comment columns' default width as DEF_SPREAD_WIDTH's COMMENT; the area rate 3.3058 (m2 a tsubo, the tsubo price's
// example); the sub-estimate grid's default widths an empty list.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        /// <summary>
        /// User-scoped, so each Windows user keeps their own value in user.config once Save is
        /// called. The empty DefaultSettingValue yields an empty string, not null, while nothing is
        /// stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MIT_INPUT_SETTINGS_JSON {
            // The indexer finds the value by this key string, which must name a defined setting
            // exactly or the lookup throws; the cast then turns the stored object into a string.
            get {
                return ((string)(this["MIT_INPUT_SETTINGS_JSON"]));
            }
            // Assigning through the indexer first raises SettingChanging, which a handler can
            // cancel, then PropertyChanged; the new value stays in memory only until Save writes
            // it out.
            set {
                this["MIT_INPUT_SETTINGS_JSON"] = value;
            }
        }

        /// <summary>
        /// The text "False" is turned into a bool by the type's converter on the first read when
        /// nothing is stored; once a value is saved, that value is read instead.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ALIGN_KINGAKU {
            get {
                return ((bool)(this["ALIGN_KINGAKU"]));
            }
            set {
                this["ALIGN_KINGAKU"] = value;
            }
        }

        /// <summary>
        /// Read and saved under its own key, apart from ALIGN_KINGAKU, so assigning one leaves the
        /// other unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ALIGN_TANKA {
            get {
                return ((bool)(this["ALIGN_TANKA"]));
            }
            set {
                this["ALIGN_TANKA"] = value;
            }
        }

        /// <summary>
        /// An int that reads 0 until a value is saved; the getter unboxes it, so the stored object
        /// has to be an int.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BANGONASHI_COLOR {
            get {
                return ((int)(this["BANGONASHI_COLOR"]));
            }
            set {
                this["BANGONASHI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Same shape as BANGONASHI_COLOR: an int kept per user, 0 when never saved, with no range
        /// check in getter or setter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BESHIMEISAI_COLOR {
            get {
                return ((int)(this["BESHIMEISAI_COLOR"]));
            }
            set {
                this["BESHIMEISAI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Nothing in this class limits the mode number; any int that user.config holds, negative
        /// values included, is returned unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_INSERT_MODE {
            get {
                return ((int)(this["BUZAI_INSERT_MODE"]));
            }
            set {
                this["BUZAI_INSERT_MODE"] = value;
            }
        }

        /// <summary>
        /// Stored apart from BUZAI_INSERT_MODE; both start at 0 and change only when code assigns
        /// them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UPDATE_MODE {
            get {
                return ((int)(this["BUZAI_UPDATE_MODE"]));
            }
            set {
                this["BUZAI_UPDATE_MODE"] = value;
            }
        }

        /// <summary>
        /// First of five name strings whose keys differ only in the digit 1 to 5. Each starts as an
        /// empty string, so a caller that shows one gets blank text until something is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE1_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE1_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE1_NAME_2"] = value;
            }
        }

        /// <summary>
        /// Second of the five. Because the keys differ only by one digit, a wrong digit in the key
        /// string reads a different setting, and a key that names no setting throws.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE2_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE2_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE2_NAME_2"] = value;
            }
        }

        /// <summary>
        /// Third of the five name strings; while nothing is saved, it reads as the empty string
        /// from its default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE3_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE3_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE3_NAME_2"] = value;
            }
        }

        /// <summary>
        /// Fourth name string, stored, read and saved on its own like the other four.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE4_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE4_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE4_NAME_2"] = value;
            }
        }

        /// <summary>
        /// Fifth and last of the numbered name strings, with the same empty default as the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUZAI_UPDATE_MODE5_NAME_2 {
            get {
                return ((string)(this["BUZAI_UPDATE_MODE5_NAME_2"]));
            }
            set {
                this["BUZAI_UPDATE_MODE5_NAME_2"] = value;
            }
        }

        /// <summary>
        /// An int mode that starts at 0. It is separate from BUZAI_INSERT_MODE and
        /// BUZAI_UPDATE_MODE, and this class keeps no link between their values.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_UWAGAKI_MODE {
            get {
                return ((int)(this["BUZAI_UWAGAKI_MODE"]));
            }
            set {
                this["BUZAI_UWAGAKI_MODE"] = value;
            }
        }

        /// <summary>
        /// Typed decimal, so 3.3058 is held exactly in base ten, which a double could not do. The
        /// default text is parsed with the invariant culture, so the dot is read as the decimal
        /// point on every system locale.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3.3058")]
        public decimal CHANGE_AREA_RATE {
            // Unboxes to decimal. For example, 10 × 3.3058 gives exactly 33.058 in decimal
            // arithmetic, with no binary rounding.
            get {
                return ((decimal)(this["CHANGE_AREA_RATE"]));
            }
            set {
                this["CHANGE_AREA_RATE"] = value;
            }
        }

        /// <summary>
        /// There is no DefaultSettingValue, so this reads null on a first run until a list is
        /// assigned and saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList COMPASS_SPREAD_COLUMN {
            // Returns the stored ArrayList itself, not a copy, so changes made to it in place are
            // seen by every later read in the same run.
            get {
                return ((global::System.Collections.ArrayList)(this["COMPASS_SPREAD_COLUMN"]));
            }
            set {
                this["COMPASS_SPREAD_COLUMN"] = value;
            }
        }

        /// <summary>
        /// Also without a default, so null until set. ArrayList holds untyped objects, and nothing
        /// here ties its length to COMPASS_SPREAD_COLUMN.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList COMPASS_SPREAD_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["COMPASS_SPREAD_WIDTH"]));
            }
            set {
                this["COMPASS_SPREAD_WIDTH"] = value;
            }
        }

        /// <summary>
        /// A negative default is a normal value here: the setting is one signed 32-bit int, stored
        /// and restored as written.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_5_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_5_COLOR"]));
            }
            set {
                this["DAIDAIKEI_5_COLOR"] = value;
            }
        }

        /// <summary>
        /// Same default number as DAIDAIKEI_5_COLOR but its own key, so changing one leaves the
        /// other at its value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int DAIDAIKEI_6_COLOR {
            get {
                return ((int)(this["DAIDAIKEI_6_COLOR"]));
            }
            set {
                this["DAIDAIKEI_6_COLOR"] = value;
            }
        }

        /// <summary>
        /// Starts at 0 and keeps whatever int is saved; this class does no check on the number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DAIKAGOUSEI_COLOR {
            get {
                return ((int)(this["DAIKAGOUSEI_COLOR"]));
            }
            set {
                this["DAIKAGOUSEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Its name pairs it with DAIKAGOUSEI_COLOR, but it is read and written under a separate
        /// key with its own 0 default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DAIKAUCHIWAKE_COLOR {
            get {
                return ((int)(this["DAIKAUCHIWAKE_COLOR"]));
            }
            set {
                this["DAIKAUCHIWAKE_COLOR"] = value;
            }
        }

        /// <summary>
        /// The default is XML for an ArrayList with no items. The settings system deserializes it,
        /// so the first read gives an empty list rather than null, unlike COMPASS_SPREAD_COLUMN.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfAnyType xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.ArrayList DEF_SHITA_SPREAD_COLUMN {
            // Returns the same list instance on every read within a run, so adding to it changes
            // the value without going through the setter.
            get {
                return ((global::System.Collections.ArrayList)(this["DEF_SHITA_SPREAD_COLUMN"]));
            }
            set {
                this["DEF_SHITA_SPREAD_COLUMN"] = value;
            }
        }

        /// <summary>
        /// Same empty-list XML default as DEF_SHITA_SPREAD_COLUMN, so both start with zero entries.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfAnyType xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.ArrayList DEF_SHITA_SPREAD_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["DEF_SHITA_SPREAD_WIDTH"]));
            }
            set {
                this["DEF_SHITA_SPREAD_WIDTH"] = value;
            }
        }

        /// <summary>
        /// A boolean switch that stays off until True is saved; the property name is used word for
        /// word as the stored key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO {
            get {
                return ((bool)(this["ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO"]));
            }
            set {
                this["ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO"] = value;
            }
        }

        /// <summary>
        /// Off by default; each Windows user has a separate value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CLEAR_TANKA_COMMENT_TO_MEISAI {
            get {
                return ((bool)(this["ENV_CLEAR_TANKA_COMMENT_TO_MEISAI"]));
            }
            set {
                this["ENV_CLEAR_TANKA_COMMENT_TO_MEISAI"] = value;
            }
        }

        /// <summary>
        /// Starts False. DebuggerNonUserCode, which every accessor here carries, lets the debugger
        /// step over these accessors under Just My Code.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH {
            get {
                return ((bool)(this["ENV_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH"]));
            }
            set {
                this["ENV_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH"] = value;
            }
        }

        /// <summary>
        /// Starts False. The key is the text under which the value is saved, so renaming it stops
        /// any value saved under the old name from being read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI {
            get {
                return ((bool)(this["ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI"]));
            }
            set {
                this["ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI"] = value;
            }
        }

        /// <summary>
        /// A separate flag from the one above, though its key only adds a suffix; both start False
        /// and are saved independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO {
            get {
                return ((bool)(this["ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO"]));
            }
            set {
                this["ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO"] = value;
            }
        }

        /// <summary>
        /// Starts False and stays that way until code assigns True and Save is called.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_MOVE_TRUSH_BUKEN_DATA {
            get {
                return ((bool)(this["ENV_MOVE_TRUSH_BUKEN_DATA"]));
            }
            set {
                this["ENV_MOVE_TRUSH_BUKEN_DATA"] = value;
            }
        }

        /// <summary>
        /// Boolean, off by default. Reading it never writes anything back to the stored settings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_NOT_EDIT_TWO_REC {
            get {
                return ((bool)(this["ENV_NOT_EDIT_TWO_REC"]));
            }
            set {
                this["ENV_NOT_EDIT_TWO_REC"] = value;
            }
        }

        /// <summary>
        /// Off by default; the getter's cast expects a boxed bool from the settings store.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_OUTPUT_WARNING_MEISAI_TO_KEI {
            get {
                return ((bool)(this["ENV_OUTPUT_WARNING_MEISAI_TO_KEI"]));
            }
            set {
                this["ENV_OUTPUT_WARNING_MEISAI_TO_KEI"] = value;
            }
        }

        /// <summary>
        /// Off by default, like HASU_CHOSEI_DISPLAY further down; the two are distinct keys with no
        /// link between them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_RESET_HASU_CHOSEI {
            get {
                return ((bool)(this["ENV_RESET_HASU_CHOSEI"]));
            }
            set {
                this["ENV_RESET_HASU_CHOSEI"] = value;
            }
        }

        /// <summary>
        /// Off by default; a user's change lasts past the current run only once Save has been
        /// called.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_SHITAMITSUMORI_DEFAULT_SAGYO {
            get {
                return ((bool)(this["ENV_SHITAMITSUMORI_DEFAULT_SAGYO"]));
            }
            set {
                this["ENV_SHITAMITSUMORI_DEFAULT_SAGYO"] = value;
            }
        }

        /// <summary>
        /// Last of the ENV flags, all of which start False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_UCHIWAKE_TREE_BESHI_OYA {
            get {
                return ((bool)(this["ENV_UCHIWAKE_TREE_BESHI_OYA"]));
            }
            set {
                this["ENV_UCHIWAKE_TREE_BESHI_OYA"] = value;
            }
        }

        /// <summary>
        /// Int starting at 0. Its name pairs it with FUYOKOMOKU_NASHI_COLOR, but each is stored
        /// under its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FUYOKOMOKU_ARI_COLOR {
            get {
                return ((int)(this["FUYOKOMOKU_ARI_COLOR"]));
            }
            set {
                this["FUYOKOMOKU_ARI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Starts at 0 like its ARI counterpart, so the two read alike until one of them is
        /// changed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FUYOKOMOKU_NASHI_COLOR {
            get {
                return ((int)(this["FUYOKOMOKU_NASHI_COLOR"]));
            }
            set {
                this["FUYOKOMOKU_NASHI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Int kept per user; it reads 0 while nothing is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FUZOKUGOUSEI_COLOR {
            get {
                return ((int)(this["FUZOKUGOUSEI_COLOR"]));
            }
            set {
                this["FUZOKUGOUSEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Int with default 0; the setter stores any value without a range check.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FUZOKUUCHIWAKE_COLOR {
            get {
                return ((int)(this["FUZOKUUCHIWAKE_COLOR"]));
            }
            set {
                this["FUZOKUUCHIWAKE_COLOR"] = value;
            }
        }

        /// <summary>
        /// Starts at 0 and is returned unchanged on each read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GAIBUHENKO_COLOR {
            get {
                return ((int)(this["GAIBUHENKO_COLOR"]));
            }
            set {
                this["GAIBUHENKO_COLOR"] = value;
            }
        }

        /// <summary>
        /// Starts at 0 and is stored apart from DAIKAUCHIWAKE_COLOR and FUZOKUUCHIWAKE_COLOR, which
        /// share the UCHIWAKE part of the name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GOUSEIUCHIWAKE_COLOR {
            get {
                return ((int)(this["GOUSEIUCHIWAKE_COLOR"]));
            }
            set {
                this["GOUSEIUCHIWAKE_COLOR"] = value;
            }
        }

        /// <summary>
        /// Boolean that starts off and is kept per user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HASU_CHOSEI_DISPLAY {
            get {
                return ((bool)(this["HASU_CHOSEI_DISPLAY"]));
            }
            set {
                this["HASU_CHOSEI_DISPLAY"] = value;
            }
        }

        /// <summary>
        /// First of five item numbers named KOMOKU_1 to KOMOKU_5. Each is an int that starts at 0,
        /// so on a first run all five read the same.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_1 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_1"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_1"] = value;
            }
        }

        /// <summary>
        /// Second item number; its 0 default matches the first until either one is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_2 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_2"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_2"] = value;
            }
        }

        /// <summary>
        /// Third item number; it is read and saved under its own key, like the rest.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_3 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_3"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_3"] = value;
            }
        }

        /// <summary>
        /// Fourth item number, an int with no range check here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_4 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_4"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_4"] = value;
            }
        }

        /// <summary>
        /// Fifth and last item number; this class has no sixth.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_KOMOKU_5 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_KOMOKU_5"]));
            }
            set {
                this["ICHIRAN_MEISAI_KOMOKU_5"] = value;
            }
        }

        /// <summary>
        /// Starts False. This flag and the KOMOKU and ORDER ints are independent keys, so saving
        /// one does not reset the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ICHIRAN_MEISAI_NARABEKAE_ON {
            get {
                return ((bool)(this["ICHIRAN_MEISAI_NARABEKAE_ON"]));
            }
            set {
                this["ICHIRAN_MEISAI_NARABEKAE_ON"] = value;
            }
        }

        /// <summary>
        /// First of five ORDER ints, each starting at 0. Nothing here keeps them distinct from one
        /// another, so equal values can be stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_1 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_1"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_1"] = value;
            }
        }

        /// <summary>
        /// Second order value, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_2 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_2"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_2"] = value;
            }
        }

        /// <summary>
        /// Third order value, default 0, kept apart from the third KOMOKU item.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_3 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_3"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_3"] = value;
            }
        }

        /// <summary>
        /// Fourth order value; any int is accepted by the setter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_4 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_4"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_4"] = value;
            }
        }

        /// <summary>
        /// Fifth and last order value, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ICHIRAN_MEISAI_ORDER_5 {
            get {
                return ((int)(this["ICHIRAN_MEISAI_ORDER_5"]));
            }
            set {
                this["ICHIRAN_MEISAI_ORDER_5"] = value;
            }
        }

        /// <summary>
        /// Boolean that starts False.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KAIPAGE_LINE {
            get {
                return ((bool)(this["KAIPAGE_LINE"]));
            }
            set {
                this["KAIPAGE_LINE"] = value;
            }
        }

        /// <summary>
        /// Int starting at 0. Its name pairs it with KOMOKU_NASHI_COLOR, but the two are separate
        /// keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KOMOKU_ARI_COLOR {
            get {
                return ((int)(this["KOMOKU_ARI_COLOR"]));
            }
            set {
                this["KOMOKU_ARI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Starts at 0, the same as KOMOKU_ARI_COLOR, until one of them is changed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KOMOKU_NASHI_COLOR {
            get {
                return ((int)(this["KOMOKU_NASHI_COLOR"]));
            }
            set {
                this["KOMOKU_NASHI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Holds one int that starts at 0; each assignment replaces the earlier value, with no
        /// history kept.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HEADER_KBN_1 {
            get {
                return ((int)(this["LAST_HEADER_KBN_1"]));
            }
            set {
                this["LAST_HEADER_KBN_1"] = value;
            }
        }

        /// <summary>
        /// Second of the pair, stored apart from LAST_HEADER_KBN_1 with the same 0 default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HEADER_KBN_2 {
            get {
                return ((int)(this["LAST_HEADER_KBN_2"]));
            }
            set {
                this["LAST_HEADER_KBN_2"] = value;
            }
        }

        /// <summary>
        /// First of three LAST_HUSEN colour ints; each starts at 0 and keeps only its latest
        /// assigned value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HUSEN1_COLOR {
            get {
                return ((int)(this["LAST_HUSEN1_COLOR"]));
            }
            set {
                this["LAST_HUSEN1_COLOR"] = value;
            }
        }

        /// <summary>
        /// Second of the three, under its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HUSEN2_COLOR {
            get {
                return ((int)(this["LAST_HUSEN2_COLOR"]));
            }
            set {
                this["LAST_HUSEN2_COLOR"] = value;
            }
        }

        /// <summary>
        /// Third of the three LAST_HUSEN ints, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_HUSEN3_COLOR {
            get {
                return ((int)(this["LAST_HUSEN3_COLOR"]));
            }
            set {
                this["LAST_HUSEN3_COLOR"] = value;
            }
        }

        /// <summary>
        /// Default 5, parsed from text on the first read. Nothing in this class stops a saved 0 or
        /// negative value, which is then returned as is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int MAX_BUKEN_OPEN_COUNT {
            get {
                return ((int)(this["MAX_BUKEN_OPEN_COUNT"]));
            }
            set {
                this["MAX_BUKEN_OPEN_COUNT"] = value;
            }
        }

        /// <summary>
        /// Default 16. The int is not clamped here, so a larger or smaller saved value is returned
        /// unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int MAX_KAISO_MEISAI {
            get {
                return ((int)(this["MAX_KAISO_MEISAI"]));
            }
            set {
                this["MAX_KAISO_MEISAI"] = value;
            }
        }

        /// <summary>
        /// Same default of 16 as MAX_KAISO_MEISAI, but each is saved under its own key, so they can
        /// drift apart.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int MAX_KAISO_UCHIWAKE {
            get {
                return ((int)(this["MAX_KAISO_UCHIWAKE"]));
            }
            set {
                this["MAX_KAISO_UCHIWAKE"] = value;
            }
        }

        /// <summary>
        /// Boolean that starts False; its state persists per user once saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORI_HEADER_EXPAND {
            get {
                return ((bool)(this["MITSUMORI_HEADER_EXPAND"]));
            }
            set {
                this["MITSUMORI_HEADER_EXPAND"] = value;
            }
        }

        /// <summary>
        /// Starts False, with a key separate from MITSUMORI_HEADER_EXPAND.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORI_RIBBON_MINIMIZE {
            get {
                return ((bool)(this["MITSUMORI_RIBBON_MINIMIZE"]));
            }
            set {
                this["MITSUMORI_RIBBON_MINIMIZE"] = value;
            }
        }

        /// <summary>
        /// Default 35000, well within the range of int. A saved value replaces it without any check
        /// here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35000")]
        public int MITSUMORI_SPREAD_COUNT {
            get {
                return ((int)(this["MITSUMORI_SPREAD_COUNT"]));
            }
            set {
                this["MITSUMORI_SPREAD_COUNT"] = value;
            }
        }

        /// <summary>
        /// Typed double, so the text "35" becomes 35.0, and a fractional value such as 35.5 can
        /// also be stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public double MODE1_DEF_SIZE_COMMENT {
            get {
                return ((double)(this["MODE1_DEF_SIZE_COMMENT"]));
            }
            set {
                this["MODE1_DEF_SIZE_COMMENT"] = value;
            }
        }

        /// <summary>
        /// Same default of 35 as MODE1_DEF_SIZE_COMMENT, kept under a separate key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public double MODE2_DEF_SIZE_COMMENT {
            get {
                return ((double)(this["MODE2_DEF_SIZE_COMMENT"]));
            }
            set {
                this["MODE2_DEF_SIZE_COMMENT"] = value;
            }
        }

        /// <summary>
        /// Also 35 by default. The _2 key is stored apart from MODE2_DEF_SIZE_COMMENT, so the two
        /// can differ.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public double MODE2_DEF_SIZE_COMMENT_2 {
            get {
                return ((double)(this["MODE2_DEF_SIZE_COMMENT_2"]));
            }
            set {
                this["MODE2_DEF_SIZE_COMMENT_2"] = value;
            }
        }

        /// <summary>
        /// Int starting at 0, stored per user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MODE2_GYOSHA_ADD_COLOR {
            get {
                return ((int)(this["MODE2_GYOSHA_ADD_COLOR"]));
            }
            set {
                this["MODE2_GYOSHA_ADD_COLOR"] = value;
            }
        }

        /// <summary>
        /// Starts at 0, like MODE2_GYOSHA_ADD_COLOR, but is saved independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MODE2_GYOSHA_ADOPT_COLOR {
            get {
                return ((int)(this["MODE2_GYOSHA_ADOPT_COLOR"]));
            }
            set {
                this["MODE2_GYOSHA_ADOPT_COLOR"] = value;
            }
        }

        /// <summary>
        /// Default -9840385, shared with MODE2_KEIHI_COLOR; a negative int is a normal value here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-9840385")]
        public int MODE2_HOTEI_COLOR {
            get {
                return ((int)(this["MODE2_HOTEI_COLOR"]));
            }
            set {
                this["MODE2_HOTEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Same number as MODE2_HOTEI_COLOR, but changing one leaves the other as it was.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-9840385")]
        public int MODE2_KEIHI_COLOR {
            get {
                return ((int)(this["MODE2_KEIHI_COLOR"]));
            }
            set {
                this["MODE2_KEIHI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Default -12550016, the same number as DAIDAIKEI_5_COLOR and several NSM keys; each is
        /// still its own setting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int MODE5_GOKEI_COLOR {
            get {
                return ((int)(this["MODE5_GOKEI_COLOR"]));
            }
            set {
                this["MODE5_GOKEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Same number as MODE5_GOKEI_COLOR, stored apart.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int MODE5_KAIKEI_COLOR {
            get {
                return ((int)(this["MODE5_KAIKEI_COLOR"]));
            }
            set {
                this["MODE5_KAIKEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Int starting at 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MSTHENKO_COLOR {
            get {
                return ((int)(this["MSTHENKO_COLOR"]));
            }
            set {
                this["MSTHENKO_COLOR"] = value;
            }
        }

        /// <summary>
        /// A string that starts empty and, like every setting here, is user-scoped.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MyThumbnail {
            get {
                return ((string)(this["MyThumbnail"]));
            }
            set {
                this["MyThumbnail"] = value;
            }
        }

        /// <summary>
        /// -12550016 by default, matching MODE5_GOKEI_COLOR.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int NSM_GOKEI_COLOR {
            get {
                return ((int)(this["NSM_GOKEI_COLOR"]));
            }
            set {
                this["NSM_GOKEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Same default as NSM_GOKEI_COLOR, under its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int NSM_KAIKEI_COLOR {
            get {
                return ((int)(this["NSM_KAIKEI_COLOR"]));
            }
            set {
                this["NSM_KAIKEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Default -8257, which differs from the NSM keys around it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-8257")]
        public int NSM_KEI_COLOR {
            get {
                return ((int)(this["NSM_KEI_COLOR"]));
            }
            set {
                this["NSM_KEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Default -4194369; no other key in this class starts with this number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-4194369")]
        public int NSM_SHOSHOKEI_COLOR {
            get {
                return ((int)(this["NSM_SHOSHOKEI_COLOR"]));
            }
            set {
                this["NSM_SHOSHOKEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Seven keys here start at -12550016: DAIDAIKEI_5 and 6, MODE5_GOKEI and KAIKEI, and
        /// NSM_GOKEI, KAIKEI and SOKEI. Assigning one changes only that key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-12550016")]
        public int NSM_SOKEI_COLOR {
            get {
                return ((int)(this["NSM_SOKEI_COLOR"]));
            }
            set {
                this["NSM_SOKEI_COLOR"] = value;
            }
        }

        /// <summary>
        /// No default, so this reads null on a first run, unlike DEF_SHITA_SPREAD_COLUMN, which
        /// starts as an empty list.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList SHITA_SPREAD_COLUMN {
            // Returns the stored list itself, so edits made through this reference show in later
            // reads before any setter call.
            get {
                return ((global::System.Collections.ArrayList)(this["SHITA_SPREAD_COLUMN"]));
            }
            set {
                this["SHITA_SPREAD_COLUMN"] = value;
            }
        }

        /// <summary>
        /// Also without a default, so null until assigned. Nothing here ties its entry count to
        /// SHITA_SPREAD_COLUMN.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList SHITA_SPREAD_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["SHITA_SPREAD_WIDTH"]));
            }
            set {
                this["SHITA_SPREAD_WIDTH"] = value;
            }
        }

        /// <summary>
        /// The only boolean in this class that defaults to True; it stays True until code assigns
        /// False and saves.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SHOW_MESSAGE_TANI_BIKO_RENDO {
            get {
                return ((bool)(this["SHOW_MESSAGE_TANI_BIKO_RENDO"]));
            }
            set {
                this["SHOW_MESSAGE_TANI_BIKO_RENDO"] = value;
            }
        }

        /// <summary>
        /// Starts False. Like every setting here, it is written to user.config only when Save is
        /// called.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SUM_ALL_RANGE {
            get {
                return ((bool)(this["SUM_ALL_RANGE"]));
            }
            set {
                this["SUM_ALL_RANGE"] = value;
            }
        }
    }
}
