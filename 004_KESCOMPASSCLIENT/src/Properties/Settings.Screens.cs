// Settings that the other screens read and write and that the Settings designer files do not hold: the menus,
// project and building lists (selection, sort, column layouts, outline headings), behaviour settings, workflow lock and
// collection server, the file imports, outputs and analyses, master maintenance, material select, ishiki, simulation,
// learning master and general search, Excel processing and the summary sheet. Types as the screens use them. No value
// is known for them, so each starts empty (False, 0, an empty string or no list); the collection server
// address points at this machine, the material-select columns start at the widths its code gives them
// (E012_010_BuzaiSelect's DEFAULT_*_COL_WIDTH; the fee-name and summary codes as the name code), the 20-character name
// and summary columns at DEF_SPREAD_WIDTH's NAME and TEKIYO_NM widths, and the ishiki target places as the 10 flags
// the ishiki screen writes, unticked.
namespace K_ESCOMPASS_CLIENT.Properties {
    internal sealed partial class Settings {

        /// <summary>
        /// User-scoped bool stored under the key ALIGN_SURYO. The key text must match the property
        /// name exactly, because the settings framework registers each setting under its property
        /// name and the indexer fails on a name it does not know. The default text False is
        /// converted to a bool when no value is stored, so the first read returns false rather than
        /// nothing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ALIGN_SURYO {
            get {
                // The indexer hands back an object. The (bool) unboxing cast succeeds because the
                // typed setter below is the only way this class writes the key, so only a boxed
                // bool ever sits there.
                return ((bool)(this["ALIGN_SURYO"]));
            }
            set {
                // Assigning changes only the in-memory value of the user-scoped setting. It
                // reaches the user's settings file only when Save is called on the settings
                // object, so a screen that writes here and closes the program without saving loses
                // the change.
                this["ALIGN_SURYO"] = value;
            }
        }

