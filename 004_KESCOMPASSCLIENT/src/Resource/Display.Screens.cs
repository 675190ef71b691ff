// Keys that the screens other than the estimate screens (those are in Display.E010.cs), the estimate's models and
// commands read and that no designer file of Display holds: the menus, project and building lists,
// behaviour settings, file imports and exports, outputs and analyses, master maintenance, material select,
// simulation, general search, Excel processing and the summary sheet.
// Display.resx holds the text of those that have one; the others read null
// until one is added.
namespace K_ESCOMPASS_CLIENT.Resource {
    internal partial class Display {

        /// <summary>
        /// Every property here works the same way. The getter passes a literal equal to its own
        /// name, with resourceCulture, to ResourceManager.GetString and returns the result
        /// unchanged and uncached. When resourceCulture is null, the lookup uses the calling
        /// thread's CurrentUICulture, then falls back through parent cultures to the neutral
        /// Display.resx text.
        /// </summary>
        internal static string BTN_BUNSEKI_PARAMETER {
            get {
                return ResourceManager.GetString("BTN_BUNSEKI_PARAMETER", resourceCulture);
            }
        }

        /// <summary>
        /// BTN_EXPAND and BTN_REDUCE are looked up independently, and nothing here ties them
        /// together as a pair. Each needs its own entry in every culture where the two texts should
        /// match.
        /// </summary>
        internal static string BTN_EXPAND {
            get {
                return ResourceManager.GetString("BTN_EXPAND", resourceCulture);
            }
        }

        /// <summary>
        /// Under the default ResourceManager settings the key comparison is case-sensitive. A resx
        /// entry spelled with different casing is not found, and this getter then returns null.
        /// </summary>
        internal static string BTN_OUTPUT_ALL {
            get {
                return ResourceManager.GetString("BTN_OUTPUT_ALL", resourceCulture);
            }
        }

        internal static string BTN_REDUCE {
            get {
                return ResourceManager.GetString("BTN_REDUCE", resourceCulture);
            }
        }