        /// <summary>
        /// Separate user-scoped bool beside ALIGN_SURYO under its own key, ALIGN_SURYO_ESC. The two
        /// are never linked in this class, so setting one leaves the other at whatever it last
        /// held, false by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ALIGN_SURYO_ESC {
            get {
                return ((bool)(this["ALIGN_SURYO_ESC"]));
            }
            set {
                this["ALIGN_SURYO_ESC"] = value;
            }
        }

        /// <summary>
        /// User-scoped string, default empty text, holding the last value written by the screen
        /// that uses it. The (string) cast is a reference conversion, so a null reference stored
        /// through the setter comes back as null, not as empty text; a caller testing only for
        /// empty text should also test for null.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ASG_LAST_TEMPLATE_SHITEN {
            get {
                return ((string)(this["ASG_LAST_TEMPLATE_SHITEN"]));
            }
            set {
                // Any string, including null or text naming something that no longer exists, is
                // accepted unchecked; any validation has to be done by the reader.
                this["ASG_LAST_TEMPLATE_SHITEN"] = value;
            }
        }

        /// <summary>
        /// First of the BCS group of per-import settings, which repeats the shape used by the CV3,
        /// EXCEL, RIBC and other groups in this class: a CHANGED flag, an action flag with its
        /// number, option flags and eight YOBI flags, each under its own key. This flag starts
        /// false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_CHANGED {
            get {
                return ((bool)(this["BCS_CHANGED"]));
            }
            set {
                this["BCS_CHANGED"] = value;
            }
        }

        /// <summary>
        /// Action flag that pairs with BCS_DETAILED_STUDY_NO below. The two are separate keys with
        /// no link between them, so a screen that turns the flag on has to write the number itself,
        /// and turning it off leaves the old number in place.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["BCS_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["BCS_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Int partner of BCS_DETAILED_STUDY_ACTION. Default text 0 is parsed into an Int32, and
        /// the (int) unboxing cast relies on the typed setter storing only boxed Int32 values. No
        /// range check is made, so a negative or stale number is returned as stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BCS_DETAILED_STUDY_NO {
            get {
                return ((int)(this["BCS_DETAILED_STUDY_NO"]));
            }
            set {
                this["BCS_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// BCS option flag, default false. It is independent of the same-named flags in the CI_NET,
        /// COMPASS_HYOJUN and RIBC groups: each group has its own key, so changing it here affects
        /// only readers of the BCS key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_IS_MEISHO_TANI {
            get {
                return ((bool)(this["BCS_IS_MEISHO_TANI"]));
            }
            set {
                this["BCS_IS_MEISHO_TANI"] = value;
            }
        }

        /// <summary>
        /// BCS option flag, default false, stored separately from the IS_TOSHA flags of the CV3,
        /// EXCEL, RIBC and other groups so that each import keeps its own choice.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_IS_TOSHA {
            get {
                return ((bool)(this["BCS_IS_TOSHA"]));
            }
            set {
                this["BCS_IS_TOSHA"] = value;
            }
        }

        /// <summary>
        /// BCS action flag paired with BCS_MOJININSHIKI_NO. Like the detailed-study pair, the flag
        /// and its number are written independently; when the flag is set the number must be
        /// written too, or the reader gets the default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["BCS_MOJININSHIKI_ACTION"]));
            }
            set {
                this["BCS_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of BCS_MOJININSHIKI_ACTION; reads 0 until a value is saved. The unboxing
        /// cast throws if anything other than a boxed Int32 were stored under this key, which the
        /// typed setter prevents.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BCS_MOJININSHIKI_NO {
            get {
                return ((int)(this["BCS_MOJININSHIKI_NO"]));
            }
            set {
                this["BCS_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// BCS flag, default false, one of the group's independent option flags; it has
        /// counterparts named NET in the CV3, EXCEL, RIBC, MITSUMORIKUNPRO and SETSUBI_IFC groups.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_NET {
            get {
                return ((bool)(this["BCS_NET"]));
            }
            set {
                this["BCS_NET"] = value;
            }
        }

        /// <summary>
        /// BCS flag, default false, with counterparts named TS in the other import groups; each is
        /// read and written only through its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_TS {
            get {
                return ((bool)(this["BCS_TS"]));
            }
            set {
                this["BCS_TS"] = value;
            }
        }

        /// <summary>
        /// First of eight BCS YOBI flags, BCS_YOBI1 to BCS_YOBI8. They are eight unrelated keys
        /// rather than one list, so code that treats them as a set has to read or write each
        /// property by name; there is no index over them here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI1 {
            get {
                return ((bool)(this["BCS_YOBI1"]));
            }
            set {
                this["BCS_YOBI1"] = value;
            }
        }

        /// <summary>
        /// Second BCS YOBI flag; default false until written. Nothing here ties it to BCS_YOBI1, so
        /// the flags can hold any combination.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI2 {
            get {
                return ((bool)(this["BCS_YOBI2"]));
            }
            set {
                this["BCS_YOBI2"] = value;
            }
        }

        /// <summary>
        /// Third BCS YOBI flag, default false, stored and saved on its own key like the rest of the
        /// series.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI3 {
            get {
                return ((bool)(this["BCS_YOBI3"]));
            }
            set {
                this["BCS_YOBI3"] = value;
            }
        }

        /// <summary>
        /// Fourth BCS YOBI flag, default false. Renaming it means changing the property name and
        /// the key string together, or the lookup fails.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI4 {
            get {
                return ((bool)(this["BCS_YOBI4"]));
            }
            set {
                this["BCS_YOBI4"] = value;
            }
        }

        /// <summary>
        /// Fifth BCS YOBI flag, default false, independent of the other seven.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI5 {
            get {
                return ((bool)(this["BCS_YOBI5"]));
            }
            set {
                this["BCS_YOBI5"] = value;
            }
        }

        /// <summary>
        /// Sixth BCS YOBI flag, default false, read by unboxing the stored object to bool.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI6 {
            get {
                return ((bool)(this["BCS_YOBI6"]));
            }
            set {
                this["BCS_YOBI6"] = value;
            }
        }

        /// <summary>
        /// Seventh BCS YOBI flag, default false, written only in memory until the settings are
        /// saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI7 {
            get {
                return ((bool)(this["BCS_YOBI7"]));
            }
            set {
                this["BCS_YOBI7"] = value;
            }
        }

        /// <summary>
        /// Eighth and last BCS YOBI flag, default false; the series stops here, so a ninth flag
        /// would need a new property and key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BCS_YOBI8 {
            get {
                return ((bool)(this["BCS_YOBI8"]));
            }
            set {
                this["BCS_YOBI8"] = value;
            }
        }

        /// <summary>
        /// Standalone user-scoped bool, default false. It belongs to no import group and carries
        /// one on/off choice saved per user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BIKO_RENDO {
            get {
                return ((bool)(this["BIKO_RENDO"]));
            }
            set {
                this["BIKO_RENDO"] = value;
            }
        }

        /// <summary>
        /// Standalone user-scoped bool, default false, kept per user across runs once saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BUI_MEISHO_GEDAN {
            get {
                return ((bool)(this["BUI_MEISHO_GEDAN"]));
            }
            set {
                this["BUI_MEISHO_GEDAN"] = value;
            }
        }

        /// <summary>
        /// Last selected entry of a project/building list as an int, default 0. The plain,
        /// TO_CLIENT_SERVER and TO_CLOUD variants below are three separate keys, so each list
        /// restores its own selection. The number is not checked against any list here, so an entry
        /// that has since been removed is still returned unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUKEN_NO_PJBK_LIST_LAST_SELECTED {
            get {
                return ((int)(this["BUKEN_NO_PJBK_LIST_LAST_SELECTED"]));
            }
            set {
                this["BUKEN_NO_PJBK_LIST_LAST_SELECTED"] = value;
            }
        }

        /// <summary>
        /// Same kind of remembered number as BUKEN_NO_PJBK_LIST_LAST_SELECTED, but for the
        /// TO_CLIENT_SERVER list; writing one leaves the other two variants untouched.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER {
            get {
                return ((int)(this["BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"]));
            }
            set {
                this["BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"] = value;
            }
        }

        /// <summary>
        /// TO_CLOUD variant of the remembered building number, default 0. It is kept apart from the
        /// client-server and plain variants so that switching targets does not overwrite their
        /// selection.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD {
            get {
                return ((int)(this["BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"]));
            }
            set {
                this["BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"] = value;
            }
        }

        /// <summary>
        /// Name of the column the building list was last sorted by, as free text, default empty. It
        /// pairs with BUKEN_SORT_ISASC; the name is not checked against the list's columns, so a
        /// renamed column leaves a text that matches nothing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BUKEN_SORT_COLUMN {
            get {
                return ((string)(this["BUKEN_SORT_COLUMN"]));
            }
            set {
                this["BUKEN_SORT_COLUMN"] = value;
            }
        }

        /// <summary>
        /// Sort direction partner of BUKEN_SORT_COLUMN. With no stored value it reads false, which
        /// goes with an empty column name until the first sort is saved; the two keys are written
        /// separately and can disagree if only one is updated.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BUKEN_SORT_ISASC {
            get {
                return ((bool)(this["BUKEN_SORT_ISASC"]));
            }
            set {
                this["BUKEN_SORT_ISASC"] = value;
            }
        }

        /// <summary>
        /// Standalone user-scoped bool, default false, read by the material-select side of the
        /// program.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BUZAI_KENSAKU_FLG {
            get {
                return ((bool)(this["BUZAI_KENSAKU_FLG"]));
            }
            set {
                this["BUZAI_KENSAKU_FLG"] = value;
            }
        }

        /// <summary>
        /// Column position of the BUGAKARI column in the material-select list, saved beside its
        /// width below. Every COL_PERM value in this series defaults to 0, so before the first save
        /// all columns report the same position; code that orders columns by these numbers sees a
        /// complete tie and has to fall back on its own order.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_BUGAKARI_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_BUGAKARI_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_BUGAKARI_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Saved width of the same column. Default text 100 is converted to the double 100.0. The
        /// (double) unboxing cast needs a boxed Double, which the typed setter guarantees; a width
        /// saved as an int through another path would fail the cast.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_BUGAKARI_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_BUGAKARI_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_BUGAKARI_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the BUZAI_NM column, default 0; like every PERM value in the series it
        /// shares that default with all the others until one is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_BUZAI_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_BUZAI_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_BUZAI_NM_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the BUZAI_NM column. Its default text 150 gives 150.0, wider than the 100.0
        /// default of most columns in the series.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public double BUZAI_SELECT_BUZAI_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_BUZAI_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_BUZAI_NM_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the HYOJUN column in the material-select list, default 0, saved separately
        /// from its width.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_HYOJUN_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_HYOJUN_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_HYOJUN_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the HYOJUN column, default 100.0. No minimum is enforced, so 0 or a negative
        /// width is returned as written.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_HYOJUN_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_HYOJUN_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_HYOJUN_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Int display mode for the material-select list, default 0. The meaning of each value lies
        /// with the screen that writes it; no range is enforced here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_ICHIRAN_HYOJI_MODE {
            get {
                return ((int)(this["BUZAI_SELECT_ICHIRAN_HYOJI_MODE"]));
            }
            set {
                this["BUZAI_SELECT_ICHIRAN_HYOJI_MODE"] = value;
            }
        }

        /// <summary>
        /// Position of the KIJUN_TANKA column, default 0, one of the PERM/WIDTH pairs that save the
        /// column layout.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_KIJUN_TANKA_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_KIJUN_TANKA_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_KIJUN_TANKA_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the KIJUN_TANKA column, default 100.0, converted from the default text on first
        /// read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_KIJUN_TANKA_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_KIJUN_TANKA_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_KIJUN_TANKA_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the KIKAKU_NM column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_KIKAKU_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_KIKAKU_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_KIKAKU_NM_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the KIKAKU_NM column. Its default of 150.0 matches BUZAI_NM's and is wider than
        /// the 100.0 used by most other columns.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public double BUZAI_SELECT_KIKAKU_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_KIKAKU_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_KIKAKU_NM_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the KOHI_NM_CODE column, default 0, saved alongside the width below.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_KOHI_NM_CODE_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_KOHI_NM_CODE_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_KOHI_NM_CODE_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the KOHI_NM_CODE column, default 100.0, the same as the name code column.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_KOHI_NM_CODE_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_KOHI_NM_CODE_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_KOHI_NM_CODE_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the KOHI_SHUBETSU_NM column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the KOHI_SHUBETSU_NM column, default 100.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the MAKER_NM column, default 0 like the rest of the series.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_MAKER_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_MAKER_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_MAKER_NM_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the MAKER_NM column. Unlike its neighbours its default text is 0, so before a
        /// width is saved this getter returns 0.0; a reader applying it directly gets a zero-width
        /// column.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_MAKER_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_MAKER_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_MAKER_NM_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the MEISAI_COMMENT column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_MEISAI_COMMENT_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_MEISAI_COMMENT_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_MEISAI_COMMENT_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the MEISAI_COMMENT column, default 100.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_MEISAI_COMMENT_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_MEISAI_COMMENT_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_MEISAI_COMMENT_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the NM_BUNRUI_CD column, default 0; it is kept apart from the NM_BUNRUI
        /// column pair that follows.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_NM_BUNRUI_CD_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_NM_BUNRUI_CD_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_BUNRUI_CD_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the NM_BUNRUI_CD column, default 100.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_NM_BUNRUI_CD_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_NM_BUNRUI_CD_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_BUNRUI_CD_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the NM_BUNRUI column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_NM_BUNRUI_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_NM_BUNRUI_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_BUNRUI_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the NM_BUNRUI column, default 100.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_NM_BUNRUI_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_NM_BUNRUI_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_BUNRUI_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the NM_CODE column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_NM_CODE_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_NM_CODE_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_CODE_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the NM_CODE column, default 100.0; the fee-name and summary code columns start
        /// at the same width.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_NM_CODE_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_NM_CODE_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_NM_CODE_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the single-click button column, SINGL_BTN_CLICK, default 0. The key spells
        /// SINGL as written, and property and key must keep that spelling together.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the SINGL_BTN_CLICK button column. Its default text 35 gives 35.0, the
        /// narrowest default in the series.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public double BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the SONOTA column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_SONOTA_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_SONOTA_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_SONOTA_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the SONOTA column, default 60.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public double BUZAI_SELECT_SONOTA_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_SONOTA_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_SONOTA_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TANI_NM column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TANI_NM_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TANI_NM_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TANI_NM_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TANI_NM column, default 30.0, matching the UWAGAKI_KBN column's default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public double BUZAI_SELECT_TANI_NM_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TANI_NM_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TANI_NM_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TANKA column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TANKA_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TANKA_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TANKA_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TANKA column, default 70.0, the same as TEIKA's.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public double BUZAI_SELECT_TANKA_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TANKA_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TANKA_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TEIKAKE_CODE column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEIKAKE_CODE_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEIKAKE_CODE_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKAKE_CODE_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TEIKAKE_CODE column, default 60.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public double BUZAI_SELECT_TEIKAKE_CODE_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEIKAKE_CODE_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKAKE_CODE_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TEIKAKE_RT column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEIKAKE_RT_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEIKAKE_RT_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKAKE_RT_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TEIKAKE_RT column, default 100.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_TEIKAKE_RT_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEIKAKE_RT_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKAKE_RT_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TEIKA column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEIKA_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEIKA_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKA_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TEIKA column, default 70.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public double BUZAI_SELECT_TEIKA_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEIKA_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKA_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TEIKA_RT column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEIKA_RT_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEIKA_RT_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKA_RT_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TEIKA_RT column, default 100.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_TEIKA_RT_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEIKA_RT_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEIKA_RT_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TEKIYO_CODE column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TEKIYO_CODE_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TEKIYO_CODE_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TEKIYO_CODE_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TEKIYO_CODE column, default 100.0, the same as the name code.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_TEKIYO_CODE_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TEKIYO_CODE_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TEKIYO_CODE_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TYOTATSU_BUNRUI_CD column, default 0; it is separate from the
        /// TYOTATSU_BUNRUI pair below.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TYOTATSU_BUNRUI_CD column, default 100.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the TYOTATSU_BUNRUI column, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_TYOTATSU_BUNRUI_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_TYOTATSU_BUNRUI_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_TYOTATSU_BUNRUI_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the TYOTATSU_BUNRUI column, default 100.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double BUZAI_SELECT_TYOTATSU_BUNRUI_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_TYOTATSU_BUNRUI_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_TYOTATSU_BUNRUI_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Position of the UWAGAKI_KBN column, default 0, the last PERM value in the
        /// material-select series.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BUZAI_SELECT_UWAGAKI_KBN_COL_PERM_59 {
            get {
                return ((int)(this["BUZAI_SELECT_UWAGAKI_KBN_COL_PERM_59"]));
            }
            set {
                this["BUZAI_SELECT_UWAGAKI_KBN_COL_PERM_59"] = value;
            }
        }

        /// <summary>
        /// Width of the UWAGAKI_KBN column, default 30.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public double BUZAI_SELECT_UWAGAKI_KBN_COL_WIDTH_59 {
            get {
                return ((double)(this["BUZAI_SELECT_UWAGAKI_KBN_COL_WIDTH_59"]));
            }
            set {
                this["BUZAI_SELECT_UWAGAKI_KBN_COL_WIDTH_59"] = value;
            }
        }

        /// <summary>
        /// Saved height of the material-select window as a double. It and the LEFT, TOP and WIDTH
        /// values below all default to 0, so before the window's size and place are first saved a
        /// reader gets a zero-size window at the origin and must decide for itself whether to use
        /// it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_WINDOW_HEIGHT {
            get {
                return ((double)(this["BUZAI_SELECT_WINDOW_HEIGHT"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_HEIGHT"] = value;
            }
        }

        /// <summary>
        /// Saved left edge of the material-select window, default 0.0; it is written independently
        /// of TOP, so the two can come from different saves if only one is updated.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_WINDOW_LEFT {
            get {
                return ((double)(this["BUZAI_SELECT_WINDOW_LEFT"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_LEFT"] = value;
            }
        }

        /// <summary>
        /// Whether the material-select window was last maximized, default false. It is kept apart
        /// from the four geometry values, so restoring a maximized window can still use the saved
        /// size for its normal state.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BUZAI_SELECT_WINDOW_MAXIMIZED {
            get {
                return ((bool)(this["BUZAI_SELECT_WINDOW_MAXIMIZED"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_MAXIMIZED"] = value;
            }
        }

        /// <summary>
        /// Saved top edge of the material-select window, default 0.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_WINDOW_TOP {
            get {
                return ((double)(this["BUZAI_SELECT_WINDOW_TOP"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_TOP"] = value;
            }
        }

        /// <summary>
        /// Saved width of the material-select window, default 0.0; with HEIGHT it gives the size,
        /// with LEFT and TOP the place.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double BUZAI_SELECT_WINDOW_WIDTH {
            get {
                return ((double)(this["BUZAI_SELECT_WINDOW_WIDTH"]));
            }
            set {
                this["BUZAI_SELECT_WINDOW_WIDTH"] = value;
            }
        }

        /// <summary>
        /// First of the CI_NET group of import settings. This group adds GAIBU_BUZAI, TANKA_HENKO,
        /// KEISAN, NOT_SUBTOTAL, TORIKOMI_JOKEN and VERSION to the common shape but has no YOBI
        /// flags. This CHANGED flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_CHANGED {
            get {
                return ((bool)(this["CI_NET_CHANGED"]));
            }
            set {
                this["CI_NET_CHANGED"] = value;
            }
        }

        /// <summary>
        /// CI_NET action flag paired with CI_NET_DETAILED_STUDY_NO; the two keys are written
        /// separately, so the number keeps its old value when the flag is cleared.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["CI_NET_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["CI_NET_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of CI_NET_DETAILED_STUDY_ACTION, default 0, returned through an (int)
        /// unboxing cast.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_DETAILED_STUDY_NO {
            get {
                return ((int)(this["CI_NET_DETAILED_STUDY_NO"]));
            }
            set {
                this["CI_NET_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// Int option of the CI_NET import, default 0. Its counterparts with the same suffix sit in
        /// the COMPASS_HYOJUN and MITSUMORIKUNPRO groups under their own keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_GAIBU_BUZAI {
            get {
                return ((int)(this["CI_NET_GAIBU_BUZAI"]));
            }
            set {
                this["CI_NET_GAIBU_BUZAI"] = value;
            }
        }

        /// <summary>
        /// CI_NET option flag, default false, independent of the same-named BCS, COMPASS_HYOJUN and
        /// RIBC flags.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_IS_MEISHO_TANI {
            get {
                return ((bool)(this["CI_NET_IS_MEISHO_TANI"]));
            }
            set {
                this["CI_NET_IS_MEISHO_TANI"] = value;
            }
        }

        /// <summary>
        /// CI_NET option flag, default false; COMPASS_HYOJUN and MITSUMORIKUNPRO keep their own
        /// flags of this name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_IS_TANKA_HENKO {
            get {
                return ((bool)(this["CI_NET_IS_TANKA_HENKO"]));
            }
            set {
                this["CI_NET_IS_TANKA_HENKO"] = value;
            }
        }

        /// <summary>
        /// CI_NET-only flag, default false; no other group in this class has a KEISAN key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_KEISAN {
            get {
                return ((bool)(this["CI_NET_KEISAN"]));
            }
            set {
                this["CI_NET_KEISAN"] = value;
            }
        }

        /// <summary>
        /// CI_NET action flag paired with CI_NET_MOJININSHIKI_NO; both must be written for the pair
        /// to agree.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["CI_NET_MOJININSHIKI_ACTION"]));
            }
            set {
                this["CI_NET_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of CI_NET_MOJININSHIKI_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_MOJININSHIKI_NO {
            get {
                return ((int)(this["CI_NET_MOJININSHIKI_NO"]));
            }
            set {
                this["CI_NET_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// CI_NET-only flag, default false. Its name is phrased in the negative, so true is the
        /// state that changes behaviour and the default false leaves it off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CI_NET_NOT_SUBTOTAL {
            get {
                return ((bool)(this["CI_NET_NOT_SUBTOTAL"]));
            }
            set {
                this["CI_NET_NOT_SUBTOTAL"] = value;
            }
        }

        /// <summary>
        /// Int condition value for the CI_NET import, default 0. Which values are valid is decided
        /// by the screen that reads it; any int is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_TORIKOMI_JOKEN {
            get {
                return ((int)(this["CI_NET_TORIKOMI_JOKEN"]));
            }
            set {
                this["CI_NET_TORIKOMI_JOKEN"] = value;
            }
        }

        /// <summary>
        /// Int version choice for the CI_NET import, default 0, stored per user and not checked
        /// against any list here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CI_NET_VERSION {
            get {
                return ((int)(this["CI_NET_VERSION"]));
            }
            set {
                this["CI_NET_VERSION"] = value;
            }
        }

        /// <summary>
        /// User-scoped bool, default false, kept outside every import group; the *_TO_CLOUD list
        /// selections are separate keys and are not affected by it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CLOUD_SERVER_FLG {
            get {
                return ((bool)(this["CLOUD_SERVER_FLG"]));
            }
            set {
                this["CLOUD_SERVER_FLG"] = value;
            }
        }

        /// <summary>
        /// Application-scoped string for the collection server. Application scope gives it no
        /// setter: the value comes from the application's configuration, Save does not write it,
        /// and changing it means editing that configuration, not assigning in code. Its default
        /// points at this machine.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/")]
        public string COLLECT_CONNECTION_STRING {
            // The (string) cast is a reference conversion; a value missing from the configuration
            // falls back to the default text rather than null.
            get {
                return ((string)(this["COLLECT_CONNECTION_STRING"]));
            }
        }

        /// <summary>
        /// First of the COMPASS_HYOJUN import settings. Besides the common shape this group holds
        /// four MOTOTEI ints and a TEKIYO_GRP flag, and like CI_NET it has no YOBI flags. This
        /// CHANGED flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_CHANGED {
            get {
                return ((bool)(this["COMPASS_HYOJUN_CHANGED"]));
            }
            set {
                this["COMPASS_HYOJUN_CHANGED"] = value;
            }
        }

        /// <summary>
        /// COMPASS_HYOJUN action flag paired with COMPASS_HYOJUN_DETAILED_STUDY_NO, written
        /// separately from it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["COMPASS_HYOJUN_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["COMPASS_HYOJUN_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of COMPASS_HYOJUN_DETAILED_STUDY_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_DETAILED_STUDY_NO {
            get {
                return ((int)(this["COMPASS_HYOJUN_DETAILED_STUDY_NO"]));
            }
            set {
                this["COMPASS_HYOJUN_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// Int option for the COMPASS_HYOJUN import, default 0; the CI_NET and MITSUMORIKUNPRO
        /// groups keep their own keys with this suffix.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_GAIBU_BUZAI {
            get {
                return ((int)(this["COMPASS_HYOJUN_GAIBU_BUZAI"]));
            }
            set {
                this["COMPASS_HYOJUN_GAIBU_BUZAI"] = value;
            }
        }

        /// <summary>
        /// COMPASS_HYOJUN option flag, default false, separate from the BCS, CI_NET and RIBC flags
        /// of the same suffix.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_IS_MEISHO_TANI {
            get {
                return ((bool)(this["COMPASS_HYOJUN_IS_MEISHO_TANI"]));
            }
            set {
                this["COMPASS_HYOJUN_IS_MEISHO_TANI"] = value;
            }
        }

        /// <summary>
        /// COMPASS_HYOJUN option flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_IS_TANKA_HENKO {
            get {
                return ((bool)(this["COMPASS_HYOJUN_IS_TANKA_HENKO"]));
            }
            set {
                this["COMPASS_HYOJUN_IS_TANKA_HENKO"] = value;
            }
        }

        /// <summary>
        /// COMPASS_HYOJUN option flag, default false, with counterparts in most other import
        /// groups.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_IS_TOSHA {
            get {
                return ((bool)(this["COMPASS_HYOJUN_IS_TOSHA"]));
            }
            set {
                this["COMPASS_HYOJUN_IS_TOSHA"] = value;
            }
        }

        /// <summary>
        /// COMPASS_HYOJUN action flag paired with COMPASS_HYOJUN_MOJININSHIKI_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["COMPASS_HYOJUN_MOJININSHIKI_ACTION"]));
            }
            set {
                this["COMPASS_HYOJUN_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of COMPASS_HYOJUN_MOJININSHIKI_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOJININSHIKI_NO {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOJININSHIKI_NO"]));
            }
            set {
                this["COMPASS_HYOJUN_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// First of four COMPASS_HYOJUN MOTOTEI ints, numbered 1 to 4 and each under its own key,
        /// all defaulting to 0. Code that loops over them has to name each property in turn.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOTOTEI1 {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOTOTEI1"]));
            }
            set {
                this["COMPASS_HYOJUN_MOTOTEI1"] = value;
            }
        }

        /// <summary>
        /// Second COMPASS_HYOJUN MOTOTEI int, default 0, independent of the other three.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOTOTEI2 {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOTOTEI2"]));
            }
            set {
                this["COMPASS_HYOJUN_MOTOTEI2"] = value;
            }
        }

        /// <summary>
        /// Third COMPASS_HYOJUN MOTOTEI int, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOTOTEI3 {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOTOTEI3"]));
            }
            set {
                this["COMPASS_HYOJUN_MOTOTEI3"] = value;
            }
        }

        /// <summary>
        /// Fourth and last COMPASS_HYOJUN MOTOTEI int, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int COMPASS_HYOJUN_MOTOTEI4 {
            get {
                return ((int)(this["COMPASS_HYOJUN_MOTOTEI4"]));
            }
            set {
                this["COMPASS_HYOJUN_MOTOTEI4"] = value;
            }
        }

        /// <summary>
        /// COMPASS_HYOJUN-only flag, default false; no other group has a TEKIYO_GRP key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool COMPASS_HYOJUN_TEKIYO_GRP {
            get {
                return ((bool)(this["COMPASS_HYOJUN_TEKIYO_GRP"]));
            }
            set {
                this["COMPASS_HYOJUN_TEKIYO_GRP"] = value;
            }
        }

        /// <summary>
        /// First of the CV3 import settings, following the common shape plus a remembered Excel
        /// file name. This CHANGED flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_CHANGED {
            get {
                return ((bool)(this["CV3_CHANGED"]));
            }
            set {
                this["CV3_CHANGED"] = value;
            }
        }

        /// <summary>
        /// CV3 action flag paired with CV3_DETAILED_STUDY_NO; the flag and the number are separate
        /// writes.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["CV3_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["CV3_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of CV3_DETAILED_STUDY_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CV3_DETAILED_STUDY_NO {
            get {
                return ((int)(this["CV3_DETAILED_STUDY_NO"]));
            }
            set {
                this["CV3_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// Last Excel file name used for the CV3 import, default empty. It is plain text: the file
        /// may have been moved or deleted since, so a reader has to check it exists before opening
        /// it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CV3_IMPORT_EXCEL_FILE_NAME {
            get {
                return ((string)(this["CV3_IMPORT_EXCEL_FILE_NAME"]));
            }
            set {
                this["CV3_IMPORT_EXCEL_FILE_NAME"] = value;
            }
        }

        /// <summary>
        /// CV3 option flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_IS_TOSHA {
            get {
                return ((bool)(this["CV3_IS_TOSHA"]));
            }
            set {
                this["CV3_IS_TOSHA"] = value;
            }
        }

        /// <summary>
        /// CV3 action flag paired with CV3_MOJININSHIKI_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["CV3_MOJININSHIKI_ACTION"]));
            }
            set {
                this["CV3_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of CV3_MOJININSHIKI_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CV3_MOJININSHIKI_NO {
            get {
                return ((int)(this["CV3_MOJININSHIKI_NO"]));
            }
            set {
                this["CV3_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// CV3 NET flag, default false, separate from the NET flags of the other groups.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_NET {
            get {
                return ((bool)(this["CV3_NET"]));
            }
            set {
                this["CV3_NET"] = value;
            }
        }

        /// <summary>
        /// CV3 TS flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_TS {
            get {
                return ((bool)(this["CV3_TS"]));
            }
            set {
                this["CV3_TS"] = value;
            }
        }

        /// <summary>
        /// First of eight CV3 YOBI flags, CV3_YOBI1 to CV3_YOBI8, each its own key with no shared
        /// list.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI1 {
            get {
                return ((bool)(this["CV3_YOBI1"]));
            }
            set {
                this["CV3_YOBI1"] = value;
            }
        }

        /// <summary>
        /// Second CV3 YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI2 {
            get {
                return ((bool)(this["CV3_YOBI2"]));
            }
            set {
                this["CV3_YOBI2"] = value;
            }
        }

        /// <summary>
        /// Third CV3 YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI3 {
            get {
                return ((bool)(this["CV3_YOBI3"]));
            }
            set {
                this["CV3_YOBI3"] = value;
            }
        }

        /// <summary>
        /// Fourth CV3 YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI4 {
            get {
                return ((bool)(this["CV3_YOBI4"]));
            }
            set {
                this["CV3_YOBI4"] = value;
            }
        }

        /// <summary>
        /// Fifth CV3 YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI5 {
            get {
                return ((bool)(this["CV3_YOBI5"]));
            }
            set {
                this["CV3_YOBI5"] = value;
            }
        }

        /// <summary>
        /// Sixth CV3 YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI6 {
            get {
                return ((bool)(this["CV3_YOBI6"]));
            }
            set {
                this["CV3_YOBI6"] = value;
            }
        }

        /// <summary>
        /// Seventh CV3 YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI7 {
            get {
                return ((bool)(this["CV3_YOBI7"]));
            }
            set {
                this["CV3_YOBI7"] = value;
            }
        }

        /// <summary>
        /// Eighth and last CV3 YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CV3_YOBI8 {
            get {
                return ((bool)(this["CV3_YOBI8"]));
            }
            set {
                this["CV3_YOBI8"] = value;
            }
        }

        /// <summary>
        /// Application-scoped default width for 20-character name columns. Having no setter, the
        /// value is fixed by configuration; the default text 100 gives 100.0, and screens reading
        /// it get the same number for every user.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double DEF_SPREAD_WIDTH_NAME_20 {
            get {
                return ((double)(this["DEF_SPREAD_WIDTH_NAME_20"]));
            }
        }

        /// <summary>
        /// Application-scoped default width for 20-character TEKIYO_NM columns, 60.0 unless the
        /// configuration overrides it. Like the name width it is read-only at run time.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public double DEF_SPREAD_WIDTH_TEKIYO_NM_20 {
            get {
                return ((double)(this["DEF_SPREAD_WIDTH_TEKIYO_NM_20"]));
            }
        }

        /// <summary>
        /// User-scoped path string, default empty. It is stored as given, with no check that the
        /// path exists or is well formed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ENCODE_PATH {
            get {
                return ((string)(this["ENCODE_PATH"]));
            }
            set {
                this["ENCODE_PATH"] = value;
            }
        }

        /// <summary>
        /// Behaviour setting, default false, saved per user. It is one of the ENV options that
        /// change how editing screens react; each ENV key stands alone.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_BACKSPACE_MOVE_PREV {
            get {
                return ((bool)(this["ENV_BACKSPACE_MOVE_PREV"]));
            }
            set {
                this["ENV_BACKSPACE_MOVE_PREV"] = value;
            }
        }

        /// <summary>
        /// ENV behaviour flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CAN_ZERO_KIBO_KG {
            get {
                return ((bool)(this["ENV_CAN_ZERO_KIBO_KG"]));
            }
            set {
                this["ENV_CAN_ZERO_KIBO_KG"] = value;
            }
        }

        /// <summary>
        /// ENV behaviour flag, default false. When true the TANKA value is meant to be cleared
        /// along with TANI; the clearing itself is done by the reader.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CLEAR_TANKA_WITH_TANI_CLEAR {
            get {
                return ((bool)(this["ENV_CLEAR_TANKA_WITH_TANI_CLEAR"]));
            }
            set {
                this["ENV_CLEAR_TANKA_WITH_TANI_CLEAR"] = value;
            }
        }

        /// <summary>
        /// ENV behaviour flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_CONTRACT_1ST_DEPTH {
            get {
                return ((bool)(this["ENV_CONTRACT_1ST_DEPTH"]));
            }
            set {
                this["ENV_CONTRACT_1ST_DEPTH"] = value;
            }
        }

        /// <summary>
        /// ENV behaviour flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ENV_LOAD_SET_SELECT_NO {
            get {
                return ((bool)(this["ENV_LOAD_SET_SELECT_NO"]));
            }
            set {
                this["ENV_LOAD_SET_SELECT_NO"] = value;
            }
        }

        /// <summary>
        /// ENV setting held as a string rather than a number or flag, default empty. Its text is
        /// interpreted by the reader; a string a reader does not expect is still stored and
        /// returned unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ENV_TANKA_SAIYO_SETTEI {
            get {
                return ((string)(this["ENV_TANKA_SAIYO_SETTEI"]));
            }
            set {
                this["ENV_TANKA_SAIYO_SETTEI"] = value;
            }
        }

        /// <summary>
        /// First of the EXCEL import settings: CHANGED, detailed-study and character-recognition
        /// pairs, option flags and YOBI flags, separate from the EXCEL_SETSUBI and
        /// EXCEL_TORIKOMI_KAISO groups. This flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_CHANGED {
            get {
                return ((bool)(this["EXCEL_CHANGED"]));
            }
            set {
                this["EXCEL_CHANGED"] = value;
            }
        }

        /// <summary>
        /// EXCEL action flag paired with EXCEL_DETAILED_STUDY_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["EXCEL_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["EXCEL_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of EXCEL_DETAILED_STUDY_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_DETAILED_STUDY_NO {
            get {
                return ((int)(this["EXCEL_DETAILED_STUDY_NO"]));
            }
            set {
                this["EXCEL_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// EXCEL option flag, default false; the EXCEL_SETSUBI and EXCEL_TORIKOMI_KAISO groups keep
        /// their own flags.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_IS_TOSHA {
            get {
                return ((bool)(this["EXCEL_IS_TOSHA"]));
            }
            set {
                this["EXCEL_IS_TOSHA"] = value;
            }
        }

        /// <summary>
        /// EXCEL action flag paired with EXCEL_MOJININSHIKI_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["EXCEL_MOJININSHIKI_ACTION"]));
            }
            set {
                this["EXCEL_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of EXCEL_MOJININSHIKI_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_MOJININSHIKI_NO {
            get {
                return ((int)(this["EXCEL_MOJININSHIKI_NO"]));
            }
            set {
                this["EXCEL_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// EXCEL NET flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_NET {
            get {
                return ((bool)(this["EXCEL_NET"]));
            }
            set {
                this["EXCEL_NET"] = value;
            }
        }

        /// <summary>
        /// First of the EXCEL_SETSUBI settings, a separate group from the plain EXCEL one even
        /// though its keys share the EXCEL prefix; this CHANGED flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_CHANGED {
            get {
                return ((bool)(this["EXCEL_SETSUBI_CHANGED"]));
            }
            set {
                this["EXCEL_SETSUBI_CHANGED"] = value;
            }
        }

        /// <summary>
        /// EXCEL_SETSUBI action flag paired with EXCEL_SETSUBI_DETAILED_STUDY_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["EXCEL_SETSUBI_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["EXCEL_SETSUBI_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of EXCEL_SETSUBI_DETAILED_STUDY_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_SETSUBI_DETAILED_STUDY_NO {
            get {
                return ((int)(this["EXCEL_SETSUBI_DETAILED_STUDY_NO"]));
            }
            set {
                this["EXCEL_SETSUBI_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// EXCEL_SETSUBI option flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_IS_TOSHA {
            get {
                return ((bool)(this["EXCEL_SETSUBI_IS_TOSHA"]));
            }
            set {
                this["EXCEL_SETSUBI_IS_TOSHA"] = value;
            }
        }

        /// <summary>
        /// EXCEL_SETSUBI action flag paired with EXCEL_SETSUBI_MOJININSHIKI_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["EXCEL_SETSUBI_MOJININSHIKI_ACTION"]));
            }
            set {
                this["EXCEL_SETSUBI_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of EXCEL_SETSUBI_MOJININSHIKI_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_SETSUBI_MOJININSHIKI_NO {
            get {
                return ((int)(this["EXCEL_SETSUBI_MOJININSHIKI_NO"]));
            }
            set {
                this["EXCEL_SETSUBI_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// EXCEL_SETSUBI NET flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_NET {
            get {
                return ((bool)(this["EXCEL_SETSUBI_NET"]));
            }
            set {
                this["EXCEL_SETSUBI_NET"] = value;
            }
        }

        /// <summary>
        /// EXCEL_SETSUBI TS flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_TS {
            get {
                return ((bool)(this["EXCEL_SETSUBI_TS"]));
            }
            set {
                this["EXCEL_SETSUBI_TS"] = value;
            }
        }

        /// <summary>
        /// First of eight EXCEL_SETSUBI YOBI flags, each under its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI1 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI1"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI1"] = value;
            }
        }

        /// <summary>
        /// Second EXCEL_SETSUBI YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI2 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI2"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI2"] = value;
            }
        }

        /// <summary>
        /// Third EXCEL_SETSUBI YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI3 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI3"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI3"] = value;
            }
        }

        /// <summary>
        /// Fourth EXCEL_SETSUBI YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI4 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI4"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI4"] = value;
            }
        }

        /// <summary>
        /// Fifth EXCEL_SETSUBI YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI5 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI5"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI5"] = value;
            }
        }

        /// <summary>
        /// Sixth EXCEL_SETSUBI YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI6 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI6"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI6"] = value;
            }
        }

        /// <summary>
        /// Seventh EXCEL_SETSUBI YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI7 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI7"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI7"] = value;
            }
        }

        /// <summary>
        /// Eighth and last EXCEL_SETSUBI YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_SETSUBI_YOBI8 {
            get {
                return ((bool)(this["EXCEL_SETSUBI_YOBI8"]));
            }
            set {
                this["EXCEL_SETSUBI_YOBI8"] = value;
            }
        }

        /// <summary>
        /// Three-state check for the Excel import, typed bool? with empty default text, so it can
        /// be null as well as true or false. A reader that needs a plain bool has to choose what
        /// null means, for example with GetValueOrDefault.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public bool? EXCEL_TORIKOMI_GYOUSETTEI_CHECK {
            get {
                // The (bool?) cast turns a null stored object into a null nullable rather than
                // throwing, which a plain (bool) cast would do.
                return ((bool?)(this["EXCEL_TORIKOMI_GYOUSETTEI_CHECK"]));
            }
            set {
                this["EXCEL_TORIKOMI_GYOUSETTEI_CHECK"] = value;
            }
        }

        /// <summary>
        /// First of the EXCEL_TORIKOMI_KAISO settings, a third Excel group with a PRESET string and
        /// a TOSHA flag spelled without IS_; this CHANGED flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_CHANGED {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_CHANGED"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_CHANGED"] = value;
            }
        }

        /// <summary>
        /// EXCEL_TORIKOMI_KAISO action flag paired with EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO {
            get {
                return ((int)(this["EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// EXCEL_TORIKOMI_KAISO action flag paired with EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO {
            get {
                return ((int)(this["EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// EXCEL_TORIKOMI_KAISO NET flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_NET {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_NET"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_NET"] = value;
            }
        }

        /// <summary>
        /// Preset chosen for the EXCEL_TORIKOMI_KAISO import, saved as text, default empty. A
        /// preset that no longer exists is still returned, so a reader has to handle text that
        /// matches nothing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EXCEL_TORIKOMI_KAISO_PRESET {
            get {
                return ((string)(this["EXCEL_TORIKOMI_KAISO_PRESET"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_PRESET"] = value;
            }
        }

        /// <summary>
        /// EXCEL_TORIKOMI_KAISO flag, default false. Its key lacks the IS_ that other groups use,
        /// so searching for IS_TOSHA does not find it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_TOSHA {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_TOSHA"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_TOSHA"] = value;
            }
        }

        /// <summary>
        /// EXCEL_TORIKOMI_KAISO TS flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_TS {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_TS"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_TS"] = value;
            }
        }

        /// <summary>
        /// First of eight EXCEL_TORIKOMI_KAISO YOBI flags, each independent.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI1 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI1"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI1"] = value;
            }
        }

        /// <summary>
        /// Second EXCEL_TORIKOMI_KAISO YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI2 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI2"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI2"] = value;
            }
        }

        /// <summary>
        /// Third EXCEL_TORIKOMI_KAISO YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI3 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI3"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI3"] = value;
            }
        }

        /// <summary>
        /// Fourth EXCEL_TORIKOMI_KAISO YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI4 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI4"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI4"] = value;
            }
        }

        /// <summary>
        /// Fifth EXCEL_TORIKOMI_KAISO YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI5 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI5"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI5"] = value;
            }
        }

        /// <summary>
        /// Sixth EXCEL_TORIKOMI_KAISO YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI6 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI6"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI6"] = value;
            }
        }

        /// <summary>
        /// Seventh EXCEL_TORIKOMI_KAISO YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI7 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI7"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI7"] = value;
            }
        }

        /// <summary>
        /// Eighth and last EXCEL_TORIKOMI_KAISO YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TORIKOMI_KAISO_YOBI8 {
            get {
                return ((bool)(this["EXCEL_TORIKOMI_KAISO_YOBI8"]));
            }
            set {
                this["EXCEL_TORIKOMI_KAISO_YOBI8"] = value;
            }
        }

        /// <summary>
        /// TS flag of the plain EXCEL group, placed after the KAISO keys but belonging with
        /// EXCEL_NET and EXCEL_IS_TOSHA; default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_TS {
            get {
                return ((bool)(this["EXCEL_TS"]));
            }
            set {
                this["EXCEL_TS"] = value;
            }
        }

        /// <summary>
        /// First of eight plain EXCEL YOBI flags, EXCEL_YOBI1 to EXCEL_YOBI8, distinct from the
        /// SETSUBI and KAISO series.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI1 {
            get {
                return ((bool)(this["EXCEL_YOBI1"]));
            }
            set {
                this["EXCEL_YOBI1"] = value;
            }
        }

        /// <summary>
        /// Second EXCEL YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI2 {
            get {
                return ((bool)(this["EXCEL_YOBI2"]));
            }
            set {
                this["EXCEL_YOBI2"] = value;
            }
        }

        /// <summary>
        /// Third EXCEL YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI3 {
            get {
                return ((bool)(this["EXCEL_YOBI3"]));
            }
            set {
                this["EXCEL_YOBI3"] = value;
            }
        }

        /// <summary>
        /// Fourth EXCEL YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI4 {
            get {
                return ((bool)(this["EXCEL_YOBI4"]));
            }
            set {
                this["EXCEL_YOBI4"] = value;
            }
        }

        /// <summary>
        /// Fifth EXCEL YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI5 {
            get {
                return ((bool)(this["EXCEL_YOBI5"]));
            }
            set {
                this["EXCEL_YOBI5"] = value;
            }
        }

        /// <summary>
        /// Sixth EXCEL YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI6 {
            get {
                return ((bool)(this["EXCEL_YOBI6"]));
            }
            set {
                this["EXCEL_YOBI6"] = value;
            }
        }

        /// <summary>
        /// Seventh EXCEL YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI7 {
            get {
                return ((bool)(this["EXCEL_YOBI7"]));
            }
            set {
                this["EXCEL_YOBI7"] = value;
            }
        }

        /// <summary>
        /// Eighth and last EXCEL YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EXCEL_YOBI8 {
            get {
                return ((bool)(this["EXCEL_YOBI8"]));
            }
            set {
                this["EXCEL_YOBI8"] = value;
            }
        }

        /// <summary>
        /// Last selected folder number in the project/building list, default 0, with
        /// TO_CLIENT_SERVER and TO_CLOUD variants below, mirroring the BUKEN_NO and PROJECT_NO
        /// triples. A screen restoring a selection reads the folder, project and building numbers
        /// of the same variant together.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FOLDER_NO_PJBK_LIST_LAST_SELECTED {
            get {
                return ((int)(this["FOLDER_NO_PJBK_LIST_LAST_SELECTED"]));
            }
            set {
                this["FOLDER_NO_PJBK_LIST_LAST_SELECTED"] = value;
            }
        }

        /// <summary>
        /// Folder number remembered for the TO_CLIENT_SERVER list, default 0, separate from the
        /// plain and cloud variants.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER {
            get {
                return ((int)(this["FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"]));
            }
            set {
                this["FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"] = value;
            }
        }

        /// <summary>
        /// Folder number remembered for the TO_CLOUD list, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD {
            get {
                return ((int)(this["FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"]));
            }
            set {
                this["FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"] = value;
            }
        }

        /// <summary>
        /// Date held as a string, not a DateTime, with a fixed date as its default text. Readers
        /// must parse it themselves; the setter accepts any text, so text in another format or an
        /// empty string is stored and will fail a strict parse later.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000/01/01")]
        public string FileLastAccessBefore {
            get {
                return ((string)(this["FileLastAccessBefore"]));
            }
            set {
                this["FileLastAccessBefore"] = value;
            }
        }

        /// <summary>
        /// Column names of the comparison spread, saved as an ArrayList. There is no
        /// DefaultSettingValueAttribute, so nothing supplies a list before one is stored, and the
        /// cast passes a null reference through; readers must handle null. It pairs with the
        /// COLUMN_WIDTH list below by index.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME {
            get {
                return ((global::System.Collections.ArrayList)(this["GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME"]));
            }
            set {
                this["GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME"] = value;
            }
        }

        /// <summary>
        /// Widths matching GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_NAME entry for entry. The two lists
        /// are saved by separate setters, so their lengths can differ if only one is written; a
        /// reader pairing them should stop at the shorter one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH"]));
            }
            set {
                this["GAIYO_BUNSEKI_HIKAKU_SPREAD_COLUMN_WIDTH"] = value;
            }
        }

        /// <summary>
        /// Int print option, default 0, stored per user without range checks.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GENKA_TANKA_PRT_OPTION {
            get {
                return ((int)(this["GENKA_TANKA_PRT_OPTION"]));
            }
            set {
                this["GENKA_TANKA_PRT_OPTION"] = value;
            }
        }

        /// <summary>
        /// User-scoped bool, default false; MODE5_PRINT_GRP_INFO further down is a separate key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GRP_INFO_OPTION_ON {
            get {
                return ((bool)(this["GRP_INFO_OPTION_ON"]));
            }
            set {
                this["GRP_INFO_OPTION_ON"] = value;
            }
        }

        /// <summary>
        /// Int mode of the general search, default 0; the meaning of each value lies with the
        /// search screen.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HANYO_KENSAKU_MODE {
            get {
                return ((int)(this["HANYO_KENSAKU_MODE"]));
            }
            set {
                this["HANYO_KENSAKU_MODE"] = value;
            }
        }

        /// <summary>
        /// First of the HIDE_FLG series: GAIBU, MOTOZUMORI, TEISHUTSU and eight YOBI flags, each an
        /// independent bool defaulting to false, so nothing is hidden until a flag is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_GAIBU {
            get {
                return ((bool)(this["HIDE_FLG_GAIBU"]));
            }
            set {
                this["HIDE_FLG_GAIBU"] = value;
            }
        }

        /// <summary>
        /// HIDE_FLG flag for MOTOZUMORI, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_MOTOZUMORI {
            get {
                return ((bool)(this["HIDE_FLG_MOTOZUMORI"]));
            }
            set {
                this["HIDE_FLG_MOTOZUMORI"] = value;
            }
        }

        /// <summary>
        /// HIDE_FLG flag for TEISHUTSU, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_TEISHUTSU {
            get {
                return ((bool)(this["HIDE_FLG_TEISHUTSU"]));
            }
            set {
                this["HIDE_FLG_TEISHUTSU"] = value;
            }
        }

        /// <summary>
        /// First of eight HIDE_FLG YOBI flags, each under its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI1 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI1"]));
            }
            set {
                this["HIDE_FLG_YOBI1"] = value;
            }
        }

        /// <summary>
        /// Second HIDE_FLG YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI2 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI2"]));
            }
            set {
                this["HIDE_FLG_YOBI2"] = value;
            }
        }

        /// <summary>
        /// Third HIDE_FLG YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI3 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI3"]));
            }
            set {
                this["HIDE_FLG_YOBI3"] = value;
            }
        }

        /// <summary>
        /// Fourth HIDE_FLG YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI4 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI4"]));
            }
            set {
                this["HIDE_FLG_YOBI4"] = value;
            }
        }

        /// <summary>
        /// Fifth HIDE_FLG YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI5 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI5"]));
            }
            set {
                this["HIDE_FLG_YOBI5"] = value;
            }
        }

        /// <summary>
        /// Sixth HIDE_FLG YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI6 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI6"]));
            }
            set {
                this["HIDE_FLG_YOBI6"] = value;
            }
        }

        /// <summary>
        /// Seventh HIDE_FLG YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI7 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI7"]));
            }
            set {
                this["HIDE_FLG_YOBI7"] = value;
            }
        }

        /// <summary>
        /// Eighth and last HIDE_FLG YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HIDE_FLG_YOBI8 {
            get {
                return ((bool)(this["HIDE_FLG_YOBI8"]));
            }
            set {
                this["HIDE_FLG_YOBI8"] = value;
            }
        }

        /// <summary>
        /// Path of a CSV file, kept per user, default empty. The key is spelled IESHIKI as written,
        /// unlike the ISHIKI and ISK keys, and the property and key must keep that spelling
        /// together.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IESHIKI_CONTROL_CSV_PATH {
            get {
                return ((string)(this["IESHIKI_CONTROL_CSV_PATH"]));
            }
            set {
                this["IESHIKI_CONTROL_CSV_PATH"] = value;
            }
        }

        /// <summary>
        /// User-scoped path string, default empty; existence of the target is not checked here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string INFORMATION_PATH {
            get {
                return ((string)(this["INFORMATION_PATH"]));
            }
            set {
                this["INFORMATION_PATH"] = value;
            }
        }

        /// <summary>
        /// User-scoped text, default empty, returned exactly as last written.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IN_OUT_CP_TEXT {
            get {
                return ((string)(this["IN_OUT_CP_TEXT"]));
            }
            set {
                this["IN_OUT_CP_TEXT"] = value;
            }
        }

        /// <summary>
        /// Colour stored as an int, default 0. How the int maps to a colour is up to the reader;
        /// any int, negative included, is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ISHIKI_NASHI_COLOR {
            get {
                return ((int)(this["ISHIKI_NASHI_COLOR"]));
            }
            set {
                this["ISHIKI_NASHI_COLOR"] = value;
            }
        }

        /// <summary>
        /// Bool display setting for the ishiki screen, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISHIKI_TANKA_HYOJI {
            get {
                return ((bool)(this["ISHIKI_TANKA_HYOJI"]));
            }
            set {
                this["ISHIKI_TANKA_HYOJI"] = value;
            }
        }

        /// <summary>
        /// First of the ISK settings used by the ishiki screen; this bool defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_DELETE_ZERO {
            get {
                return ((bool)(this["ISK_DELETE_ZERO"]));
            }
            set {
                this["ISK_DELETE_ZERO"] = value;
            }
        }

        /// <summary>
        /// ISK int setting, default 0; it has a TSUGITE counterpart, ISK_TSUGITE_DEL_SETTING, under
        /// its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ISK_ISHIKI_DEL_SETTING {
            get {
                return ((int)(this["ISK_ISHIKI_DEL_SETTING"]));
            }
            set {
                this["ISK_ISHIKI_DEL_SETTING"] = value;
            }
        }

        /// <summary>
        /// ISK bool setting, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_KOHI_RT_SETTING {
            get {
                return ((bool)(this["ISK_KOHI_RT_SETTING"]));
            }
            set {
                this["ISK_KOHI_RT_SETTING"] = value;
            }
        }

        /// <summary>
        /// ISK bool setting, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_PATTERN_SETTING {
            get {
                return ((bool)(this["ISK_PATTERN_SETTING"]));
            }
            set {
                this["ISK_PATTERN_SETTING"] = value;
            }
        }

        /// <summary>
        /// ISK bool flag paired in name with ISK_ROMU_TANKA_TN_KBN; the two keys are written
        /// separately.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_ROMU_TANKA_RT_FLG {
            get {
                return ((bool)(this["ISK_ROMU_TANKA_RT_FLG"]));
            }
            set {
                this["ISK_ROMU_TANKA_RT_FLG"] = value;
            }
        }

        /// <summary>
        /// ISK int paired in name with ISK_ROMU_TANKA_RT_FLG, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ISK_ROMU_TANKA_TN_KBN {
            get {
                return ((int)(this["ISK_ROMU_TANKA_TN_KBN"]));
            }
            set {
                this["ISK_ROMU_TANKA_TN_KBN"] = value;
            }
        }

        /// <summary>
        /// ISK bool setting, default false; ISK_TSUGITE_RT_SETTING is its TSUGITE counterpart.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_RT_SETTING {
            get {
                return ((bool)(this["ISK_RT_SETTING"]));
            }
            set {
                this["ISK_RT_SETTING"] = value;
            }
        }

        /// <summary>
        /// First of five ishiki sort columns, ISK_SORT_COLUMN_1 to _5, each paired by number with
        /// ISK_SORT_TYPE_1 to _5. All start empty, so before a sort is saved no column is given,
        /// and a column name is not checked against the grid.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_1 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_1"]));
            }
            set {
                this["ISK_SORT_COLUMN_1"] = value;
            }
        }

        /// <summary>
        /// Second ishiki sort column, default empty, used with ISK_SORT_TYPE_2.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_2 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_2"]));
            }
            set {
                this["ISK_SORT_COLUMN_2"] = value;
            }
        }

        /// <summary>
        /// Third ishiki sort column, default empty, used with ISK_SORT_TYPE_3.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_3 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_3"]));
            }
            set {
                this["ISK_SORT_COLUMN_3"] = value;
            }
        }

        /// <summary>
        /// Fourth ishiki sort column, default empty, used with ISK_SORT_TYPE_4.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_4 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_4"]));
            }
            set {
                this["ISK_SORT_COLUMN_4"] = value;
            }
        }

        /// <summary>
        /// Fifth and last ishiki sort column, default empty, used with ISK_SORT_TYPE_5.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ISK_SORT_COLUMN_5 {
            get {
                return ((string)(this["ISK_SORT_COLUMN_5"]));
            }
            set {
                this["ISK_SORT_COLUMN_5"] = value;
            }
        }

        /// <summary>
        /// Sort type for ISK_SORT_COLUMN_1, a bool defaulting to false. Column and type are saved
        /// by separate setters, so a reader gets a false type beside any column until a type is
        /// written.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_1 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_1"]));
            }
            set {
                this["ISK_SORT_TYPE_1"] = value;
            }
        }

        /// <summary>
        /// Sort type for ISK_SORT_COLUMN_2, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_2 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_2"]));
            }
            set {
                this["ISK_SORT_TYPE_2"] = value;
            }
        }

        /// <summary>
        /// Sort type for ISK_SORT_COLUMN_3, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_3 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_3"]));
            }
            set {
                this["ISK_SORT_TYPE_3"] = value;
            }
        }

        /// <summary>
        /// Sort type for ISK_SORT_COLUMN_4, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_4 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_4"]));
            }
            set {
                this["ISK_SORT_TYPE_4"] = value;
            }
        }

        /// <summary>
        /// Sort type for ISK_SORT_COLUMN_5, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_SORT_TYPE_5 {
            get {
                return ((bool)(this["ISK_SORT_TYPE_5"]));
            }
            set {
                this["ISK_SORT_TYPE_5"] = value;
            }
        }

        /// <summary>
        /// ISK bool, default false, saved apart from the ISK_TAISHO_KASHO list that follows.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_TAISHO_ALREADY {
            get {
                return ((bool)(this["ISK_TAISHO_ALREADY"]));
            }
            set {
                this["ISK_TAISHO_ALREADY"] = value;
            }
        }

        /// <summary>
        /// Ten target-place flags kept as an ArrayList. The default text is an XML-serialized
        /// ArrayList of ten entries typed xsd:boolean and false, so before any save the list has
        /// Count 10 and every element unboxes with (bool) to false. A list stored through the
        /// setter can have any length or element type, so a reader indexing 0 to 9 depends on the
        /// writer keeping ten bools.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfAnyType xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n  <anyType xsi:type=\"xsd:boolean\">false</anyType>\r\n</ArrayOfAnyType>")]
        public global::System.Collections.ArrayList ISK_TAISHO_KASHO {
            get {
                // The cast is a reference conversion to ArrayList; elements stay boxed objects and
                // each needs its own cast when read.
                return ((global::System.Collections.ArrayList)(this["ISK_TAISHO_KASHO"]));
            }
            set {
                this["ISK_TAISHO_KASHO"] = value;
            }
        }

        /// <summary>
        /// ISK int for TSUGITE, default 0, the counterpart of ISK_ISHIKI_DEL_SETTING.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ISK_TSUGITE_DEL_SETTING {
            get {
                return ((int)(this["ISK_TSUGITE_DEL_SETTING"]));
            }
            set {
                this["ISK_TSUGITE_DEL_SETTING"] = value;
            }
        }

        /// <summary>
        /// ISK bool for TSUGITE, default false, the counterpart of ISK_RT_SETTING.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ISK_TSUGITE_RT_SETTING {
            get {
                return ((bool)(this["ISK_TSUGITE_RT_SETTING"]));
            }
            set {
                this["ISK_TSUGITE_RT_SETTING"] = value;
            }
        }

        /// <summary>
        /// First of a run of Is*Comment bools, each defaulting to false, that the screen using them
        /// reads one by one; each has its own key, so they can be turned on in any combination.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsGenbaJushoComment {
            get {
                return ((bool)(this["IsGenbaJushoComment"]));
            }
            set {
                this["IsGenbaJushoComment"] = value;
            }
        }

        /// <summary>
        /// Comment flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsGenchonichiComment {
            get {
                return ((bool)(this["IsGenchonichiComment"]));
            }
            set {
                this["IsGenchonichiComment"] = value;
            }
        }

        /// <summary>
        /// Comment flag, default false; its key differs from IsGenchonichiComment only in the
        /// middle part, so the two are easy to confuse when editing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsGenchonoteComment {
            get {
                return ((bool)(this["IsGenchonoteComment"]));
            }
            set {
                this["IsGenchonoteComment"] = value;
            }
        }

        /// <summary>
        /// User-scoped bool, default false, not part of the Comment run despite its Is prefix.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsHaita {
            get {
                return ((bool)(this["IsHaita"]));
            }
            set {
                this["IsHaita"] = value;
            }
        }

        /// <summary>
        /// User-scoped bool, default false, with no link in this class to FileLastAccessBefore.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsIgnoreLastUpdateBeforeFile {
            get {
                return ((bool)(this["IsIgnoreLastUpdateBeforeFile"]));
            }
            set {
                this["IsIgnoreLastUpdateBeforeFile"] = value;
            }
        }

        /// <summary>
        /// Comment flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsKojimeiComment {
            get {
                return ((bool)(this["IsKojimeiComment"]));
            }
            set {
                this["IsKojimeiComment"] = value;
            }
        }

        /// <summary>
        /// Comment flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsKokyakumeiComment {
            get {
                return ((bool)(this["IsKokyakumeiComment"]));
            }
            set {
                this["IsKokyakumeiComment"] = value;
            }
        }

        /// <summary>
        /// Print flag, default false, placed among the Comment flags by name order only.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsMendoubiPrint {
            get {
                return ((bool)(this["IsMendoubiPrint"]));
            }
            set {
                this["IsMendoubiPrint"] = value;
            }
        }

        /// <summary>
        /// Comment flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsShogaiTantoshaComment {
            get {
                return ((bool)(this["IsShogaiTantoshaComment"]));
            }
            set {
                this["IsShogaiTantoshaComment"] = value;
            }
        }

        /// <summary>
        /// Comment flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsTeshobashoComment {
            get {
                return ((bool)(this["IsTeshobashoComment"]));
            }
            set {
                this["IsTeshobashoComment"] = value;
            }
        }

        /// <summary>
        /// Comment flag, default false, the last of the Is* run.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUchiwakeMeishoComment {
            get {
                return ((bool)(this["IsUchiwakeMeishoComment"]));
            }
            set {
                this["IsUchiwakeMeishoComment"] = value;
            }
        }

        /// <summary>
        /// User-scoped int, default 0, not part of the CI_NET or other import groups despite the
        /// NET in its name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KAKE_RT_GAIBU_NET {
            get {
                return ((int)(this["KAKE_RT_GAIBU_NET"]));
            }
            set {
                this["KAKE_RT_GAIBU_NET"] = value;
            }
        }

        /// <summary>
        /// Application-scoped colour int, read-only at run time, default 0; it pairs by name with
        /// KAKO_NOEDIT_COLOR, and both come from configuration rather than user choice.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KAKO_EDIT_COLOR {
            get {
                return ((int)(this["KAKO_EDIT_COLOR"]));
            }
        }

        /// <summary>
        /// Application-scoped colour int, default 0, the NOEDIT partner of KAKO_EDIT_COLOR. With
        /// both at 0 the two colours are equal unless the configuration sets them.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KAKO_NOEDIT_COLOR {
            get {
                return ((int)(this["KAKO_NOEDIT_COLOR"]));
            }
        }

        /// <summary>
        /// User-scoped string, default empty, returned exactly as written.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KIME_HAJIME {
            get {
                return ((string)(this["KIME_HAJIME"]));
            }
            set {
                this["KIME_HAJIME"] = value;
            }
        }

        /// <summary>
        /// Application-scoped path string with no setter, default empty; changing it means editing
        /// the application's configuration.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KYORYOKU_PATH {
            get {
                return ((string)(this["KYORYOKU_PATH"]));
            }
        }

        /// <summary>
        /// Last UdtExcelTeikyo object used, stored whole under one key. There is no default text,
        /// so nothing supplies an object before one is stored and the cast passes null through.
        /// Saving it depends on the settings framework being able to serialize UdtExcelTeikyo.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTeikyo LAST_EXCELTEIKYO {
            get {
                return ((global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTeikyo)(this["LAST_EXCELTEIKYO"]));
            }
            set {
                this["LAST_EXCELTEIKYO"] = value;
            }
        }

        /// <summary>
        /// Selected index remembered beside LAST_EXCELTEIKYO, default 0. It is saved separately
        /// from that object and is not checked against any list, so an index past the end of a
        /// shorter list is returned unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_EXCELTEIKYO_SELECTED_INDEX {
            get {
                return ((int)(this["LAST_EXCELTEIKYO_SELECTED_INDEX"]));
            }
            set {
                this["LAST_EXCELTEIKYO_SELECTED_INDEX"] = value;
            }
        }

        /// <summary>
        /// Int last used on a company-management screen, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_SHANAIKANRI_TATE_KBN {
            get {
                return ((int)(this["LAST_SHANAIKANRI_TATE_KBN"]));
            }
            set {
                this["LAST_SHANAIKANRI_TATE_KBN"] = value;
            }
        }

        /// <summary>
        /// Last colour int used in the simulation, default 0, separate from
        /// LAST_SIM_TEISHUTU_NM_COLOR.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_SIM_KAKE_RT_COLOR {
            get {
                return ((int)(this["LAST_SIM_KAKE_RT_COLOR"]));
            }
            set {
                this["LAST_SIM_KAKE_RT_COLOR"] = value;
            }
        }

        /// <summary>
        /// Second simulation colour int, default 0; with LAST_SIM_KAKE_RT_COLOR at 0 too, the two
        /// read alike until one is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_SIM_TEISHUTU_NM_COLOR {
            get {
                return ((int)(this["LAST_SIM_TEISHUTU_NM_COLOR"]));
            }
            set {
                this["LAST_SIM_TEISHUTU_NM_COLOR"] = value;
            }
        }

        /// <summary>
        /// Int number of the company last registered to, default 0, with no check that it still
        /// exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LAST_TOROKUSAKI_KAISHA_NO {
            get {
                return ((int)(this["LAST_TOROKUSAKI_KAISHA_NO"]));
            }
            set {
                this["LAST_TOROKUSAKI_KAISHA_NO"] = value;
            }
        }

        /// <summary>
        /// Nullable int with empty default text, so it reads null until set. The (int?) cast keeps
        /// a stored null as null; a reader needing an int must pick a value for null, and 0 is a
        /// different state from null here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public int? LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN {
            get {
                return ((int?)(this["LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN"]));
            }
            set {
                this["LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN"] = value;
            }
        }

        /// <summary>
        /// First of the MITSUMORIKUNPRO import settings, which have GAIBU_BUZAI and TANKA_HENKO
        /// like CI_NET but no YOBI flags; this CHANGED flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_CHANGED {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_CHANGED"]));
            }
            set {
                this["MITSUMORIKUNPRO_CHANGED"] = value;
            }
        }

        /// <summary>
        /// MITSUMORIKUNPRO action flag paired with MITSUMORIKUNPRO_DETAILED_STUDY_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["MITSUMORIKUNPRO_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of MITSUMORIKUNPRO_DETAILED_STUDY_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORIKUNPRO_DETAILED_STUDY_NO {
            get {
                return ((int)(this["MITSUMORIKUNPRO_DETAILED_STUDY_NO"]));
            }
            set {
                this["MITSUMORIKUNPRO_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// MITSUMORIKUNPRO int option, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORIKUNPRO_GAIBU_BUZAI {
            get {
                return ((int)(this["MITSUMORIKUNPRO_GAIBU_BUZAI"]));
            }
            set {
                this["MITSUMORIKUNPRO_GAIBU_BUZAI"] = value;
            }
        }

        /// <summary>
        /// MITSUMORIKUNPRO option flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_IS_TANKA_HENKO {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_IS_TANKA_HENKO"]));
            }
            set {
                this["MITSUMORIKUNPRO_IS_TANKA_HENKO"] = value;
            }
        }

        /// <summary>
        /// MITSUMORIKUNPRO option flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_IS_TOSHA {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_IS_TOSHA"]));
            }
            set {
                this["MITSUMORIKUNPRO_IS_TOSHA"] = value;
            }
        }

        /// <summary>
        /// MITSUMORIKUNPRO action flag paired with MITSUMORIKUNPRO_MOJININSHIKI_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_MOJININSHIKI_ACTION"]));
            }
            set {
                this["MITSUMORIKUNPRO_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of MITSUMORIKUNPRO_MOJININSHIKI_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MITSUMORIKUNPRO_MOJININSHIKI_NO {
            get {
                return ((int)(this["MITSUMORIKUNPRO_MOJININSHIKI_NO"]));
            }
            set {
                this["MITSUMORIKUNPRO_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// MITSUMORIKUNPRO NET flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_NET {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_NET"]));
            }
            set {
                this["MITSUMORIKUNPRO_NET"] = value;
            }
        }

        /// <summary>
        /// MITSUMORIKUNPRO TS flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORIKUNPRO_TS {
            get {
                return ((bool)(this["MITSUMORIKUNPRO_TS"]));
            }
            set {
                this["MITSUMORIKUNPRO_TS"] = value;
            }
        }

        /// <summary>
        /// Nullable int with empty default text, reading null until a number is saved; null and 0
        /// are distinct, so a reader can tell that no number was ever stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public int? MITSUMORI_NO {
            get {
                return ((int?)(this["MITSUMORI_NO"]));
            }
            set {
                this["MITSUMORI_NO"] = value;
            }
        }

        /// <summary>
        /// Print flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MITSUMORI_PRINT_TOSHI_FLG {
            get {
                return ((bool)(this["MITSUMORI_PRINT_TOSHI_FLG"]));
            }
            set {
                this["MITSUMORI_PRINT_TOSHI_FLG"] = value;
            }
        }

        /// <summary>
        /// Settings list for the summary sheet kept as a single string, default empty. Any
        /// structure inside it is built and parsed by the screen that uses it; this class stores
        /// the text unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST {
            get {
                return ((string)(this["MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST"]));
            }
            set {
                this["MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST"] = value;
            }
        }

        /// <summary>
        /// Template last chosen for the summary sheet, default empty; it is separate from the
        /// application-scoped MODE2_TEMPLATE_SOKATSU_HYO, which holds the fixed template name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_LAST_TEMPLATE_SOKATSU_HYO {
            get {
                return ((string)(this["MODE2_LAST_TEMPLATE_SOKATSU_HYO"]));
            }
            set {
                this["MODE2_LAST_TEMPLATE_SOKATSU_HYO"] = value;
            }
        }

        /// <summary>
        /// MODE2 print flag, default false, one of several independent print options for the
        /// summary sheet.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE2_PRINT_FLG_COMMENT1 {
            get {
                return ((bool)(this["MODE2_PRINT_FLG_COMMENT1"]));
            }
            set {
                this["MODE2_PRINT_FLG_COMMENT1"] = value;
            }
        }

        /// <summary>
        /// MODE2 print flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE2_PRINT_FLG_COMMENT2 {
            get {
                return ((bool)(this["MODE2_PRINT_FLG_COMMENT2"]));
            }
            set {
                this["MODE2_PRINT_FLG_COMMENT2"] = value;
            }
        }

        /// <summary>
        /// MODE2 print flag, default false; its sort order is kept separately in
        /// MODE2_PRINT_SAGAKU_GENZAN_ASC.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE2_PRINT_FLG_SAGAKU {
            get {
                return ((bool)(this["MODE2_PRINT_FLG_SAGAKU"]));
            }
            set {
                this["MODE2_PRINT_FLG_SAGAKU"] = value;
            }
        }

        /// <summary>
        /// MODE2 print flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE2_PRINT_FLG_TSUBO_TANKA {
            get {
                return ((bool)(this["MODE2_PRINT_FLG_TSUBO_TANKA"]));
            }
            set {
                this["MODE2_PRINT_FLG_TSUBO_TANKA"] = value;
            }
        }

        /// <summary>
        /// Sort direction for the SAGAKU print, default false, written independently of
        /// MODE2_PRINT_FLG_SAGAKU.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE2_PRINT_SAGAKU_GENZAN_ASC {
            get {
                return ((bool)(this["MODE2_PRINT_SAGAKU_GENZAN_ASC"]));
            }
            set {
                this["MODE2_PRINT_SAGAKU_GENZAN_ASC"] = value;
            }
        }

        /// <summary>
        /// User-scoped template name with non-empty default text, so a first read returns that text
        /// rather than empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Excel")]
        public string MODE2_TEMPLATE_EXCEL {
            get {
                return ((string)(this["MODE2_TEMPLATE_EXCEL"]));
            }
            set {
                this["MODE2_TEMPLATE_EXCEL"] = value;
            }
        }

        /// <summary>
        /// Application-scoped template name with no setter; its default is a fixed Japanese sheet
        /// name, and only the configuration can change it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("総括表")]
        public string MODE2_TEMPLATE_SOKATSU_HYO {
            get {
                return ((string)(this["MODE2_TEMPLATE_SOKATSU_HYO"]));
            }
        }

        /// <summary>
        /// First of nine MODE2 spare headings, MODE2_YOBI_MIDASHI_1 to _9, each a string defaulting
        /// to empty and stored under its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_1 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_1"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_1"] = value;
            }
        }

        /// <summary>
        /// Second MODE2 spare heading, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_2 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_2"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_2"] = value;
            }
        }

        /// <summary>
        /// Third MODE2 spare heading, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_3 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_3"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_3"] = value;
            }
        }

        /// <summary>
        /// Fourth MODE2 spare heading, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_4 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_4"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_4"] = value;
            }
        }

        /// <summary>
        /// Fifth MODE2 spare heading, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_5 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_5"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_5"] = value;
            }
        }

        /// <summary>
        /// Sixth MODE2 spare heading, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_6 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_6"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_6"] = value;
            }
        }

        /// <summary>
        /// Seventh MODE2 spare heading, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_7 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_7"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_7"] = value;
            }
        }

        /// <summary>
        /// Eighth MODE2 spare heading, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_8 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_8"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_8"] = value;
            }
        }

        /// <summary>
        /// Ninth and last MODE2 spare heading, default empty; unlike the eight-flag YOBI series
        /// this one runs to nine.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE2_YOBI_MIDASHI_9 {
            get {
                return ((string)(this["MODE2_YOBI_MIDASHI_9"]));
            }
            set {
                this["MODE2_YOBI_MIDASHI_9"] = value;
            }
        }

        /// <summary>
        /// MODE5 print string, default empty, paired in name with MODE5_PRINT_GRPCD_NM.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE5_PRINT_GRPCD_COPY {
            get {
                return ((string)(this["MODE5_PRINT_GRPCD_COPY"]));
            }
            set {
                this["MODE5_PRINT_GRPCD_COPY"] = value;
            }
        }

        /// <summary>
        /// MODE5 print string, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MODE5_PRINT_GRPCD_NM {
            get {
                return ((string)(this["MODE5_PRINT_GRPCD_NM"]));
            }
            set {
                this["MODE5_PRINT_GRPCD_NM"] = value;
            }
        }

        /// <summary>
        /// MODE5 print flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE5_PRINT_GRP_CODE {
            get {
                return ((bool)(this["MODE5_PRINT_GRP_CODE"]));
            }
            set {
                this["MODE5_PRINT_GRP_CODE"] = value;
            }
        }

        /// <summary>
        /// MODE5 print flag, default false, separate from GRP_INFO_OPTION_ON.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MODE5_PRINT_GRP_INFO {
            get {
                return ((bool)(this["MODE5_PRINT_GRP_INFO"]));
            }
            set {
                this["MODE5_PRINT_GRP_INFO"] = value;
            }
        }

        /// <summary>
        /// Master path string for ishiki control, default empty; the path is not checked for
        /// existence here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MST_ISHIKI_SEIGYO_PATH {
            get {
                return ((string)(this["MST_ISHIKI_SEIGYO_PATH"]));
            }
            set {
                this["MST_ISHIKI_SEIGYO_PATH"] = value;
            }
        }

        /// <summary>
        /// Option flag tied to COMPASS_HYOJUN by name but stored outside that group, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI {
            get {
                return ((bool)(this["OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI"]));
            }
            set {
                this["OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI"] = value;
            }
        }

        /// <summary>
        /// Int option, default 0, stored outside the COMPASS_HYOJUN group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA {
            get {
                return ((int)(this["OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA"]));
            }
            set {
                this["OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA"] = value;
            }
        }

        /// <summary>
        /// Column names of the building part of the project/building spread, as an ArrayList with
        /// no default text, so the cast passes null through until a list is stored. It pairs by
        /// index with PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME {
            get {
                return ((global::System.Collections.ArrayList)(this["PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME"]));
            }
            set {
                this["PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME"] = value;
            }
        }

        /// <summary>
        /// Widths matching PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_NAME entry for entry; the two are
        /// written separately and can differ in length.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH"]));
            }
            set {
                this["PROJECT_BUKEN_SPREAD_BUKEN_COLUMN_WIDTH"] = value;
            }
        }

        /// <summary>
        /// Column names of the project/building spread itself, null until a list is stored, paired
        /// by index with PROJECT_BUKEN_SPREAD_COLUMN_WIDTH.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList PROJECT_BUKEN_SPREAD_COLUMN_NAME {
            get {
                return ((global::System.Collections.ArrayList)(this["PROJECT_BUKEN_SPREAD_COLUMN_NAME"]));
            }
            set {
                this["PROJECT_BUKEN_SPREAD_COLUMN_NAME"] = value;
            }
        }

        /// <summary>
        /// Widths matching PROJECT_BUKEN_SPREAD_COLUMN_NAME; a reader pairing the two lists should
        /// stop at the shorter one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList PROJECT_BUKEN_SPREAD_COLUMN_WIDTH {
            get {
                return ((global::System.Collections.ArrayList)(this["PROJECT_BUKEN_SPREAD_COLUMN_WIDTH"]));
            }
            set {
                this["PROJECT_BUKEN_SPREAD_COLUMN_WIDTH"] = value;
            }
        }

        /// <summary>
        /// Last selected project number in the project/building list, default 0, the project member
        /// of the folder, project and building triples.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PROJECT_NO_PJBK_LIST_LAST_SELECTED {
            get {
                return ((int)(this["PROJECT_NO_PJBK_LIST_LAST_SELECTED"]));
            }
            set {
                this["PROJECT_NO_PJBK_LIST_LAST_SELECTED"] = value;
            }
        }

        /// <summary>
        /// Project number remembered for the TO_CLIENT_SERVER list, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER {
            get {
                return ((int)(this["PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"]));
            }
            set {
                this["PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER"] = value;
            }
        }

        /// <summary>
        /// Project number remembered for the TO_CLOUD list, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD {
            get {
                return ((int)(this["PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"]));
            }
            set {
                this["PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD"] = value;
            }
        }

        /// <summary>
        /// Column the project list was last sorted by, default empty, paired with
        /// PROJECT_SORT_ISASC the same way BUKEN_SORT_COLUMN pairs with BUKEN_SORT_ISASC.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PROJECT_SORT_COLUMN {
            get {
                return ((string)(this["PROJECT_SORT_COLUMN"]));
            }
            set {
                this["PROJECT_SORT_COLUMN"] = value;
            }
        }

        /// <summary>
        /// Sort direction for PROJECT_SORT_COLUMN, default false, written by its own setter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PROJECT_SORT_ISASC {
            get {
                return ((bool)(this["PROJECT_SORT_ISASC"]));
            }
            set {
                this["PROJECT_SORT_ISASC"] = value;
            }
        }

        /// <summary>
        /// First of the RIBC import settings, following the common shape with IS_MEISHO_TANI and
        /// eight YOBI flags; this CHANGED flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_CHANGED {
            get {
                return ((bool)(this["RIBC_CHANGED"]));
            }
            set {
                this["RIBC_CHANGED"] = value;
            }
        }

        /// <summary>
        /// RIBC action flag paired with RIBC_DETAILED_STUDY_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_DETAILED_STUDY_ACTION {
            get {
                return ((bool)(this["RIBC_DETAILED_STUDY_ACTION"]));
            }
            set {
                this["RIBC_DETAILED_STUDY_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of RIBC_DETAILED_STUDY_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RIBC_DETAILED_STUDY_NO {
            get {
                return ((int)(this["RIBC_DETAILED_STUDY_NO"]));
            }
            set {
                this["RIBC_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// RIBC option flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_IS_MEISHO_TANI {
            get {
                return ((bool)(this["RIBC_IS_MEISHO_TANI"]));
            }
            set {
                this["RIBC_IS_MEISHO_TANI"] = value;
            }
        }

        /// <summary>
        /// RIBC option flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_IS_TOSHA {
            get {
                return ((bool)(this["RIBC_IS_TOSHA"]));
            }
            set {
                this["RIBC_IS_TOSHA"] = value;
            }
        }

        /// <summary>
        /// RIBC action flag paired with RIBC_MOJININSHIKI_NO.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_MOJININSHIKI_ACTION {
            get {
                return ((bool)(this["RIBC_MOJININSHIKI_ACTION"]));
            }
            set {
                this["RIBC_MOJININSHIKI_ACTION"] = value;
            }
        }

        /// <summary>
        /// Number partner of RIBC_MOJININSHIKI_ACTION, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RIBC_MOJININSHIKI_NO {
            get {
                return ((int)(this["RIBC_MOJININSHIKI_NO"]));
            }
            set {
                this["RIBC_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// RIBC NET flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_NET {
            get {
                return ((bool)(this["RIBC_NET"]));
            }
            set {
                this["RIBC_NET"] = value;
            }
        }

        /// <summary>
        /// RIBC TS flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_TS {
            get {
                return ((bool)(this["RIBC_TS"]));
            }
            set {
                this["RIBC_TS"] = value;
            }
        }

        /// <summary>
        /// First of eight RIBC YOBI flags, each its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI1 {
            get {
                return ((bool)(this["RIBC_YOBI1"]));
            }
            set {
                this["RIBC_YOBI1"] = value;
            }
        }

        /// <summary>
        /// Second RIBC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI2 {
            get {
                return ((bool)(this["RIBC_YOBI2"]));
            }
            set {
                this["RIBC_YOBI2"] = value;
            }
        }

        /// <summary>
        /// Third RIBC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI3 {
            get {
                return ((bool)(this["RIBC_YOBI3"]));
            }
            set {
                this["RIBC_YOBI3"] = value;
            }
        }

        /// <summary>
        /// Fourth RIBC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI4 {
            get {
                return ((bool)(this["RIBC_YOBI4"]));
            }
            set {
                this["RIBC_YOBI4"] = value;
            }
        }

        /// <summary>
        /// Fifth RIBC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI5 {
            get {
                return ((bool)(this["RIBC_YOBI5"]));
            }
            set {
                this["RIBC_YOBI5"] = value;
            }
        }

        /// <summary>
        /// Sixth RIBC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI6 {
            get {
                return ((bool)(this["RIBC_YOBI6"]));
            }
            set {
                this["RIBC_YOBI6"] = value;
            }
        }

        /// <summary>
        /// Seventh RIBC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI7 {
            get {
                return ((bool)(this["RIBC_YOBI7"]));
            }
            set {
                this["RIBC_YOBI7"] = value;
            }
        }

        /// <summary>
        /// Eighth and last RIBC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RIBC_YOBI8 {
            get {
                return ((bool)(this["RIBC_YOBI8"]));
            }
            set {
                this["RIBC_YOBI8"] = value;
            }
        }

        /// <summary>
        /// First of the SETSUBI_EXCEL mapping strings, one per column of the equipment Excel
        /// import, all defaulting to empty. Each holds whatever the import screen wrote for that
        /// column, and nothing here checks that the entries differ from one another, so two columns
        /// can be mapped to the same place.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_BIKO {
            get {
                return ((string)(this["SETSUBI_EXCEL_BIKO"]));
            }
            set {
                this["SETSUBI_EXCEL_BIKO"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_EXCEL mapping string, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_DAI_ICHI_KAISO_NM {
            get {
                return ((string)(this["SETSUBI_EXCEL_DAI_ICHI_KAISO_NM"]));
            }
            set {
                this["SETSUBI_EXCEL_DAI_ICHI_KAISO_NM"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_EXCEL mapping string, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_KAMOKU {
            get {
                return ((string)(this["SETSUBI_EXCEL_KAMOKU"]));
            }
            set {
                this["SETSUBI_EXCEL_KAMOKU"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_EXCEL mapping string, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_KIKAKU {
            get {
                return ((string)(this["SETSUBI_EXCEL_KIKAKU"]));
            }
            set {
                this["SETSUBI_EXCEL_KIKAKU"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_EXCEL mapping string, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_KINGAKU {
            get {
                return ((string)(this["SETSUBI_EXCEL_KINGAKU"]));
            }
            set {
                this["SETSUBI_EXCEL_KINGAKU"] = value;
            }
        }

        /// <summary>
        /// Start row for the SETSUBI_EXCEL details, typed int? with empty default text, so it reads
        /// null until set. Null is distinct from 0; a reader must decide how to treat null, and any
        /// int, negative included, is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public int? SETSUBI_EXCEL_MEISAI_KAISHI_GYO {
            get {
                return ((int?)(this["SETSUBI_EXCEL_MEISAI_KAISHI_GYO"]));
            }
            set {
                this["SETSUBI_EXCEL_MEISAI_KAISHI_GYO"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_EXCEL mapping string, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_MEISHO {
            get {
                return ((string)(this["SETSUBI_EXCEL_MEISHO"]));
            }
            set {
                this["SETSUBI_EXCEL_MEISHO"] = value;
            }
        }

        /// <summary>
        /// Rounding choice for the SETSUBI_EXCEL import, typed as the EFFECTIVE_TYPE enum. The
        /// default text 0 is parsed as a number into whichever member has value 0, and the unboxing
        /// cast needs a boxed EFFECTIVE_TYPE, which the typed setter guarantees.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public global::SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE SETSUBI_EXCEL_SHOSU_SHORI_KBN {
            get {
                return ((global::SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE)(this["SETSUBI_EXCEL_SHOSU_SHORI_KBN"]));
            }
            set {
                this["SETSUBI_EXCEL_SHOSU_SHORI_KBN"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_EXCEL mapping string, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_SURYO {
            get {
                return ((string)(this["SETSUBI_EXCEL_SURYO"]));
            }
            set {
                this["SETSUBI_EXCEL_SURYO"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_EXCEL mapping string, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_TANI {
            get {
                return ((string)(this["SETSUBI_EXCEL_TANI"]));
            }
            set {
                this["SETSUBI_EXCEL_TANI"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_EXCEL mapping string, default empty, the last column in the mapping set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SETSUBI_EXCEL_TANKA {
            get {
                return ((string)(this["SETSUBI_EXCEL_TANKA"]));
            }
            set {
                this["SETSUBI_EXCEL_TANKA"] = value;
            }
        }

        /// <summary>
        /// First of the SETSUBI_IFC import settings. This group keeps the detailed-study and
        /// character-recognition numbers without matching ACTION flags, then NET, TS and eight YOBI
        /// flags. This CHANGED flag starts false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_CHANGED {
            get {
                return ((bool)(this["SETSUBI_IFC_CHANGED"]));
            }
            set {
                this["SETSUBI_IFC_CHANGED"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_IFC detailed-study number, default 0, with no flag beside it in this group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SETSUBI_IFC_DETAILED_STUDY_NO {
            get {
                return ((int)(this["SETSUBI_IFC_DETAILED_STUDY_NO"]));
            }
            set {
                this["SETSUBI_IFC_DETAILED_STUDY_NO"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_IFC character-recognition number, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SETSUBI_IFC_MOJININSHIKI_NO {
            get {
                return ((int)(this["SETSUBI_IFC_MOJININSHIKI_NO"]));
            }
            set {
                this["SETSUBI_IFC_MOJININSHIKI_NO"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_IFC NET flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_NET {
            get {
                return ((bool)(this["SETSUBI_IFC_NET"]));
            }
            set {
                this["SETSUBI_IFC_NET"] = value;
            }
        }

        /// <summary>
        /// SETSUBI_IFC TS flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_TS {
            get {
                return ((bool)(this["SETSUBI_IFC_TS"]));
            }
            set {
                this["SETSUBI_IFC_TS"] = value;
            }
        }

        /// <summary>
        /// First of eight SETSUBI_IFC YOBI flags, each independent.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI1 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI1"]));
            }
            set {
                this["SETSUBI_IFC_YOBI1"] = value;
            }
        }

        /// <summary>
        /// Second SETSUBI_IFC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI2 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI2"]));
            }
            set {
                this["SETSUBI_IFC_YOBI2"] = value;
            }
        }

        /// <summary>
        /// Third SETSUBI_IFC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI3 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI3"]));
            }
            set {
                this["SETSUBI_IFC_YOBI3"] = value;
            }
        }

        /// <summary>
        /// Fourth SETSUBI_IFC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI4 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI4"]));
            }
            set {
                this["SETSUBI_IFC_YOBI4"] = value;
            }
        }

        /// <summary>
        /// Fifth SETSUBI_IFC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI5 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI5"]));
            }
            set {
                this["SETSUBI_IFC_YOBI5"] = value;
            }
        }

        /// <summary>
        /// Sixth SETSUBI_IFC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI6 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI6"]));
            }
            set {
                this["SETSUBI_IFC_YOBI6"] = value;
            }
        }

        /// <summary>
        /// Seventh SETSUBI_IFC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI7 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI7"]));
            }
            set {
                this["SETSUBI_IFC_YOBI7"] = value;
            }
        }

        /// <summary>
        /// Eighth and last SETSUBI_IFC YOBI flag, default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SETSUBI_IFC_YOBI8 {
            get {
                return ((bool)(this["SETSUBI_IFC_YOBI8"]));
            }
            set {
                this["SETSUBI_IFC_YOBI8"] = value;
            }
        }

        /// <summary>
        /// First of two SMN_KAISO keys, held as a string. Unlike the other empty defaults its
        /// default text is 1, so the first read returns the one-character string "1", not a number;
        /// a reader wanting an int must parse it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string SMN_KAISO_KEY_1 {
            get {
                return ((string)(this["SMN_KAISO_KEY_1"]));
            }
            set {
                this["SMN_KAISO_KEY_1"] = value;
            }
        }

        /// <summary>
        /// Second SMN_KAISO key, default empty, so only the first key has a value until one is
        /// saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMN_KAISO_KEY_2 {
            get {
                return ((string)(this["SMN_KAISO_KEY_2"]));
            }
            set {
                this["SMN_KAISO_KEY_2"] = value;
            }
        }

        /// <summary>
        /// First of two SMN_SHUKEI keys, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMN_SHUKEI_KEY_1 {
            get {
                return ((string)(this["SMN_SHUKEI_KEY_1"]));
            }
            set {
                this["SMN_SHUKEI_KEY_1"] = value;
            }
        }

        /// <summary>
        /// Second SMN_SHUKEI key, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMN_SHUKEI_KEY_2 {
            get {
                return ((string)(this["SMN_SHUKEI_KEY_2"]));
            }
            set {
                this["SMN_SHUKEI_KEY_2"] = value;
            }
        }

        /// <summary>
        /// Last selected target departments as an ArrayList with no default text, so the cast
        /// passes null through until a list is stored. The element type is whatever the writer put
        /// in, and readers must cast each element.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.ArrayList TAISHO_BUMON_LAST_SELECTED {
            get {
                return ((global::System.Collections.ArrayList)(this["TAISHO_BUMON_LAST_SELECTED"]));
            }
            set {
                this["TAISHO_BUMON_LAST_SELECTED"] = value;
            }
        }

        /// <summary>
        /// User-scoped bool, default false, paired in name with BIKO_RENDO but stored and read
        /// independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TANI_RENDO {
            get {
                return ((bool)(this["TANI_RENDO"]));
            }
            set {
                this["TANI_RENDO"] = value;
            }
        }

        /// <summary>
        /// User-scoped base text for template display, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TEMPLATE_HYOJI_BASE {
            get {
                return ((string)(this["TEMPLATE_HYOJI_BASE"]));
            }
            set {
                this["TEMPLATE_HYOJI_BASE"] = value;
            }
        }

        /// <summary>
        /// Template file name with a default xlsx name, so a first read returns that name rather
        /// than empty. Only the name is stored; where the file is looked for is up to the reader.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("材料比較表.xlsx")]
        public string TEMPLATE_ZAIRYO_HIKAKUHYO {
            get {
                return ((string)(this["TEMPLATE_ZAIRYO_HIKAKUHYO"]));
            }
            set {
                this["TEMPLATE_ZAIRYO_HIKAKUHYO"] = value;
            }
        }

        /// <summary>
        /// Int timeout value, default 0. No unit or range is enforced here, and a negative number
        /// is stored as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TmoutTime {
            get {
                return ((int)(this["TmoutTime"]));
            }
            set {
                this["TmoutTime"] = value;
            }
        }

        /// <summary>
        /// Int print area for the breakdown print, default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UCHIWAKE_PRINT_AREA {
            get {
                return ((int)(this["UCHIWAKE_PRINT_AREA"]));
            }
            set {
                this["UCHIWAKE_PRINT_AREA"] = value;
            }
        }

        /// <summary>
        /// User name text kept per user, default empty.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string USER_NAME {
            get {
                return ((string)(this["USER_NAME"]));
            }
            set {
                this["USER_NAME"] = value;
            }
        }

        /// <summary>
        /// Width saved as a string, unlike the double widths elsewhere in this class, so readers
        /// must parse it; empty text, the default, does not parse as a number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VE_SEARCH_WIDTH {
            get {
                return ((string)(this["VE_SEARCH_WIDTH"]));
            }
            set {
                this["VE_SEARCH_WIDTH"] = value;
            }
        }

        /// <summary>
        /// User-scoped workflow lock flag, default false, stored per user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WF_LOCK_MODE_OPCD6 {
            get {
                return ((bool)(this["WF_LOCK_MODE_OPCD6"]));
            }
            set {
                this["WF_LOCK_MODE_OPCD6"] = value;
            }
        }

        /// <summary>
        /// User-scoped bool, default false, paired in name with YOTO_SEKO_WIDTH.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool YOTO_SEKO_FLG {
            get {
                return ((bool)(this["YOTO_SEKO_FLG"]));
            }
            set {
                this["YOTO_SEKO_FLG"] = value;
            }
        }

        /// <summary>
        /// Width double, default 0.0, the last setting in the class. Until a width is saved the
        /// getter returns 0.0, so a reader applying it gets a zero width.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double YOTO_SEKO_WIDTH {
            get {
                return ((double)(this["YOTO_SEKO_WIDTH"]));
            }
            set {
                this["YOTO_SEKO_WIDTH"] = value;
            }
        }
    }
}