        /// <summary>
        /// A rename refactoring changes only the identifier and leaves the quoted key untouched.
        /// The property then keeps reading the old entry, and the two names drift apart without any
        /// build error.
        /// </summary>
        internal static string BTN_SCROLL_FIX {
            get {
                return ResourceManager.GetString("BTN_SCROLL_FIX", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the stored text as it is, with no trimming or formatting. Any value shown next
        /// to it is added by the caller.
        /// </summary>
        internal static string BTN_SUM_UP {
            get {
                return ResourceManager.GetString("BTN_SUM_UP", resourceCulture);
            }
        }

        /// <summary>
        /// CMP_TANKA_1 through CMP_TANKA_4 are four fixed properties, not an indexed lookup. Code
        /// that picks one by a number from 1 to 4 must map that number to a property itself. A
        /// fifth would need both a new property and a new resx entry.
        /// </summary>
        internal static string CMP_TANKA_1 {
            get {
                return ResourceManager.GetString("CMP_TANKA_1", resourceCulture);
            }
        }

        internal static string CMP_TANKA_2 {
            get {
                return ResourceManager.GetString("CMP_TANKA_2", resourceCulture);
            }
        }

        internal static string CMP_TANKA_3 {
            get {
                return ResourceManager.GetString("CMP_TANKA_3", resourceCulture);
            }
        }

        internal static string CMP_TANKA_4 {
            get {
                return ResourceManager.GetString("CMP_TANKA_4", resourceCulture);
            }
        }

        /// <summary>
        /// Shares the CMP_ prefix with the TANKA set but is looked up on its own. Nothing at run
        /// time groups it with those four.
        /// </summary>
        internal static string CMP_YOSO_CD {
            get {
                return ResourceManager.GetString("CMP_YOSO_CD", resourceCulture);
            }
        }

        /// <summary>
        /// If a caller passes this text to string.Format as the format, a null result throws
        /// ArgumentNullException. At least the neutral culture must therefore hold the entry.
        /// </summary>
        internal static string CONFIRM_UPDATE {
            get {
                return ResourceManager.GetString("CONFIRM_UPDATE", resourceCulture);
            }
        }

        /// <summary>
        /// Like the other DLG_ keys, this returns only the message text. Buttons, icons and the
        /// reaction to the answer belong to whichever screen shows it.
        /// </summary>
        internal static string DLG_ALL_CLEAR_CHECK {
            get {
                return ResourceManager.GetString("DLG_ALL_CLEAR_CHECK", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_CAPTION_ERR, DLG_ERROR, ERROR_TITLE and ErrTitle are four distinct keys, each with
        /// its own text. Editing one changes only the screens that read that exact property.
        /// </summary>
        internal static string DLG_CAPTION_ERR {
            get {
                return ResourceManager.GetString("DLG_CAPTION_ERR", resourceCulture);
            }
        }

        /// <summary>
        /// The key is passed to GetString exactly as written, so any later change to this literal
        /// must be made in Display.resx as well.
        /// </summary>
        internal static string DLG_CHUOSEN_TANKA_JOKEN {
            get {
                return ResourceManager.GetString("DLG_CHUOSEN_TANKA_JOKEN", resourceCulture);
            }
        }

        /// <summary>
        /// Each access performs a fresh lookup against the resource set for the culture in effect.
        /// A screen that needs the text several times during one operation can hold it in a local.
        /// </summary>
        internal static string DLG_CLOSE_CHECK {
            get {
                return ResourceManager.GetString("DLG_CLOSE_CHECK", resourceCulture);
            }
        }

        /// <summary>
        /// Because the getter returns whatever string the resx holds, any line breaks or separators
        /// in the text reach the dialog unchanged.
        /// </summary>
        internal static string DLG_CODECHECK_SAVE_CHECK {
            get {
                return ResourceManager.GetString("DLG_CODECHECK_SAVE_CHECK", resourceCulture);
            }
        }

        /// <summary>
        /// Sits among the DLG_ keys instead of with the other TXT_ keys. Position has no effect,
        /// since each getter finds its text by the quoted name, not by its order in the class.
        /// </summary>
        internal static string TXT_HONTAI_KOJI {
            get {
                return ResourceManager.GetString("TXT_HONTAI_KOJI", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_CONFIRM, DLG_QUESTION and DLG_MESSAGE are separate entries. Choosing the wrong
        /// property still compiles and shows a different text.
        /// </summary>
        internal static string DLG_CONFIRM {
            get {
                return ResourceManager.GetString("DLG_CONFIRM", resourceCulture);
            }
        }

        /// <summary>
        /// The three DLG_DELETE_ keys are fetched independently. A message built from more than one
        /// of them can mix texts from different cultures when only some keys have a localized
        /// entry, because fallback is decided per key.
        /// </summary>
        internal static string DLG_DELETE_CHECK {
            get {
                return ResourceManager.GetString("DLG_DELETE_CHECK", resourceCulture);
            }
        }

        internal static string DLG_DELETE_ERROR {
            get {
                return ResourceManager.GetString("DLG_DELETE_ERROR", resourceCulture);
            }
        }

        internal static string DLG_DELETE_TARGET {
            get {
                return ResourceManager.GetString("DLG_DELETE_TARGET", resourceCulture);
            }
        }

        /// <summary>
        /// Read at call time, so a change of CurrentUICulture between two reads can return
        /// different texts when resourceCulture is null.
        /// </summary>
        internal static string DLG_DOWNLOAD {
            get {
                return ResourceManager.GetString("DLG_DOWNLOAD", resourceCulture);
            }
        }

        internal static string DLG_ERROR {
            get {
                return ResourceManager.GetString("DLG_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// Returns a single string. If a screen shows this together with file or sheet names, it
        /// combines them itself.
        /// </summary>
        internal static string DLG_EXCEL_KAKO {
            get {
                return ResourceManager.GetString("DLG_EXCEL_KAKO", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_EXPORT and DLG_EXPORT_ERROR differ only by suffix, and GetString matches whole
        /// names. DLG_EXPORT never returns the error text.
        /// </summary>
        internal static string DLG_EXPORT {
            get {
                return ResourceManager.GetString("DLG_EXPORT", resourceCulture);
            }
        }

        internal static string DLG_EXPORT_ERROR {
            get {
                return ResourceManager.GetString("DLG_EXPORT_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// The four DLG_FILE_OUT_ keys differ only by suffix. A typo in any one quoted literal
        /// passes the compiler and shows up only as a null text on that dialog at run time.
        /// </summary>
        internal static string DLG_FILE_OUT_ERROR {
            get {
                return ResourceManager.GetString("DLG_FILE_OUT_ERROR", resourceCulture);
            }
        }

        internal static string DLG_FILE_OUT_INFO {
            get {
                return ResourceManager.GetString("DLG_FILE_OUT_INFO", resourceCulture);
            }
        }

        internal static string DLG_FILE_OUT_QUESTION {
            get {
                return ResourceManager.GetString("DLG_FILE_OUT_QUESTION", resourceCulture);
            }
        }

        internal static string DLG_FILE_OUT_TITLE {
            get {
                return ResourceManager.GetString("DLG_FILE_OUT_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// A plain string lookup. It opens no folder dialog and holds no path.
        /// </summary>
        internal static string DLG_FOLDER_SELECT {
            get {
                return ResourceManager.GetString("DLG_FOLDER_SELECT", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_GET_ERROR and DLG_GET_MASTER_ERROR are separate entries, so each can be worded
        /// differently per culture without affecting the other.
        /// </summary>
        internal static string DLG_GET_ERROR {
            get {
                return ResourceManager.GetString("DLG_GET_ERROR", resourceCulture);
            }
        }

        internal static string DLG_GET_MASTER_ERROR {
            get {
                return ResourceManager.GetString("DLG_GET_MASTER_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// Returned without any validation of its content. An empty resx value comes back as an
        /// empty string, while an absent entry comes back as null, and callers may treat the two
        /// differently.
        /// </summary>
        internal static string DLG_HACHUSAKI_HYOKA_HENSHU {
            get {
                return ResourceManager.GetString("DLG_HACHUSAKI_HYOKA_HENSHU", resourceCulture);
            }
        }

        internal static string DLG_HENSHU_KANRYO {
            get {
                return ResourceManager.GetString("DLG_HENSHU_KANRYO", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_HENSHU_KANRYO and DLG_HENSHU_SHIPAI are read through two unrelated getters. A caller
        /// choosing between them by outcome must make that choice itself.
        /// </summary>
        internal static string DLG_HENSHU_SHIPAI {
            get {
                return ResourceManager.GetString("DLG_HENSHU_SHIPAI", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_IMPORT, DLG_IMPORT_CHECK and DLG_IMPORT_ERROR are three independent keys. Adding
        /// another import message means adding both a property here and an entry in Display.resx.
        /// </summary>
        internal static string DLG_IMPORT {
            get {
                return ResourceManager.GetString("DLG_IMPORT", resourceCulture);
            }
        }

        internal static string DLG_IMPORT_CHECK {
            get {
                return ResourceManager.GetString("DLG_IMPORT_CHECK", resourceCulture);
            }
        }

        internal static string DLG_IMPORT_ERROR {
            get {
                return ResourceManager.GetString("DLG_IMPORT_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_INFORM, DLG_INFORMATION and DLG_INFO_TITLE are not aliases of one another. Each
        /// reads its own entry, and a caller switching between them changes the text shown.
        /// </summary>
        internal static string DLG_INFORM {
            get {
                return ResourceManager.GetString("DLG_INFORM", resourceCulture);
            }
        }

        internal static string DLG_INFORMATION {
            get {
                return ResourceManager.GetString("DLG_INFORMATION", resourceCulture);
            }
        }

        internal static string DLG_INFO_TITLE {
            get {
                return ResourceManager.GetString("DLG_INFO_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_INPUT_CHECK and DLG_INPUT_ERROR are fetched the same way. Only the key literal
        /// separates them.
        /// </summary>
        internal static string DLG_INPUT_CHECK {
            get {
                return ResourceManager.GetString("DLG_INPUT_CHECK", resourceCulture);
            }
        }

        internal static string DLG_INPUT_ERROR {
            get {
                return ResourceManager.GetString("DLG_INPUT_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// The three DLG_KAGAMI_ keys share a prefix but no code. Renaming the prefix means editing
        /// three literals and three resx names together.
        /// </summary>
        internal static string DLG_KAGAMI_ERROR {
            get {
                return ResourceManager.GetString("DLG_KAGAMI_ERROR", resourceCulture);
            }
        }

        internal static string DLG_KAGAMI_YOKOSHO {
            get {
                return ResourceManager.GetString("DLG_KAGAMI_YOKOSHO", resourceCulture);
            }
        }

        internal static string DLG_KAGAMI_YOKOSHO_ERROR {
            get {
                return ResourceManager.GetString("DLG_KAGAMI_YOKOSHO_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// If Display.resx has no usable resource set at all, GetString throws
        /// MissingManifestResourceException instead of returning null. The load-error text itself
        /// then cannot be read.
        /// </summary>
        internal static string DLG_LOAD_ERROR {
            get {
                return ResourceManager.GetString("DLG_LOAD_ERROR", resourceCulture);
            }
        }

        internal static string DLG_MEISAI_DETAIL_CHECK {
            get {
                return ResourceManager.GetString("DLG_MEISAI_DETAIL_CHECK", resourceCulture);
            }
        }

        /// <summary>
        /// The whole underscore-joined name is one key. GetString does not split it into parts or
        /// look up any of its segments separately.
        /// </summary>
        internal static string DLG_MEISAI_GAKUSHU_TOROKU_CHECK {
            get {
                return ResourceManager.GetString("DLG_MEISAI_GAKUSHU_TOROKU_CHECK", resourceCulture);
            }
        }

        internal static string DLG_MESSAGE {
            get {
                return ResourceManager.GetString("DLG_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        /// Returned fresh on each access, so a culture switched at run time shows up the next time
        /// a screen reads it, provided resourceCulture is null.
        /// </summary>
        internal static string DLG_MODE_KIRIKAE {
            get {
                return ResourceManager.GetString("DLG_MODE_KIRIKAE", resourceCulture);
            }
        }

        internal static string DLG_MODIFY {
            get {
                return ResourceManager.GetString("DLG_MODIFY", resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter here, this throws InvalidOperationException if the resx entry under
        /// this name holds a non-string value.
        /// </summary>
        internal static string DLG_MST_OUT_CHECK {
            get {
                return ResourceManager.GetString("DLG_MST_OUT_CHECK", resourceCulture);
            }
        }

        /// <summary>
        /// DLG_OPEN_FILE, DLG_OPEN_FILE_ERROR and DLG_OPEN_IMPORT_FILE are looked up separately. A
        /// screen needs each of them in the resx for its own dialog texts to appear.
        /// </summary>
        internal static string DLG_OPEN_FILE {
            get {
                return ResourceManager.GetString("DLG_OPEN_FILE", resourceCulture);
            }
        }

        internal static string DLG_OPEN_FILE_ERROR {
            get {
                return ResourceManager.GetString("DLG_OPEN_FILE_ERROR", resourceCulture);
            }
        }

        internal static string DLG_OPEN_IMPORT_FILE {
            get {
                return ResourceManager.GetString("DLG_OPEN_IMPORT_FILE", resourceCulture);
            }
        }

        /// <summary>
        /// Returns text only. Nothing here reads or stores any password value.
        /// </summary>
        internal static string DLG_PASS_CHANGE {
            get {
                return ResourceManager.GetString("DLG_PASS_CHANGE", resourceCulture);
            }
        }

        internal static string DLG_QUESTION {
            get {
                return ResourceManager.GetString("DLG_QUESTION", resourceCulture);
            }
        }

        /// <summary>
        /// Independent of DLG_LOAD_ERROR and DLG_GET_ERROR, even where a screen might show them in
        /// similar situations.
        /// </summary>
        internal static string DLG_REDISPLAY_ERROR {
            get {
                return ResourceManager.GetString("DLG_REDISPLAY_ERROR", resourceCulture);
            }
        }

        internal static string DLG_REGIST {
            get {
                return ResourceManager.GetString("DLG_REGIST", resourceCulture);
            }
        }

        /// <summary>
        /// Only the message text is fetched here. The output itself is produced wherever the caller
        /// writes it.
        /// </summary>
        internal static string DLG_SOLVIRIX_CSV_OUT {
            get {
                return ResourceManager.GetString("DLG_SOLVIRIX_CSV_OUT", resourceCulture);
            }
        }

        /// <summary>
        /// The trailing digits belong to the key literal, and GetString does no pattern matching.
        /// DLG_UPDATE_001, for example, would need its own property and entry.
        /// </summary>
        internal static string DLG_UPDATE_000 {
            get {
                return ResourceManager.GetString("DLG_UPDATE_000", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike the upper-case keys around it, this key uses mixed case. Because matching is
        /// case-sensitive by default, the resx entry must keep exactly this casing.
        /// </summary>
        internal static string DownloadTableComm {
            get {
                return ResourceManager.GetString("DownloadTableComm", resourceCulture);
            }
        }

        /// <summary>
        /// The key has no TXT_, DLG_ or WIN_ prefix. It is looked up exactly as E010_007 and is not
        /// derived from any other key.
        /// </summary>
        internal static string E010_007 {
            get {
                return ResourceManager.GetString("E010_007", resourceCulture);
            }
        }

        /// <summary>
        /// ERROR_TITLE and ErrTitle differ in spelling and case and are two separate entries.
        /// Updating one title does not update the other.
        /// </summary>
        internal static string ERROR_TITLE {
            get {
                return ResourceManager.GetString("ERROR_TITLE", resourceCulture);
            }
        }

        /// <summary>
        /// ERR_DIALOG_OPEN, ERR_UNEXPECTED_PROCESS and ERR_UNEXPECTED_VALUE are read one by one. A
        /// screen that reports a caught exception adds any exception details to this text itself.
        /// </summary>
        internal static string ERR_DIALOG_OPEN {
            get {
                return ResourceManager.GetString("ERR_DIALOG_OPEN", resourceCulture);
            }
        }

        internal static string ERR_UNEXPECTED_PROCESS {
            get {
                return ResourceManager.GetString("ERR_UNEXPECTED_PROCESS", resourceCulture);
            }
        }

        internal static string ERR_UNEXPECTED_VALUE {
            get {
                return ResourceManager.GetString("ERR_UNEXPECTED_VALUE", resourceCulture);
            }
        }

        /// <summary>
        /// The number is part of the key text and is not parsed. This property always reads the one
        /// entry named ErrID_0015.
        /// </summary>
        internal static string ErrID_0015 {
            get {
                return ResourceManager.GetString("ErrID_0015", resourceCulture);
            }
        }

        internal static string ErrTitle {
            get {
                return ResourceManager.GetString("ErrTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Returns one string for the whole message. If the text spans several lines in the resx,
        /// it comes back as a single value with its line breaks intact.
        /// </summary>
        internal static string FRM_MEISHO_TEKIYO_TREE_INFO {
            get {
                return ResourceManager.GetString("FRM_MEISHO_TEKIYO_TREE_INFO", resourceCulture);
            }
        }

        /// <summary>
        /// Returned exactly as stored. If the value contains control characters, they come back
        /// unchanged, since GetString does no trimming or escaping.
        /// </summary>
        internal static string Kaigyo {
            get {
                return ResourceManager.GetString("Kaigyo", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal must match the resx name character for character. Otherwise this getter
        /// and MSG_COFIRM_PASTE quietly return null.
        /// </summary>
        internal static string MSG_COFIRM_COL {
            get {
                return ResourceManager.GetString("MSG_COFIRM_COL", resourceCulture);
            }
        }

        internal static string MSG_COFIRM_PASTE {
            get {
                return ResourceManager.GetString("MSG_COFIRM_PASTE", resourceCulture);
            }
        }

        /// <summary>
        /// Read by its full code-like name. Neighbouring numbers have no properties in this part,
        /// and none is derived from this one.
        /// </summary>
        internal static string MSG_E0008097 {
            get {
                return ResourceManager.GetString("MSG_E0008097", resourceCulture);
            }
        }

        /// <summary>
        /// MSG_FAILED_PASTE, MSG_PASTE_ERROR, MSG_PASTE_COMPLETE and MSG_PASTE_SUCCESS are four
        /// separate entries. A paste routine that reports both success and failure must read the
        /// pair it means, since nothing here links them.
        /// </summary>
        internal static string MSG_FAILED_PASTE {
            get {
                return ResourceManager.GetString("MSG_FAILED_PASTE", resourceCulture);
            }
        }

        internal static string MSG_PASTE_COMPLETE {
            get {
                return ResourceManager.GetString("MSG_PASTE_COMPLETE", resourceCulture);
            }
        }

        internal static string MSG_PASTE_ERROR {
            get {
                return ResourceManager.GetString("MSG_PASTE_ERROR", resourceCulture);
            }
        }

        internal static string MSG_PASTE_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_PASTE_SUCCESS", resourceCulture);
            }
        }

        /// <summary>
        /// MSG_S010_DISPLOG_140, 141 and 142 are consecutive numbered keys. The getters do not
        /// derive one from another, so each needs its own resx entry, and a 143 would need a new
        /// property.
        /// </summary>
        internal static string MSG_S010_DISPLOG_140 {
            get {
                return ResourceManager.GetString("MSG_S010_DISPLOG_140", resourceCulture);
            }
        }

        internal static string MSG_S010_DISPLOG_141 {
            get {
                return ResourceManager.GetString("MSG_S010_DISPLOG_141", resourceCulture);
            }
        }

        internal static string MSG_S010_DISPLOG_142 {
            get {
                return ResourceManager.GetString("MSG_S010_DISPLOG_142", resourceCulture);
            }
        }

        /// <summary>
        /// Fetched once per access. A caller that loops over many imported rows and shows this text
        /// can read it once outside the loop and reuse it.
        /// </summary>
        internal static string MSG_UCHIWAKE_IMPORT {
            get {
                return ResourceManager.GetString("MSG_UCHIWAKE_IMPORT", resourceCulture);
            }
        }

        /// <summary>
        /// NoLocalFile and SyncMateFile use mixed-case keys like DownloadTableComm. Their resx
        /// names must keep the same capitals.
        /// </summary>
        internal static string NoLocalFile {
            get {
                return ResourceManager.GetString("NoLocalFile", resourceCulture);
            }
        }

        internal static string SyncMateFile {
            get {
                return ResourceManager.GetString("SyncMateFile", resourceCulture);
            }
        }

        /// <summary>
        /// The getter never inserts a number. Any count shown with this text is combined by the
        /// caller, and if the text is used as a format string, a null result makes string.Format
        /// throw.
        /// </summary>
        internal static string TXT_DATA_COUNT {
            get {
                return ResourceManager.GetString("TXT_DATA_COUNT", resourceCulture);
            }
        }

        /// <summary>
        /// The key ties to the E015 numbering only through its name. Nothing in this getter checks
        /// that an E015 screen is the one reading it.
        /// </summary>
        internal static string TXT_E015_005 {
            get {
                return ResourceManager.GetString("TXT_E015_005", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_JOUKINOTOORI_JALVOTRO, TXT_SHOHIZEIARI_JALVOTRO and TXT_SHOHIZEINASHI_JALVOTRO share
        /// a suffix but are three unrelated lookups. Choosing among them is left to the caller.
        /// </summary>
        internal static string TXT_JOUKINOTOORI_JALVOTRO {
            get {
                return ResourceManager.GetString("TXT_JOUKINOTOORI_JALVOTRO", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_KAMOKU_CD and TXT_KAMOKU_NM form a code and name pair only by naming. Each is
        /// fetched on its own and can fall back to a different culture.
        /// </summary>
        internal static string TXT_KAMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_CD", resourceCulture);
            }
        }

        internal static string TXT_KAMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_KAMOKU_NM", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_KEISHO_ONCHU and TXT_KEISHO_SAMA are separate entries. A caller that appends one of
        /// them to a name chooses which, since no rule here selects it.
        /// </summary>
        internal static string TXT_KEISHO_ONCHU {
            get {
                return ResourceManager.GetString("TXT_KEISHO_ONCHU", resourceCulture);
            }
        }

        internal static string TXT_KEISHO_SAMA {
            get {
                return ResourceManager.GetString("TXT_KEISHO_SAMA", resourceCulture);
            }
        }

        internal static string TXT_KIGAKU_MST {
            get {
                return ResourceManager.GetString("TXT_KIGAKU_MST", resourceCulture);
            }
        }

        /// <summary>
        /// Returns only the label text. The list of selectable values is not held or built here.
        /// </summary>
        internal static string TXT_KIJUN_NENDO_SELECT {
            get {
                return ResourceManager.GetString("TXT_KIJUN_NENDO_SELECT", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal is passed as written, so the resx name has to be spelled identically for
        /// this label to appear.
        /// </summary>
        internal static string TXT_OFFER_AGANCY_INPUT {
            get {
                return ResourceManager.GetString("TXT_OFFER_AGANCY_INPUT", resourceCulture);
            }
        }

        /// <summary>
        /// Not part of the numbered TXT_PARAM_nn family below despite the similar prefix. This
        /// literal and TXT_PARAMETER_TANKA_KEISANSHIKI begin with TXT_PARAMETER_ and are read on
        /// their own.
        /// </summary>
        internal static string TXT_PARAMETER_TANKA_CAL_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAMETER_TANKA_CAL_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAMETER_TANKA_KEISANSHIKI {
            get {
                return ResourceManager.GetString("TXT_PARAMETER_TANKA_KEISANSHIKI", resourceCulture);
            }
        }

        /// <summary>
        /// Opens five numbered groups, 01 to 05, each with the same twelve suffixes: AUTO_FLG,
        /// BUNDAI_KBN, BUNSYO_KBN, KEI_NM, NM, RT_F, RT_T and TANI01_NM to TANI05_NM, for 60
        /// properties in all. None takes the group number as an argument.
        /// </summary>
        internal static string TXT_PARAM_01_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_NM", resourceCulture);
            }
        }

        /// <summary>
        /// RT_F and RT_T are read as two unrelated keys, and nothing here keeps them consistent. A
        /// culture that localizes only one of them shows one localized and one fallback text side
        /// by side.
        /// </summary>
        internal static string TXT_PARAM_01_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_RT_F", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_RT_T", resourceCulture);
            }
        }

        /// <summary>
        /// TANI01_NM to TANI05_NM give five fixed slots per group. Group 03 with slot 02 selects
        /// TXT_PARAM_03_TANI02_NM, and a sixth slot has no property, so a caller indexing past 05
        /// has nothing to call.
        /// </summary>
        internal static string TXT_PARAM_01_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_01_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_01_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Second group, with the same twelve suffixes as group 01 and 02 in every key. A change to
        /// the shape of one group has to be repeated in all five to keep them aligned.
        /// </summary>
        internal static string TXT_PARAM_02_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_RT_F", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_RT_T", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_02_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_02_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Third group. Its getters differ from those of groups 01, 02, 04 and 05 only in the 03
        /// inside each key literal.
        /// </summary>
        internal static string TXT_PARAM_03_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_RT_F", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_RT_T", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_03_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_03_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Fourth group. As with the others, each of its twelve keys needs its own resx entry, or
        /// that label alone reads null.
        /// </summary>
        internal static string TXT_PARAM_04_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_RT_F", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_RT_T", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_04_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_04_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Last of the TXT_PARAM_ groups. 05 is the highest group with a property, so code counting
        /// groups from 1 stops at 5.
        /// </summary>
        internal static string TXT_PARAM_05_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_RT_F {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_RT_F", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_RT_T {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_RT_T", resourceCulture);
            }
        }

        /// <summary>
        /// Slot 01 of group 05. Groups and slots are both two-digit numbers in the key, for example
        /// TANI01 and not TANI1.
        /// </summary>
        internal static string TXT_PARAM_05_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_PARAM_05_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_PARAM_05_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Returns a caption only. The project and building list itself is filled elsewhere.
        /// </summary>
        internal static string TXT_PROJECTBUKEN_LIST {
            get {
                return ResourceManager.GetString("TXT_PROJECTBUKEN_LIST", resourceCulture);
            }
        }

        /// <summary>
        /// Independent of TXT_SHUMOKU_CD and TXT_SAIMOKU_CD. The three code labels share only the
        /// _CD ending.
        /// </summary>
        internal static string TXT_ROUTE_CD {
            get {
                return ResourceManager.GetString("TXT_ROUTE_CD", resourceCulture);
            }
        }

        /// <summary>
        /// The TXT_SAIMOKU_ family has four groups, 01 to 04, each with ten suffixes: AUTO_FLG,
        /// KEI_NM, NM, RT_F, RT_T and TANI01_NM to TANI05_NM. Unlike TXT_PARAM_ and TXT_SYOSAI_, it
        /// has no BUNDAI_KBN or BUNSYO_KBN key, so code that treats the three families alike must
        /// not ask for those here.
        /// </summary>
        internal static string TXT_SAIMOKU_01_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_RT_F {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_RT_F", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_RT_T {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_RT_T", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_01_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_01_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Second SAIMOKU group. Ten properties with 02 in every key literal, matching group 01
        /// suffix for suffix.
        /// </summary>
        internal static string TXT_SAIMOKU_02_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_RT_F {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_RT_F", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_RT_T {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_RT_T", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_02_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_02_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Third SAIMOKU group, laid out like 01 and 02. Its RT_F and RT_T keys are again separate
        /// lookups.
        /// </summary>
        internal static string TXT_SAIMOKU_03_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_RT_F {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_RT_F", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_RT_T {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_RT_T", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_03_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_03_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Fourth and last SAIMOKU group. There is no SAIMOKU group 05, unlike the TXT_PARAM_
        /// family, so a loop shared with that family must stop at 04 here.
        /// </summary>
        internal static string TXT_SAIMOKU_04_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_RT_F {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_RT_F", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_RT_T {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_RT_T", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_04_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_04_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_SAIMOKU_CD and TXT_SAIMOKU_NM belong to none of the numbered groups. Their keys
        /// carry no group number.
        /// </summary>
        internal static string TXT_SAIMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_CD", resourceCulture);
            }
        }

        internal static string TXT_SAIMOKU_NM {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Whatever text the resx holds comes back as a plain string. The getter does not check its
        /// form, so any check before use belongs to the caller.
        /// </summary>
        internal static string TXT_SELVODOR_URL {
            get {
                return ResourceManager.GetString("TXT_SELVODOR_URL", resourceCulture);
            }
        }

        /// <summary>
        /// Read like any other label. An empty value in the resx and an absent entry give an empty
        /// string and null respectively.
        /// </summary>
        internal static string TXT_SHITA_EMPTY_ROW {
            get {
                return ResourceManager.GetString("TXT_SHITA_EMPTY_ROW", resourceCulture);
            }
        }

        internal static string TXT_SHOHIZEIARI_JALVOTRO {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEIARI_JALVOTRO", resourceCulture);
            }
        }

        internal static string TXT_SHOHIZEINASHI_JALVOTRO {
            get {
                return ResourceManager.GetString("TXT_SHOHIZEINASHI_JALVOTRO", resourceCulture);
            }
        }

        /// <summary>
        /// Shares nothing with DLG_ERROR or the ERR_ keys. It reads only its own entry.
        /// </summary>
        internal static string TXT_SHORI_SIPPAI {
            get {
                return ResourceManager.GetString("TXT_SHORI_SIPPAI", resourceCulture);
            }
        }

        internal static string TXT_SHUMOKU_CD {
            get {
                return ResourceManager.GetString("TXT_SHUMOKU_CD", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_SURYO_JIDO is read independently of the AUTO_FLG labels in the numbered families.
        /// </summary>
        internal static string TXT_SURYO_JIDO {
            get {
                return ResourceManager.GetString("TXT_SURYO_JIDO", resourceCulture);
            }
        }

        /// <summary>
        /// Four TXT_SYOSAI_ groups, 01 to 04, carry the full twelve suffixes of the TXT_PARAM_
        /// groups, including BUNDAI_KBN and BUNSYO_KBN. There is no group 05, so a loop shared with
        /// TXT_PARAM_ has to stop one group earlier here.
        /// </summary>
        internal static string TXT_SYOSAI_01_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_RT_F {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_RT_F", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_RT_T {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_RT_T", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_01_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_01_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Second SYOSAI group, twelve keys with 02 in each. Like the others, it is fetched one
        /// property at a time.
        /// </summary>
        internal static string TXT_SYOSAI_02_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_RT_F {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_RT_F", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_RT_T {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_RT_T", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_02_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_02_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Third SYOSAI group. Its BUNDAI_KBN and BUNSYO_KBN keys have counterparts in TXT_PARAM_03
        /// but not in TXT_SAIMOKU_03.
        /// </summary>
        internal static string TXT_SYOSAI_03_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_RT_F {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_RT_F", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_RT_T {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_RT_T", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_03_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_03_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Fourth and last SYOSAI group. Adding a fifth would take twelve new properties and twelve
        /// new resx entries.
        /// </summary>
        internal static string TXT_SYOSAI_04_AUTO_FLG {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_AUTO_FLG", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_BUNDAI_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_BUNDAI_KBN", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_BUNSYO_KBN {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_BUNSYO_KBN", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_KEI_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_KEI_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_RT_F {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_RT_F", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_RT_T {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_RT_T", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_TANI01_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI01_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_TANI02_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI02_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_TANI03_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI03_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_TANI04_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI04_NM", resourceCulture);
            }
        }

        internal static string TXT_SYOSAI_04_TANI05_NM {
            get {
                return ResourceManager.GetString("TXT_SYOSAI_04_TANI05_NM", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_VERSION, TXT_VERSION1, TXT_VERSION1_CII, TXT_VERSION2, TXT_VERSION2_DAT,
        /// TXT_VERSION_INFO and TXT_VERSION_NOTHING are seven independent keys. None is built from
        /// another, so editing TXT_VERSION leaves TXT_VERSION1 unchanged.
        /// </summary>
        internal static string TXT_VERSION {
            get {
                return ResourceManager.GetString("TXT_VERSION", resourceCulture);
            }
        }

        internal static string TXT_VERSION1 {
            get {
                return ResourceManager.GetString("TXT_VERSION1", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix after TXT_VERSION1 is part of the key. GetString compares full names, so
        /// TXT_VERSION1 never returns this text.
        /// </summary>
        internal static string TXT_VERSION1_CII {
            get {
                return ResourceManager.GetString("TXT_VERSION1_CII", resourceCulture);
            }
        }

        internal static string TXT_VERSION2 {
            get {
                return ResourceManager.GetString("TXT_VERSION2", resourceCulture);
            }
        }

        internal static string TXT_VERSION2_DAT {
            get {
                return ResourceManager.GetString("TXT_VERSION2_DAT", resourceCulture);
            }
        }

        internal static string TXT_VERSION_INFO {
            get {
                return ResourceManager.GetString("TXT_VERSION_INFO", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the stored label only. Whether a version is present is decided by whichever
        /// screen reads it.
        /// </summary>
        internal static string TXT_VERSION_NOTHING {
            get {
                return ResourceManager.GetString("TXT_VERSION_NOTHING", resourceCulture);
            }
        }

        /// <summary>
        /// The TXT_VE_ keys are five separate lookups. A screen laying them out as column headings
        /// reads each one itself.
        /// </summary>
        internal static string TXT_VE_TUIKAHENKO_NAIYO {
            get {
                return ResourceManager.GetString("TXT_VE_TUIKAHENKO_NAIYO", resourceCulture);
            }
        }

        internal static string TXT_VE_UPDATE_USER {
            get {
                return ResourceManager.GetString("TXT_VE_UPDATE_USER", resourceCulture);
            }
        }

        internal static string TXT_VE_VECD_ADD_FLG {
            get {
                return ResourceManager.GetString("TXT_VE_VECD_ADD_FLG", resourceCulture);
            }
        }

        internal static string TXT_VE_ZUMEN_NO {
            get {
                return ResourceManager.GetString("TXT_VE_ZUMEN_NO", resourceCulture);
            }
        }

        internal static string TXT_VE_ZUSETSU_NO {
            get {
                return ResourceManager.GetString("TXT_VE_ZUSETSU_NO", resourceCulture);
            }
        }

        /// <summary>
        /// A caption only. No level value is kept or checked here.
        /// </summary>
        internal static string TXT_VIEW_LEVEL {
            get {
                return ResourceManager.GetString("TXT_VIEW_LEVEL", resourceCulture);
            }
        }

        /// <summary>
        /// The whole long name is one resx key. Shortening the property name would not shorten the
        /// literal, and the lookup would still use the long form.
        /// </summary>
        internal static string TXT_WARIKAKE_SIMULATION_KITEI_SETEI {
            get {
                return ResourceManager.GetString("TXT_WARIKAKE_SIMULATION_KITEI_SETEI", resourceCulture);
            }
        }

        /// <summary>
        /// The digit at the end belongs to the key and selects no variant; it is matched as plain
        /// text.
        /// </summary>
        internal static string TXT_WF_RBN_GROUP_OPCD6 {
            get {
                return ResourceManager.GetString("TXT_WF_RBN_GROUP_OPCD6", resourceCulture);
            }
        }

        internal static string TXT_WF_STASUS_CHECK {
            get {
                return ResourceManager.GetString("TXT_WF_STASUS_CHECK", resourceCulture);
            }
        }

        internal static string TXT_WINDOW_DISP {
            get {
                return ResourceManager.GetString("TXT_WINDOW_DISP", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_WP, TXT_WP_KATAKANA and TXT_WP_NOT_IMPORT differ by suffix only. TXT_WP returns just
        /// its own entry, not a shared prefix.
        /// </summary>
        internal static string TXT_WP {
            get {
                return ResourceManager.GetString("TXT_WP", resourceCulture);
            }
        }

        internal static string TXT_WP_KATAKANA {
            get {
                return ResourceManager.GetString("TXT_WP_KATAKANA", resourceCulture);
            }
        }

        internal static string TXT_WP_NOT_IMPORT {
            get {
                return ResourceManager.GetString("TXT_WP_NOT_IMPORT", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_YAKAN_KBN, TXT_YAKAN_KBN_LIST, TXT_YAKAN_MST and TXT_YAKAN_MST_SHEET are four
        /// entries, and a sheet or list title read from one does not update the others.
        /// </summary>
        internal static string TXT_YAKAN_KBN {
            get {
                return ResourceManager.GetString("TXT_YAKAN_KBN", resourceCulture);
            }
        }

        internal static string TXT_YAKAN_KBN_LIST {
            get {
                return ResourceManager.GetString("TXT_YAKAN_KBN_LIST", resourceCulture);
            }
        }

        internal static string TXT_YAKAN_MST {
            get {
                return ResourceManager.GetString("TXT_YAKAN_MST", resourceCulture);
            }
        }

        internal static string TXT_YAKAN_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_YAKAN_MST_SHEET", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_YAKUSHOKU1 and TXT_YAKUSHOKU2 are two fixed keys with no indexed access. A third
        /// would need both a property and an entry.
        /// </summary>
        internal static string TXT_YAKUSHOKU1 {
            get {
                return ResourceManager.GetString("TXT_YAKUSHOKU1", resourceCulture);
            }
        }

        internal static string TXT_YAKUSHOKU2 {
            get {
                return ResourceManager.GetString("TXT_YAKUSHOKU2", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_YAMADOME_HOSHIKI and TXT_YAMADOME_KEIKAKU are looked up separately with the same
        /// culture rule.
        /// </summary>
        internal static string TXT_YAMADOME_HOSHIKI {
            get {
                return ResourceManager.GetString("TXT_YAMADOME_HOSHIKI", resourceCulture);
            }
        }

        internal static string TXT_YAMADOME_KEIKAKU {
            get {
                return ResourceManager.GetString("TXT_YAMADOME_KEIKAKU", resourceCulture);
            }
        }

        internal static string TXT_YANE {
            get {
                return ResourceManager.GetString("TXT_YANE", resourceCulture);
            }
        }

        internal static string TXT_YEAR_NM {
            get {
                return ResourceManager.GetString("TXT_YEAR_NM", resourceCulture);
            }
        }

        /// <summary>
        /// Returned exactly as stored. Any amount shown with it is formatted and joined by the
        /// caller.
        /// </summary>
        internal static string TXT_YEN {
            get {
                return ResourceManager.GetString("TXT_YEN", resourceCulture);
            }
        }

        /// <summary>
        /// The five TXT_YOKOSHO keys share a prefix only. TXT_YOKOSHO_TITLE and
        /// TXT_YOKOSHO_TITLE_PRINT in particular are separate, so a screen title and a printed
        /// title can differ.
        /// </summary>
        internal static string TXT_YOKOSHO {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO", resourceCulture);
            }
        }

        internal static string TXT_YOKOSHO_AREA {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO_AREA", resourceCulture);
            }
        }

        internal static string TXT_YOKOSHO_FONT {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO_FONT", resourceCulture);
            }
        }

        internal static string TXT_YOKOSHO_TITLE {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO_TITLE", resourceCulture);
            }
        }

        internal static string TXT_YOKOSHO_TITLE_PRINT {
            get {
                return ResourceManager.GetString("TXT_YOKOSHO_TITLE_PRINT", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_YOSAN_CODE, TXT_YOSAN_KOMOKU_MST, TXT_YOSAN_NM and TXT_YOSAN_TENKAI are each fetched
        /// by full name, so renaming any one leaves the others untouched.
        /// </summary>
        internal static string TXT_YOSAN_CODE {
            get {
                return ResourceManager.GetString("TXT_YOSAN_CODE", resourceCulture);
            }
        }

        internal static string TXT_YOSAN_KOMOKU_MST {
            get {
                return ResourceManager.GetString("TXT_YOSAN_KOMOKU_MST", resourceCulture);
            }
        }

        internal static string TXT_YOSAN_NM {
            get {
                return ResourceManager.GetString("TXT_YOSAN_NM", resourceCulture);
            }
        }

        internal static string TXT_YOSAN_TENKAI {
            get {
                return ResourceManager.GetString("TXT_YOSAN_TENKAI", resourceCulture);
            }
        }

        internal static string TXT_YOSE_BETSU_KAKE_MST {
            get {
                return ResourceManager.GetString("TXT_YOSE_BETSU_KAKE_MST", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_YOSO_CD_FROM and TXT_YOSO_CD_TO are read one by one. A range label built from both
        /// joins them in the caller, with TXT_YOSO_CD_HALF as a third independent text.
        /// </summary>
        internal static string TXT_YOSO_CD_FROM {
            get {
                return ResourceManager.GetString("TXT_YOSO_CD_FROM", resourceCulture);
            }
        }

        internal static string TXT_YOSO_CD_HALF {
            get {
                return ResourceManager.GetString("TXT_YOSO_CD_HALF", resourceCulture);
            }
        }

        internal static string TXT_YOSO_CD_TO {
            get {
                return ResourceManager.GetString("TXT_YOSO_CD_TO", resourceCulture);
            }
        }

        internal static string TXT_YOSO_SEDAI_NM {
            get {
                return ResourceManager.GetString("TXT_YOSO_SEDAI_NM", resourceCulture);
            }
        }

        /// <summary>
        /// A label lookup only. The price value is not held here.
        /// </summary>
        internal static string TXT_YOTEI_KAKAKU {
            get {
                return ResourceManager.GetString("TXT_YOTEI_KAKAKU", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_YOTO, TXT_YOTO_KBN, TXT_YOTO_MST, TXT_YOTO_MST_SHEET and TXT_YOTO_SEKO_MST_SHEET all
        /// start with TXT_YOTO. GetString matches whole names, so none of them returns another's
        /// text.
        /// </summary>
        internal static string TXT_YOTO {
            get {
                return ResourceManager.GetString("TXT_YOTO", resourceCulture);
            }
        }

        internal static string TXT_YOTO_KBN {
            get {
                return ResourceManager.GetString("TXT_YOTO_KBN", resourceCulture);
            }
        }

        internal static string TXT_YOTO_MST {
            get {
                return ResourceManager.GetString("TXT_YOTO_MST", resourceCulture);
            }
        }

        internal static string TXT_YOTO_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_YOTO_MST_SHEET", resourceCulture);
            }
        }

        internal static string TXT_YOTO_SEKO_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_YOTO_SEKO_MST_SHEET", resourceCulture);
            }
        }

        /// <summary>
        /// Spelled YOUTO where the neighbouring keys use YOTO. The lookup uses exactly this
        /// literal, so the resx entry must too.
        /// </summary>
        internal static string TXT_YOUTO_AFTER {
            get {
                return ResourceManager.GetString("TXT_YOUTO_AFTER", resourceCulture);
            }
        }

        internal static string TXT_YUKA_KAJU {
            get {
                return ResourceManager.GetString("TXT_YUKA_KAJU", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_YUKO_MENSEKI and TXT_YUKO_RATE are separate labels. Nothing here computes or stores
        /// the values they caption.
        /// </summary>
        internal static string TXT_YUKO_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_YUKO_MENSEKI", resourceCulture);
            }
        }

        internal static string TXT_YUKO_RATE {
            get {
                return ResourceManager.GetString("TXT_YUKO_RATE", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_ZAIRYO_MASTER and TXT_ZAIRYO_SUNPO are read independently of the material select
        /// screen's WIN_ title key.
        /// </summary>
        internal static string TXT_ZAIRYO_MASTER {
            get {
                return ResourceManager.GetString("TXT_ZAIRYO_MASTER", resourceCulture);
            }
        }

        internal static string TXT_ZAIRYO_SUNPO {
            get {
                return ResourceManager.GetString("TXT_ZAIRYO_SUNPO", resourceCulture);
            }
        }

        internal static string TXT_ZENKAKU_HANKAKU_HENKAN {
            get {
                return ResourceManager.GetString("TXT_ZENKAKU_HANKAKU_HENKAN", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal is passed as written. The getter knows nothing about the settings it may
        /// caption.
        /// </summary>
        internal static string TXT_ZENNOMEX_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_ZENNOMEX_SETTINGS", resourceCulture);
            }
        }

        internal static string TXT_ZENPAN {
            get {
                return ResourceManager.GetString("TXT_ZENPAN", resourceCulture);
            }
        }

        internal static string TXT_ZEN_RETSU {
            get {
                return ResourceManager.GetString("TXT_ZEN_RETSU", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_ZEN_RETSU and TXT_ZEN_SHEET_OUT are separate entries from TXT_ZENPAN and
        /// TXT_ZENKAKU_HANKAKU_HENKAN, despite sharing the TXT_ZEN start.
        /// </summary>
        internal static string TXT_ZEN_SHEET_OUT {
            get {
                return ResourceManager.GetString("TXT_ZEN_SHEET_OUT", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_ZERO_DELETE and TXT_ZERO_DELETE_DESCRIPTION form a label and description pair by
        /// name only. Each can fall back to a different culture if only one is localized.
        /// </summary>
        internal static string TXT_ZERO_DELETE {
            get {
                return ResourceManager.GetString("TXT_ZERO_DELETE", resourceCulture);
            }
        }

        internal static string TXT_ZERO_DELETE_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_ZERO_DELETE_DESCRIPTION", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_ZERO_INJI and TXT_ZERO_ONLY are two more fixed texts. Which one a screen shows is
        /// chosen by that screen.
        /// </summary>
        internal static string TXT_ZERO_INJI {
            get {
                return ResourceManager.GetString("TXT_ZERO_INJI", resourceCulture);
            }
        }

        internal static string TXT_ZERO_ONLY {
            get {
                return ResourceManager.GetString("TXT_ZERO_ONLY", resourceCulture);
            }
        }

        internal static string TXT_ZOKU {
            get {
                return ResourceManager.GetString("TXT_ZOKU", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_ZOKU, TXT_ZOKUSEI, TXT_ZOKUSEI_COLOR_SETTINGS and TXT_ZOKUSEI_KBN are four distinct
        /// entries. The shorter names are not prefixes the longer ones fall back to.
        /// </summary>
        internal static string TXT_ZOKUSEI {
            get {
                return ResourceManager.GetString("TXT_ZOKUSEI", resourceCulture);
            }
        }

        internal static string TXT_ZOKUSEI_COLOR_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_ZOKUSEI_COLOR_SETTINGS", resourceCulture);
            }
        }

        internal static string TXT_ZOKUSEI_KBN {
            get {
                return ResourceManager.GetString("TXT_ZOKUSEI_KBN", resourceCulture);
            }
        }

        internal static string TXT_ZYUKOSU {
            get {
                return ResourceManager.GetString("TXT_ZYUKOSU", resourceCulture);
            }
        }

        /// <summary>
        /// UploadComm, UploadError and UploadStop keep the mixed-case style of DownloadTableComm.
        /// Matching stays case-sensitive, so UPLOADCOMM would read null.
        /// </summary>
        internal static string UploadComm {
            get {
                return ResourceManager.GetString("UploadComm", resourceCulture);
            }
        }

        internal static string UploadError {
            get {
                return ResourceManager.GetString("UploadError", resourceCulture);
            }
        }

        internal static string UploadStop {
            get {
                return ResourceManager.GetString("UploadStop", resourceCulture);
            }
        }

        /// <summary>
        /// WC043_010_HENSHU and WC043_010_SHINKI_TOKO begin with WC rather than WIN. They are
        /// ordinary keys read the same way.
        /// </summary>
        internal static string WC043_010_HENSHU {
            get {
                return ResourceManager.GetString("WC043_010_HENSHU", resourceCulture);
            }
        }

        internal static string WC043_010_SHINKI_TOKO {
            get {
                return ResourceManager.GetString("WC043_010_SHINKI_TOKO", resourceCulture);
            }
        }

        /// <summary>
        /// Declared in the partial class Display like the rest. Declaring the same name in another
        /// part of Display, such as a designer file, fails the build with a duplicate member.
        /// </summary>
        internal static string WIN_041_010 {
            get {
                return ResourceManager.GetString("WIN_041_010", resourceCulture);
            }
        }

        internal static string WIN_A001_020 {
            get {
                return ResourceManager.GetString("WIN_A001_020", resourceCulture);
            }
        }

        /// <summary>
        /// The WIN_ keys below return one string each. The part after WIN_ is only key text for
        /// GetString and is never parsed.
        /// </summary>
        internal static string WIN_B010_010 {
            get {
                return ResourceManager.GetString("WIN_B010_010", resourceCulture);
            }
        }

        internal static string WIN_B010_011 {
            get {
                return ResourceManager.GetString("WIN_B010_011", resourceCulture);
            }
        }

        internal static string WIN_B010_012 {
            get {
                return ResourceManager.GetString("WIN_B010_012", resourceCulture);
            }
        }

        internal static string WIN_B010_013 {
            get {
                return ResourceManager.GetString("WIN_B010_013", resourceCulture);
            }
        }

        internal static string WIN_B010_014 {
            get {
                return ResourceManager.GetString("WIN_B010_014", resourceCulture);
            }
        }

        internal static string WIN_B010_015 {
            get {
                return ResourceManager.GetString("WIN_B010_015", resourceCulture);
            }
        }

        internal static string WIN_B010_016 {
            get {
                return ResourceManager.GetString("WIN_B010_016", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_B010_016_HYOJUN and WIN_B010_019_BUKEN extend a numbered key with a suffix. They are
        /// separate entries, not variants that GetString picks between.
        /// </summary>
        internal static string WIN_B010_016_HYOJUN {
            get {
                return ResourceManager.GetString("WIN_B010_016_HYOJUN", resourceCulture);
            }
        }

        internal static string WIN_B010_017 {
            get {
                return ResourceManager.GetString("WIN_B010_017", resourceCulture);
            }
        }

        internal static string WIN_B010_018 {
            get {
                return ResourceManager.GetString("WIN_B010_018", resourceCulture);
            }
        }

        internal static string WIN_B010_019 {
            get {
                return ResourceManager.GetString("WIN_B010_019", resourceCulture);
            }
        }

        internal static string WIN_B010_019_BUKEN {
            get {
                return ResourceManager.GetString("WIN_B010_019_BUKEN", resourceCulture);
            }
        }

        internal static string WIN_B010_024 {
            get {
                return ResourceManager.GetString("WIN_B010_024", resourceCulture);
            }
        }

        internal static string WIN_B010_025 {
            get {
                return ResourceManager.GetString("WIN_B010_025", resourceCulture);
            }
        }

        internal static string WIN_B010_026 {
            get {
                return ResourceManager.GetString("WIN_B010_026", resourceCulture);
            }
        }

        internal static string WIN_C010_010 {
            get {
                return ResourceManager.GetString("WIN_C010_010", resourceCulture);
            }
        }

        internal static string WIN_C010_030 {
            get {
                return ResourceManager.GetString("WIN_C010_030", resourceCulture);
            }
        }

        /// <summary>
        /// The full name, suffix included, is the key. A shorter WIN_C018_010 would be a different
        /// entry.
        /// </summary>
        internal static string WIN_C018_010_SELECT_MOTO_TEI_KBN {
            get {
                return ResourceManager.GetString("WIN_C018_010_SELECT_MOTO_TEI_KBN", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_C020_010_INSERT and WIN_C020_010_UPDATE are two titles. A screen used for both
        /// adding and editing reads whichever matches its mode.
        /// </summary>
        internal static string WIN_C020_010_INSERT {
            get {
                return ResourceManager.GetString("WIN_C020_010_INSERT", resourceCulture);
            }
        }

        internal static string WIN_C020_010_MITSUMORIKI {
            get {
                return ResourceManager.GetString("WIN_C020_010_MITSUMORIKI", resourceCulture);
            }
        }

        internal static string WIN_C020_010_PROJECT_CODE {
            get {
                return ResourceManager.GetString("WIN_C020_010_PROJECT_CODE", resourceCulture);
            }
        }

        internal static string WIN_C020_010_PROJECT_NAME {
            get {
                return ResourceManager.GetString("WIN_C020_010_PROJECT_NAME", resourceCulture);
            }
        }

        internal static string WIN_C020_010_SHITEN {
            get {
                return ResourceManager.GetString("WIN_C020_010_SHITEN", resourceCulture);
            }
        }

        internal static string WIN_C020_010_UPDATE {
            get {
                return ResourceManager.GetString("WIN_C020_010_UPDATE", resourceCulture);
            }
        }

        internal static string WIN_C020_020 {
            get {
                return ResourceManager.GetString("WIN_C020_020", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_C020_020, WIN_C020_020_DATA_SIZE and WIN_C020_020_DATA_STATUS are three entries. The
        /// base key does not supply text for the suffixed ones.
        /// </summary>
        internal static string WIN_C020_020_DATA_SIZE {
            get {
                return ResourceManager.GetString("WIN_C020_020_DATA_SIZE", resourceCulture);
            }
        }

        internal static string WIN_C020_020_DATA_STATUS {
            get {
                return ResourceManager.GetString("WIN_C020_020_DATA_STATUS", resourceCulture);
            }
        }

        /// <summary>
        /// INSERT and UPDATE each come with and without _PJ, giving four separate titles. A caller
        /// must pick both the mode and the variant.
        /// </summary>
        internal static string WIN_C030_010_INSERT {
            get {
                return ResourceManager.GetString("WIN_C030_010_INSERT", resourceCulture);
            }
        }

        internal static string WIN_C030_010_INSERT_PJ {
            get {
                return ResourceManager.GetString("WIN_C030_010_INSERT_PJ", resourceCulture);
            }
        }

        internal static string WIN_C030_010_UPDATE {
            get {
                return ResourceManager.GetString("WIN_C030_010_UPDATE", resourceCulture);
            }
        }

        internal static string WIN_C030_010_UPDATE_PJ {
            get {
                return ResourceManager.GetString("WIN_C030_010_UPDATE_PJ", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_C031_010_DATA and WIN_C031_010_MASTER are read independently, and neither falls back
        /// to the other.
        /// </summary>
        internal static string WIN_C031_010_DATA {
            get {
                return ResourceManager.GetString("WIN_C031_010_DATA", resourceCulture);
            }
        }

        internal static string WIN_C031_010_MASTER {
            get {
                return ResourceManager.GetString("WIN_C031_010_MASTER", resourceCulture);
            }
        }

        internal static string WIN_C031_011_PRINT_SETTEI {
            get {
                return ResourceManager.GetString("WIN_C031_011_PRINT_SETTEI", resourceCulture);
            }
        }

        internal static string WIN_C031_030 {
            get {
                return ResourceManager.GetString("WIN_C031_030", resourceCulture);
            }
        }

        internal static string WIN_C032_010 {
            get {
                return ResourceManager.GetString("WIN_C032_010", resourceCulture);
            }
        }

        internal static string WIN_C040_010 {
            get {
                return ResourceManager.GetString("WIN_C040_010", resourceCulture);
            }
        }

        internal static string WIN_C042_010 {
            get {
                return ResourceManager.GetString("WIN_C042_010", resourceCulture);
            }
        }

        internal static string WIN_C044_010 {
            get {
                return ResourceManager.GetString("WIN_C044_010", resourceCulture);
            }
        }

        internal static string WIN_C050_010 {
            get {
                return ResourceManager.GetString("WIN_C050_010", resourceCulture);
            }
        }

        internal static string WIN_C062_010 {
            get {
                return ResourceManager.GetString("WIN_C062_010", resourceCulture);
            }
        }

        internal static string WIN_C062_010_EXPORT {
            get {
                return ResourceManager.GetString("WIN_C062_010_EXPORT", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_C090_010_1 and WIN_C090_010_2 are two fixed numbered keys with no lookup by index.
        /// </summary>
        internal static string WIN_C090_010_1 {
            get {
                return ResourceManager.GetString("WIN_C090_010_1", resourceCulture);
            }
        }

        internal static string WIN_C090_010_2 {
            get {
                return ResourceManager.GetString("WIN_C090_010_2", resourceCulture);
            }
        }

        internal static string WIN_C100_010 {
            get {
                return ResourceManager.GetString("WIN_C100_010", resourceCulture);
            }
        }

        internal static string WIN_C110_010 {
            get {
                return ResourceManager.GetString("WIN_C110_010", resourceCulture);
            }
        }

        internal static string WIN_C110_011 {
            get {
                return ResourceManager.GetString("WIN_C110_011", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_C120_010_BUKEN and WIN_C120_010_MASTER share the WIN_C120_010 start but return
        /// different texts.
        /// </summary>
        internal static string WIN_C120_010_BUKEN {
            get {
                return ResourceManager.GetString("WIN_C120_010_BUKEN", resourceCulture);
            }
        }

        internal static string WIN_C120_010_MASTER {
            get {
                return ResourceManager.GetString("WIN_C120_010_MASTER", resourceCulture);
            }
        }

        internal static string WIN_C131_010 {
            get {
                return ResourceManager.GetString("WIN_C131_010", resourceCulture);
            }
        }

        /// <summary>
        /// Caption text only. No capacity figure is read or held here.
        /// </summary>
        internal static string WIN_C160_001_DATA_USE_CAPACITY {
            get {
                return ResourceManager.GetString("WIN_C160_001_DATA_USE_CAPACITY", resourceCulture);
            }
        }

        internal static string WIN_C170_010 {
            get {
                return ResourceManager.GetString("WIN_C170_010", resourceCulture);
            }
        }

        internal static string WIN_C180_010 {
            get {
                return ResourceManager.GetString("WIN_C180_010", resourceCulture);
            }
        }

        /// <summary>
        /// The WIN_D000 keys are five separate lookups numbered 001, 002, 010, 020 and 021, each
        /// matched in full.
        /// </summary>
        internal static string WIN_D000_001 {
            get {
                return ResourceManager.GetString("WIN_D000_001", resourceCulture);
            }
        }

        internal static string WIN_D000_002 {
            get {
                return ResourceManager.GetString("WIN_D000_002", resourceCulture);
            }
        }

        internal static string WIN_D000_010 {
            get {
                return ResourceManager.GetString("WIN_D000_010", resourceCulture);
            }
        }

        internal static string WIN_D000_020 {
            get {
                return ResourceManager.GetString("WIN_D000_020", resourceCulture);
            }
        }

        internal static string WIN_D000_021 {
            get {
                return ResourceManager.GetString("WIN_D000_021", resourceCulture);
            }
        }

        internal static string WIN_D040_010 {
            get {
                return ResourceManager.GetString("WIN_D040_010", resourceCulture);
            }
        }

        internal static string WIN_D040_020 {
            get {
                return ResourceManager.GetString("WIN_D040_020", resourceCulture);
            }
        }

        internal static string WIN_D090_010 {
            get {
                return ResourceManager.GetString("WIN_D090_010", resourceCulture);
            }
        }

        /// <summary>
        /// Defined in this part even though its code begins with E010. Which file of Display holds
        /// a member has no effect at run time.
        /// </summary>
        internal static string WIN_E010_180 {
            get {
                return ResourceManager.GetString("WIN_E010_180", resourceCulture);
            }
        }

        internal static string WIN_E012_010 {
            get {
                return ResourceManager.GetString("WIN_E012_010", resourceCulture);
            }
        }

        internal static string WIN_E012_030 {
            get {
                return ResourceManager.GetString("WIN_E012_030", resourceCulture);
            }
        }

        internal static string WIN_E012_040 {
            get {
                return ResourceManager.GetString("WIN_E012_040", resourceCulture);
            }
        }

        internal static string WIN_E013_010 {
            get {
                return ResourceManager.GetString("WIN_E013_010", resourceCulture);
            }
        }

        internal static string WIN_E014_010 {
            get {
                return ResourceManager.GetString("WIN_E014_010", resourceCulture);
            }
        }

        /// <summary>
        /// The three WIN_E014_011_ keys share a prefix only. Each suffix selects its own resx
        /// entry.
        /// </summary>
        internal static string WIN_E014_011_CHOTATSU_BUNRUI {
            get {
                return ResourceManager.GetString("WIN_E014_011_CHOTATSU_BUNRUI", resourceCulture);
            }
        }

        internal static string WIN_E014_011_MEISHO_BUNRUI {
            get {
                return ResourceManager.GetString("WIN_E014_011_MEISHO_BUNRUI", resourceCulture);
            }
        }

        internal static string WIN_E014_011_TEISHUTSU_KAKERITSU {
            get {
                return ResourceManager.GetString("WIN_E014_011_TEISHUTSU_KAKERITSU", resourceCulture);
            }
        }

        internal static string WIN_E015_010 {
            get {
                return ResourceManager.GetString("WIN_E015_010", resourceCulture);
            }
        }

        internal static string WIN_E015_020 {
            get {
                return ResourceManager.GetString("WIN_E015_020", resourceCulture);
            }
        }

        internal static string WIN_E016_010 {
            get {
                return ResourceManager.GetString("WIN_E016_010", resourceCulture);
            }
        }

        internal static string WIN_E016_020 {
            get {
                return ResourceManager.GetString("WIN_E016_020", resourceCulture);
            }
        }

        internal static string WIN_E017_010 {
            get {
                return ResourceManager.GetString("WIN_E017_010", resourceCulture);
            }
        }

        internal static string WIN_E020_010 {
            get {
                return ResourceManager.GetString("WIN_E020_010", resourceCulture);
            }
        }

        internal static string WIN_E020_011 {
            get {
                return ResourceManager.GetString("WIN_E020_011", resourceCulture);
            }
        }

        internal static string WIN_E020_012 {
            get {
                return ResourceManager.GetString("WIN_E020_012", resourceCulture);
            }
        }

        internal static string WIN_E030_010 {
            get {
                return ResourceManager.GetString("WIN_E030_010", resourceCulture);
            }
        }

        internal static string WIN_E030_011 {
            get {
                return ResourceManager.GetString("WIN_E030_011", resourceCulture);
            }
        }

        internal static string WIN_E030_012 {
            get {
                return ResourceManager.GetString("WIN_E030_012", resourceCulture);
            }
        }

        internal static string WIN_E030_013 {
            get {
                return ResourceManager.GetString("WIN_E030_013", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_E030_015 and WIN_E030_015_OP12 are distinct keys, and the _OP12 one does not fall
        /// back to the plain one.
        /// </summary>
        internal static string WIN_E030_015 {
            get {
                return ResourceManager.GetString("WIN_E030_015", resourceCulture);
            }
        }

        internal static string WIN_E030_015_OP12 {
            get {
                return ResourceManager.GetString("WIN_E030_015_OP12", resourceCulture);
            }
        }

        internal static string WIN_E030_016 {
            get {
                return ResourceManager.GetString("WIN_E030_016", resourceCulture);
            }
        }

        internal static string WIN_E030_017 {
            get {
                return ResourceManager.GetString("WIN_E030_017", resourceCulture);
            }
        }

        internal static string WIN_E030_018 {
            get {
                return ResourceManager.GetString("WIN_E030_018", resourceCulture);
            }
        }

        internal static string WIN_E030_019 {
            get {
                return ResourceManager.GetString("WIN_E030_019", resourceCulture);
            }
        }

        internal static string WIN_E085_010 {
            get {
                return ResourceManager.GetString("WIN_E085_010", resourceCulture);
            }
        }

        /// <summary>
        /// The WIN_E100 keys run 010, 020, 030, 040, 041 and 042. Each is a fixed property, with no
        /// arithmetic on the numbers.
        /// </summary>
        internal static string WIN_E100_010 {
            get {
                return ResourceManager.GetString("WIN_E100_010", resourceCulture);
            }
        }

        internal static string WIN_E100_020 {
            get {
                return ResourceManager.GetString("WIN_E100_020", resourceCulture);
            }
        }

        internal static string WIN_E100_030 {
            get {
                return ResourceManager.GetString("WIN_E100_030", resourceCulture);
            }
        }

        internal static string WIN_E100_040 {
            get {
                return ResourceManager.GetString("WIN_E100_040", resourceCulture);
            }
        }

        internal static string WIN_E100_041 {
            get {
                return ResourceManager.GetString("WIN_E100_041", resourceCulture);
            }
        }

        internal static string WIN_E100_042 {
            get {
                return ResourceManager.GetString("WIN_E100_042", resourceCulture);
            }
        }

        internal static string WIN_E110_020 {
            get {
                return ResourceManager.GetString("WIN_E110_020", resourceCulture);
            }
        }

        internal static string WIN_E120_010 {
            get {
                return ResourceManager.GetString("WIN_E120_010", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_E120_010 and WIN_E120_010_1 are two entries. Appending _1 selects a different text,
        /// not a variant of the first.
        /// </summary>
        internal static string WIN_E120_010_1 {
            get {
                return ResourceManager.GetString("WIN_E120_010_1", resourceCulture);
            }
        }

        internal static string WIN_E130_001 {
            get {
                return ResourceManager.GetString("WIN_E130_001", resourceCulture);
            }
        }

        internal static string WIN_E130_002 {
            get {
                return ResourceManager.GetString("WIN_E130_002", resourceCulture);
            }
        }

        internal static string WIN_E140_010 {
            get {
                return ResourceManager.GetString("WIN_E140_010", resourceCulture);
            }
        }

        /// <summary>
        /// Declared here, while the F010 status texts live in Display.F010.cs. Both are members of
        /// the same class, so moving one between the files changes nothing at run time.
        /// </summary>
        internal static string WIN_F010_010 {
            get {
                return ResourceManager.GetString("WIN_F010_010", resourceCulture);
            }
        }

        internal static string WIN_F010_020 {
            get {
                return ResourceManager.GetString("WIN_F010_020", resourceCulture);
            }
        }

        internal static string WIN_F010_030 {
            get {
                return ResourceManager.GetString("WIN_F010_030", resourceCulture);
            }
        }

        internal static string WIN_F010_040 {
            get {
                return ResourceManager.GetString("WIN_F010_040", resourceCulture);
            }
        }

        internal static string WIN_G010_010 {
            get {
                return ResourceManager.GetString("WIN_G010_010", resourceCulture);
            }
        }

        internal static string WIN_G010_020 {
            get {
                return ResourceManager.GetString("WIN_G010_020", resourceCulture);
            }
        }

        internal static string WIN_G020_010 {
            get {
                return ResourceManager.GetString("WIN_G020_010", resourceCulture);
            }
        }

        internal static string WIN_G040_010 {
            get {
                return ResourceManager.GetString("WIN_G040_010", resourceCulture);
            }
        }

        internal static string WIN_G040_020 {
            get {
                return ResourceManager.GetString("WIN_G040_020", resourceCulture);
            }
        }

        internal static string WIN_G050_010 {
            get {
                return ResourceManager.GetString("WIN_G050_010", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_G060 with no suffix and WIN_G060_010 are different keys. GetString matches the whole
        /// name and never a prefix.
        /// </summary>
        internal static string WIN_G060 {
            get {
                return ResourceManager.GetString("WIN_G060", resourceCulture);
            }
        }

        internal static string WIN_G060_010 {
            get {
                return ResourceManager.GetString("WIN_G060_010", resourceCulture);
            }
        }

        internal static string WIN_G060_011 {
            get {
                return ResourceManager.GetString("WIN_G060_011", resourceCulture);
            }
        }

        internal static string WIN_G060_012 {
            get {
                return ResourceManager.GetString("WIN_G060_012", resourceCulture);
            }
        }

        internal static string WIN_G070_010 {
            get {
                return ResourceManager.GetString("WIN_G070_010", resourceCulture);
            }
        }

        internal static string WIN_G080_010 {
            get {
                return ResourceManager.GetString("WIN_G080_010", resourceCulture);
            }
        }

        internal static string WIN_G090_010 {
            get {
                return ResourceManager.GetString("WIN_G090_010", resourceCulture);
            }
        }

        /// <summary>
        /// The WIN_H000 keys 010 to 050 are five separate titles read one property at a time.
        /// </summary>
        internal static string WIN_H000_010 {
            get {
                return ResourceManager.GetString("WIN_H000_010", resourceCulture);
            }
        }

        internal static string WIN_H000_020 {
            get {
                return ResourceManager.GetString("WIN_H000_020", resourceCulture);
            }
        }

        internal static string WIN_H000_030 {
            get {
                return ResourceManager.GetString("WIN_H000_030", resourceCulture);
            }
        }

        internal static string WIN_H000_040 {
            get {
                return ResourceManager.GetString("WIN_H000_040", resourceCulture);
            }
        }

        internal static string WIN_H000_050 {
            get {
                return ResourceManager.GetString("WIN_H000_050", resourceCulture);
            }
        }

        internal static string WIN_H070_010 {
            get {
                return ResourceManager.GetString("WIN_H070_010", resourceCulture);
            }
        }

        internal static string WIN_H080_010 {
            get {
                return ResourceManager.GetString("WIN_H080_010", resourceCulture);
            }
        }

        internal static string WIN_J010_010 {
            get {
                return ResourceManager.GetString("WIN_J010_010", resourceCulture);
            }
        }

        internal static string WIN_J020_010 {
            get {
                return ResourceManager.GetString("WIN_J020_010", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_J030_010_1 to WIN_J030_010_4 are four fixed keys. A caller selecting by the trailing
        /// number maps it to a property itself.
        /// </summary>
        internal static string WIN_J030_010_1 {
            get {
                return ResourceManager.GetString("WIN_J030_010_1", resourceCulture);
            }
        }

        internal static string WIN_J030_010_2 {
            get {
                return ResourceManager.GetString("WIN_J030_010_2", resourceCulture);
            }
        }

        internal static string WIN_J030_010_3 {
            get {
                return ResourceManager.GetString("WIN_J030_010_3", resourceCulture);
            }
        }

        internal static string WIN_J030_010_4 {
            get {
                return ResourceManager.GetString("WIN_J030_010_4", resourceCulture);
            }
        }

        internal static string WIN_J030_020 {
            get {
                return ResourceManager.GetString("WIN_J030_020", resourceCulture);
            }
        }

        internal static string WIN_K0A0_015 {
            get {
                return ResourceManager.GetString("WIN_K0A0_015", resourceCulture);
            }
        }

        /// <summary>
        /// The WIN_N010 keys run 010 to 060 in steps of ten. Each reads its own entry, and no key
        /// is computed from another.
        /// </summary>
        internal static string WIN_N010_010 {
            get {
                return ResourceManager.GetString("WIN_N010_010", resourceCulture);
            }
        }

        internal static string WIN_N010_020 {
            get {
                return ResourceManager.GetString("WIN_N010_020", resourceCulture);
            }
        }

        internal static string WIN_N010_030 {
            get {
                return ResourceManager.GetString("WIN_N010_030", resourceCulture);
            }
        }

        internal static string WIN_N010_040 {
            get {
                return ResourceManager.GetString("WIN_N010_040", resourceCulture);
            }
        }

        internal static string WIN_N010_050 {
            get {
                return ResourceManager.GetString("WIN_N010_050", resourceCulture);
            }
        }

        internal static string WIN_N010_060 {
            get {
                return ResourceManager.GetString("WIN_N010_060", resourceCulture);
            }
        }

        internal static string WIN_N020_010 {
            get {
                return ResourceManager.GetString("WIN_N020_010", resourceCulture);
            }
        }

        /// <summary>
        /// Uses a word suffix where the neighbouring WIN_ keys use numbers. It is looked up the
        /// same way.
        /// </summary>
        internal static string WIN_VE_SEARCH {
            get {
                return ResourceManager.GetString("WIN_VE_SEARCH", resourceCulture);
            }
        }

        internal static string WIN_X000_010 {
            get {
                return ResourceManager.GetString("WIN_X000_010", resourceCulture);
            }
        }

        internal static string WIN_X010_010 {
            get {
                return ResourceManager.GetString("WIN_X010_010", resourceCulture);
            }
        }

        internal static string WIN_X020_010 {
            get {
                return ResourceManager.GetString("WIN_X020_010", resourceCulture);
            }
        }

        internal static string WIN_X030_010 {
            get {
                return ResourceManager.GetString("WIN_X030_010", resourceCulture);
            }
        }

        internal static string WIN_X030_012 {
            get {
                return ResourceManager.GetString("WIN_X030_012", resourceCulture);
            }
        }

        internal static string WIN_X030_020 {
            get {
                return ResourceManager.GetString("WIN_X030_020", resourceCulture);
            }
        }

        internal static string WIN_X040_010 {
            get {
                return ResourceManager.GetString("WIN_X040_010", resourceCulture);
            }
        }

        internal static string WIN_X060_010 {
            get {
                return ResourceManager.GetString("WIN_X060_010", resourceCulture);
            }
        }

        internal static string WIN_X060_011 {
            get {
                return ResourceManager.GetString("WIN_X060_011", resourceCulture);
            }
        }

        internal static string WIN_X060_013 {
            get {
                return ResourceManager.GetString("WIN_X060_013", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_X060_0181 and WIN_X060_0182 carry four-digit suffixes where the neighbouring X060
        /// keys carry three. The lookup compares names as text, so 0181 matches neither 018 nor
        /// 181.
        /// </summary>
        internal static string WIN_X060_0181 {
            get {
                return ResourceManager.GetString("WIN_X060_0181", resourceCulture);
            }
        }

        internal static string WIN_X060_0182 {
            get {
                return ResourceManager.GetString("WIN_X060_0182", resourceCulture);
            }
        }

        internal static string WIN_X060_020 {
            get {
                return ResourceManager.GetString("WIN_X060_020", resourceCulture);
            }
        }

        /// <summary>
        /// WIN_Z010_010 and WIN_Z010_011 are adjacent numbers but unrelated lookups.
        /// </summary>
        internal static string WIN_Z010_010 {
            get {
                return ResourceManager.GetString("WIN_Z010_010", resourceCulture);
            }
        }

        internal static string WIN_Z010_011 {
            get {
                return ResourceManager.GetString("WIN_Z010_011", resourceCulture);
            }
        }

        internal static string WIN_Z020_010 {
            get {
                return ResourceManager.GetString("WIN_Z020_010", resourceCulture);
            }
        }

        internal static string WIN_Z040_010 {
            get {
                return ResourceManager.GetString("WIN_Z040_010", resourceCulture);
            }
        }

        internal static string WIN_Z050_010 {
            get {
                return ResourceManager.GetString("WIN_Z050_010", resourceCulture);
            }
        }

        internal static string WIN_Z060_010 {
            get {
                return ResourceManager.GetString("WIN_Z060_010", resourceCulture);
            }
        }

        internal static string WIN_Z070_010 {
            get {
                return ResourceManager.GetString("WIN_Z070_010", resourceCulture);
            }
        }

        /// <summary>
        /// The TXT_LCA_ keys come after the WIN_ block. Their position in the class does not affect
        /// the lookup.
        /// </summary>
        internal static string TXT_LCA_ATSU_HENKO {
            get {
                return ResourceManager.GetString("TXT_LCA_ATSU_HENKO", resourceCulture);
            }
        }

        internal static string TXT_LCA_BUI {
            get {
                return ResourceManager.GetString("TXT_LCA_BUI", resourceCulture);
            }
        }

        internal static string TXT_LCA_BUZAI {
            get {
                return ResourceManager.GetString("TXT_LCA_BUZAI", resourceCulture);
            }
        }

        internal static string TXT_LCA_TAISHO {
            get {
                return ResourceManager.GetString("TXT_LCA_TAISHO", resourceCulture);
            }
        }

        internal static string TXT_LCA_TANI {
            get {
                return ResourceManager.GetString("TXT_LCA_TANI", resourceCulture);
            }
        }

        /// <summary>
        /// TXT_LCA_TANI and TXT_LCA_TANI_KANSAN_KEISU are separate entries, and the longer name
        /// never returns the shorter one's text.
        /// </summary>
        internal static string TXT_LCA_TANI_KANSAN_KEISU {
            get {
                return ResourceManager.GetString("TXT_LCA_TANI_KANSAN_KEISU", resourceCulture);
            }
        }

        /// <summary>
        /// Placed last, out of the alphabetical run of WIN_ keys. Order does not matter, since each
        /// getter reads by its own quoted name.
        /// </summary>
        internal static string WIN_O010_010 {
            get {
                return ResourceManager.GetString("WIN_O010_010", resourceCulture);
            }
        }
    }
}
