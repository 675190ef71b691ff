/*
 * Copies a user-chosen .xlsx or .csv into a temporary working workbook, shows one sheet of it in a
 * spread grid, and lets child dialogs apply processing steps to that workbook. Each step follows
 * one cycle: buffered grid edits are flushed into the file, a child window changes the file, and
 * Excel interop recalculates or freezes panes and saves it. openExcelFile then rereads the book,
 * setWindowText rebuilds the check lists and the model reloads the grid. Per-sheet processing
 * flags survive rereads in SheetOperatedState, and lockButtonMode blocks closing while a child
 * window or Excel is open.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using GC_CLIENT_CUSTOM;
    using GrapeCity.Windows.SpreadGrid;
    using IG_CLIENT_CUSTOM;
    using SYMETEC_CLIENT_CUSTOM;
    using BRATEFEN.Utility;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using Microsoft.VisualBasic;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;

    using Excel = Microsoft.Office.Interop.Excel;
    using xlCreator = JalvoRia.ExcelCreator;

    /// <summary>
    /// Excel加工処理画面のロジック
    /// </summary>
    public partial class X060_011_ExcelKakoShoriNew : KXamRibbonWindow
    {
        // *** 宣言・変数 ***

        // 列指定編集用
        private X060_013_ExcelRetsuShitei excelRetsuShitei;

        // 基本加工編集用
        private X060_012_ExcelKihonEdit excelKihonEdit;

        // 改相設定用
        private X060_016_ExcelKaisoNoSettei excelKaisoSettei;

        // その他用
        private X060_017_ExcelOtherSettei sonotaWin;

        // 名称変更用
        private X060_018_MeishoHenkan excelMeishoHenkan;

        // 文字抽出移動用
        private X060_019_MojiChushutsuIdou excelMojiChushutsuIdou;

        // 改相No振る用
        private X060_020_KaisoNoFuru excelKaisoNoFuru;

        // 読込ファイル情報
        public UdtExcelKakoInfo sentakuInfo { get; set; }

        // 処理内容
        private VmExcelKakoShori kakoInfo { get; set; }

        // 処理内容
        private VmExcelKakoShori kakoInfo2 { get; set; }

        // 加工Mdel
        private X060_ExcelKakoNew kakoShori { get; set; }

        // 改相指定Mdel
        private ObservableCollection<VmExcelKakoKaisoShitei> kaisoInfo { get; set; }

        /// <summary>
        /// オープンの命令プロパティ。
        /// </summary>
        protected OpenFileDialog opendiag { get; set; }

        /// <summary>
        /// テンポラリディレクトリ。
        /// </summary>
        protected DirectoryInfo tmpDir { get; set; }

        /// <summary>
        /// Excelハンドルプロパティ。
        /// </summary>
        protected FileInfo excelForPrint { get; set; }

        /// <summary>
        /// エクセル操作用変数。
        /// </summary>
        protected xlCreator.Xlsx.XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// 取込み対象のシートリストプロパテイ。
        /// </summary>
        private List<string> torikomiTargetSheetList { get; set; }

        /// <summary>
        /// Last range selected in the grid, captured by excelkakou_SelectionChanged.
        /// setSpreadLastCurPosition reselects it once and then sets it back to null, so each
        /// capture is applied at most one time.
        /// </summary>
        private CellRange curCr { get; set; }

        /// <summary>
        /// データ取込みフォームからの戻りプロパティ。
        /// </summary>
        private System.Windows.Forms.DialogResult formResult { get; set; }

        /// <summary>
        /// Set after a child step or an Excel session succeeds, and cleared only after a successful
        /// save. While it is true, closing the window asks whether to save first.
        /// </summary>
        public bool isEdited { get; set; }  // 編集情報アリ？

        /// <summary>
        /// Set by the close button just before Close, so X060_011_Closing can tell a button close
        /// from a title-bar close. The closing handler resets it before it shows its prompt.
        /// </summary>
        public bool isCancel { get; set; }                      // 処理中止ボタン選択

        /// <summary>
        /// Cell whose formula tooltip is currently tied to the pointer. excelkakou_MouseMove uses
        /// it to do nothing while the pointer stays on the same cell; it is null when no cell is
        /// being tracked.
        /// </summary>
        private CellHitTestInfo prevCellInfo { get; set; }      // ツールチップ表示用

        /// <summary>
        /// Mirrors the argument of the last lockButtons call. False means a child window or an
        /// Excel session is active, and X060_011_Closing then cancels every close attempt.
        /// </summary>
        private bool lockButtonMode { get; set; }               // ロック中モード

        /// <summary>
        /// Pending edits from the other-settings step, added through addSonotaCellIndex and written
        /// by saveSonotaEdit, which then replaces the set. Because the element is a struct, two
        /// entries whose fields are all equal collapse into one.
        /// </summary>
        private HashSet<CrllIndexDelIns> cellSonotaChangeList { get; set; }        // セル情報リスト

        /// <summary>
        /// Cells numbered by do_RenbanFuru. Only position, flags and colours are recorded, so
        /// numbering the same cell twice keeps a single entry until saveRenbanFuruEdit writes and
        /// resets the set.
        /// </summary>
        private HashSet<CrllIndexDelIns> cellRenBanChangeList { get; set; }        // セル情報リスト

        /// <summary>
        /// While true, sheet_SelectionChanged still flushes edits and updates the sheet number and
        /// column list, but skips reloading the grid, because the caller reloads it itself right
        /// afterwards.
        /// </summary>
        private bool selectSheetnoViewFlg { get; set; } = false;   // Sheetselectのエクセル読込のし直しスキップフラグ

        /// <summary>
        /// Set when opening a new .xlsx made a hidden or very hidden sheet visible.
        /// X060_011_ContentRendered shows one notice and clears it.
        /// </summary>
        private bool excelsheetvisibleflg { get; set; } = false;   // 非表示シートがあったら表示フラグ

        // シートごとの加工状態
        public Dictionary<string, SHEET_STATE> SheetOperatedState
        {
            // Keyed by sheet name. addSheetStateDictionary seeds, extends and prunes it on every
            // reread, so its keys follow the current sheet list of the working book.
            get { return this._SheetOperatedState; }
            set { this._SheetOperatedState = value; }
        }

        /// <summary>
        /// Reused formula tooltip. excelkakou_MouseMove replaces it with a new instance for each
        /// formula cell, so this first instance only receives the IsOpen = false calls made before
        /// any formula cell was hovered.
        /// </summary>
        private System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();

        // オプションから色変更用
        public Brush spkako_noedit_color = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.KAKO_NOEDIT_COLOR));

        /// <summary>
        /// Colour code written to the workbook for a byte-count cell whose count is within its
        /// limit; its grid counterpart is the brush above, read from the KAKO_NOEDIT_COLOR setting.
        /// </summary>
        public xlCreator.xlColor xlkako_noedit_color = (xlCreator.xlColor)1879048241;

        /// <summary>
        /// Grid brush built from the KAKO_EDIT_COLOR setting; it is the grid counterpart of the
        /// over-limit colour code below.
        /// </summary>
        public Brush spkako_overbyte_color = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.KAKO_EDIT_COLOR));

        /// <summary>
        /// Written by the public bytefomulaset overload as the background of a byte-count cell
        /// whose count is strictly greater than the limit read from the sheet.
        /// </summary>
        public xlCreator.xlColor xlkako_overbyte_color = (xlCreator.xlColor)1879048245;

        // spread編集中の文字は青色固定
        public Brush spkako_Edit_color = Brushes.Blue;

        /// <summary>
        /// Workbook colour code paired with the fixed blue brush used for text being edited in the
        /// grid.
        /// </summary>
        public xlCreator.xlColor xlkako_Edit_color = (xlCreator.xlColor)1879048204;

        /// <summary>
        /// Backing store for SheetOperatedState. It starts empty, so the first
        /// addSheetStateDictionary call seeds every sheet with NONE and ignores the operation it is
        /// given.
        /// </summary>
        private Dictionary<string, SHEET_STATE> _SheetOperatedState = new Dictionary<string, SHEET_STATE>();

        private BackgroundWorker xlBw = new BackgroundWorker();

        // Excel編集時のシート名
        private string cur_sheetnm = string.Empty;

        private struct CellIndex
        {
            public int rowIdx { get; set; }

            public int colIdx { get; set; }
        }

        /// <summary>
        /// One pending change to a workbook cell or row. As a HashSet element it uses default
        /// struct equality, which compares every field, including editVal through its Equals;
        /// editRenban keeps otherwise identical edits apart.
        /// </summary>
        private struct CrllIndexDelIns
        {
            public int editRenban { get; set; }

            public int rowIdx { get; set; }

            public int colIdx { get; set; }

            /// <summary>
            /// When true, saveSonotaEdit deletes row rowIdx and ignores every other field of the
            /// entry.
            /// </summary>
            public Boolean delFlg { get; set; }

            public Boolean insFlg { get; set; }

            /// <summary>
            /// Zero means leave the font colour as it is; any other value is written as FontColor2.
            /// </summary>
            public xlCreator.xlColor foreColor { get; set; }

            /// <summary>
            /// Zero means leave the background as it is; any other value is written as BackColor2.
            /// </summary>
            public xlCreator.xlColor backColor { get; set; }

            /// <summary>
            /// Only when true is editVal written; a null editVal is then written as an empty string
            /// and the cell's formula is cleared.
            /// </summary>
            public bool editValFlg { get; set; }

            public object editVal { get; set; }

            /// <summary>
            /// When true and colIdx is MEISHO_SU or KIKAKU_SU, saveSonotaEdit rewrites the LENB
            /// byte-count formula in that cell; for other columns it has no effect.
            /// </summary>
            public bool editByteSetFlg { get; set; }
        }

        public enum CHECKONOFF_TYPE : int
        {
            ALLROWDISP,     // すべての行を表示
        }

        /// <summary>
        /// preview_Click and preview_Click2 use these eighteen members, numbered 0 to 17, only as
        /// the range of accepted HanyoMeishoKbn codes; a button whose code falls outside that range
        /// does nothing.
        /// </summary>
        public enum CHECKBOX_TYPE : int
        {
            MOJIRETSU_KUHAKU_SAKUJO,
            ZENKAKU_HANKAKU_HENKAN,
            QUOTATIONCHIKAN,
            KUHAKUGYO_SAKUJO,
            ATAIHARITSUKE,
            KAIGYOCODE_SAKUJO,
            NAMETEIGI_SAKUJO,
            ERRORCELL_SAKUJO,
            SHOSIKISETTEI,
            MOJISUSEIGEN,
            MOJICHUSHUTSU,
            TANKAKUHAKU_KINGAKUNYURYOKU,
            KAISOMEISHO_SEIKEI,
            SHEETKETSUGO,
            DOUITSUMOJI_SAKUJO,
            MEISHO_CELLBUNKATSU,
            KIKAKU_CELLBUNKATSU,
            ITHIBANKUHAKU_ORIKAESU,
        }

        /// <summary>
        /// 加工情報
        /// </summary>
        public enum PROC_TYPE : int
        {
            /// <summary>
            /// The values double as positions in kakoInfo.CheckList: setWindowText adds the items
            /// in exactly this order and setExcelKakoView indexes the list by these values, so
            /// reordering either side breaks the visibility updates.
            /// </summary>
            KIHONSEIKEI,
            RETSU_SHITEI,
            MEISHO_HENKOU,
            MOJI_CHUSHUTSU,
            KAISO_NO_FURU,
            KAISO_NO_SETTEI,
            SONOTA,
            /// <summary>
            /// Placeholder row with no caption; setExcelKakoView keeps it hidden and preview_Click
            /// sends it to its default case.
            /// </summary>
            BLANK1,
            RENBAN_FURU,
        }

        /// <summary>
        /// Positions in kakoInfo2.CheckList, the second list shown in checkBoxList2. Only
        /// RENBAN_FURU is acted on by preview_Click2.
        /// </summary>
        public enum PROC_TYPE2 : int
        {
            RENBAN_FURU,
            KAISO_NO_FURU,
        }

        /// <summary>
        /// Stored in kakoInfo.ShoriType as the current wizard step. next_Click steps up from KIHON
        /// or KAISO, and back_Click steps down, closing the window when already at KIHON.
        /// </summary>
        private enum SHORI_TYPE : int
        {
            KIHON,
            KAISO,
            ETC
        }

        /// <summary>
        ///  実績報告書 Excelの列
        /// </summary>
        public enum COL : int
        {
            /// <summary>
            /// Zero-based column indexes shared by the grid and the workbook, matching the column
            /// argument of XlsxCreator.Pos. MEISHO_SU (17) and KIKAKU_SU (18) hold the byte counts
            /// of MEISHO (5) and KIKAKU (6).
            /// </summary>
            RENBAN,
            TEI_KAKE,
            KOSU_SHUBETSU,
            BUGAKARI,
            KAISO,
            MEISHO,
            KIKAKU,
            SURYO,
            TANI,
            TANKA,
            KINGAKU,
            TEIKA,
            BIKO,
            BIKO2,
            BIKO3,
            KEISAN_KINGAKU,
            SAGAKU,
            MEISHO_SU,
            KIKAKU_SU
        }

        /// <summary>
        /// Bit flags, but NONE is 1 rather than 0, so combining NONE with another flag would set an
        /// extra bit; addSheetStateDictionary ORs two states only when neither is NONE. Example:
        /// DELETE_SPACE (2) with COLUMN_SPRECIFICATE (4) gives 6.
        /// </summary>
        [System.Flags]
        public enum SHEET_STATE : int
        {
            NONE = 1,                                   // 変更なし
            DELETE_SPACE = 1 << 1,                      // 空行・空列削除
            COLUMN_SPRECIFICATE = 1 << 2,               // 列指定
        }

        /// <summary>
        /// オープンする。
        /// </summary>
        public X060_011_ExcelKakoShoriNew(OpenFileDialog loadData)
        {
            // Must run first, because openExcelFile binds the sheet list and hierarchy grid that
            // InitializeComponent creates. The change sets are created after the file is opened,
            // which is safe since openExcelFile does not touch them.
            this.InitializeComponent();

            // 読込んだファイル情報
            this.openExcelFile(loadData, true, SHEET_STATE.NONE);

            this.cellSonotaChangeList = new HashSet<CrllIndexDelIns>();         // 初期化
            this.cellRenBanChangeList = new HashSet<CrllIndexDelIns>();         // 初期化

            // Starts unlocked so the window can close normally; lockButtons(false) flips this
            // while a child window or Excel is open.
            this.lockButtonMode = true;
            this.isCancel = false;
        }

        /// <summary>
        /// OpenFileDialogで選択したファイルの読込
        /// </summary>
        /// <param name="loadData">読み込んだOpenFileDialog</param>
        /// <param name="isNew">true:初見で処理する。false:再処理</param>
        /// <param name="operation">シートに対して行った加工</param>
        /// <returns></returns>
        bool openExcelFile(OpenFileDialog loadData, bool isNew, SHEET_STATE operation)
        {
            // *** 変数宣言 ***
            List<UdtExcelKakoColumnName> list;

            // Every call starts from fresh objects, which is why every caller reruns setWindowText
            // afterwards: the new kakoInfo has no CheckList until then, and setExcelKakoView
            // indexes that list.
            this.sentakuInfo = new UdtExcelKakoInfo();

            // 処理内容
            this.kakoInfo = new VmExcelKakoShori() { ShoriType = (int)SHORI_TYPE.KIHON };

            // 連番振る用の処理内容
            this.kakoInfo2 = new VmExcelKakoShori() { ShoriType = (int)SHORI_TYPE.KIHON };

            // Bindings now point at the new kakoInfo, dropping any check-list state held by the
            // previous one.
            this.DataContext = this.kakoInfo;

            // 改相指定のグリッドを設定
            this.kaisoInfo = new ObservableCollection<VmExcelKakoKaisoShitei>();
            this.kaisoShitei.ItemsSource = this.kaisoInfo;

            // OpenFIleDialogをプロパティに代入
            this.opendiag = loadData;

            // True copies the user's file into a new temporary workbook; false rereads the working
            // copy already named by excelForPrint after a step has changed it. Extensions are
            // compared after StrConv Narrow turns full-width characters into half-width ones, so a
            // full-width extension also matches.
            if (isNew)
            {
                //読込んだファイルの拡張子を判断し、処理内容を分ける
                if (Strings.StrConv(Path.GetExtension(this.opendiag.FileName), VbStrConv.Narrow, 0).ToLower() == ".xlsx")
                {
                    // テンポラリディレクトリと保存用ファイル名の作成
                    this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, "【ES加工中】" + (ExcelUtility.UpdateExcelFileName(Path.GetFileNameWithoutExtension(this.opendiag.FileName))) + ".xlsx");

                    // *** 読込んだファイルをXlsxCreatorに設定 ***
                    excelCreator = new xlCreator.Xlsx.XlsxCreator();
                    // Every XlsxCreator in this class sets this same Keyword before it opens or
                    // creates a book.
                    excelCreator.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";

                    // The user's file is never changed; all processing happens on this copy.
                    // File.Copy throws if the destination already exists.
                    System.IO.File.Copy(opendiag.FileName, excelForPrint.FullName);

                    System.IO.FileInfo exf = new System.IO.FileInfo(this.excelForPrint.FullName);
                    // Hidden and read-only attributes copied from the source are cleared so Excel
                    // can save over the copy below.
                    if ((exf.Attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
                    {
                        exf.Attributes &= ~System.IO.FileAttributes.Hidden;
                    }

                    if (exf.IsReadOnly)
                    {
                        exf.IsReadOnly = false;
                    }

                    // ■EXCEL起動処理
                    Excel.Application xlApp = new Excel.Application();

                    // Excel opens the copy once so active filters can be cleared and hidden sheets
                    // shown before the library reads the file, so every filtered row and every
                    // sheet is present in what is read.
                    Excel.Workbook wb = xlApp.Workbooks.Open(excelForPrint.FullName);
                    try
                    {
                        // 非表示
                        xlApp.Visible = false;

                        foreach (Excel.Worksheet ws in wb.Worksheets)
                        {
                            //オートフィルタを設定している場合の対応
                            if (ws.AutoFilter != null && ws.FilterMode)
                            {
                                // FilterMode is true only while a filter is actually hiding rows;
                                // ShowAllData then shows all rows again.
                                ws.ShowAllData();
                            }

                            // Both hidden levels are made visible, and the flag makes the window
                            // tell the user once after it has rendered.
                            if (ws.Visible == Excel.XlSheetVisibility.xlSheetVeryHidden || ws.Visible == Excel.XlSheetVisibility.xlSheetHidden)
                            {
                                ws.Visible = Excel.XlSheetVisibility.xlSheetVisible;      // 非表示ワークシートを表示状態にする
                                excelsheetvisibleflg = true;
                            }
                        }

                        wb.Save();

                        //終了
                        (wb as Excel._Workbook).Close();
                    }
                    finally
                    {
                        // Quit and ReleaseComObject run even when a step above throws, so the
                        // hidden Excel instance is not left running; GC.Collect then lets the
                        // remaining wrappers be finalised.
                        xlApp.Quit();

                        if (wb != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
                            wb = null;
                        }

                        if (xlApp != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
                            xlApp = null;
                        }

                        System.GC.Collect();
                    }

                    // From here on the workbook is read through XlsxCreator, from the file Excel
                    // saved above.
                    excelCreator.ReadBook(excelForPrint.FullName);

                    // シートの1つ目を選択しておく
                    this.excelCreator.SheetNo = 0;

                    // X of the result is the zero-based last used column, which sizes the column
                    // list built below.
                    System.Drawing.Point point = this.excelCreator.GetMaxArea();

                    // Excelの操作時のフラグ
                    this.sentakuInfo.DOWNLOAD_FILE_PATH = this.excelForPrint.FullName;

                    // シート名を取得
                    this.torikomiTargetSheetList = new List<string>();

                    // SheetNo must be set before SheetName is read, so the loop switches to each
                    // sheet in turn and then returns to sheet 0.
                    for (int index = 0; index < this.excelCreator.SheetCount; index++)
                    {
                        this.excelCreator.SheetNo = index;
                        this.torikomiTargetSheetList.Add(this.excelCreator.SheetName); // 選択可能なシートだけ取得
                    }

                    this.excelCreator.SheetNo = 0;

                    // 加工対象のファイル名に、シートを設定
                    this.takeInFileSheetList.ItemsSource = this.torikomiTargetSheetList;

                    // Guarded because addSheetStateDictionary calls Last(), which throws on an
                    // empty list.
                    if (this.torikomiTargetSheetList.Any())
                    {
                        this.addSheetStateDictionary(this.torikomiTargetSheetList, 
                                                     this.torikomiTargetSheetList.Last(), 
                                                     operation);
                    }

                    // シートの切り替え時のイベントを解除。シート情報をプロパテイに設定後、再登録
                    this.takeInFileSheetList.SelectionChanged -= this.sheet_SelectionChanged;
                    // The handler is detached while SelectedIndex is forced to 0, so
                    // sheet_SelectionChanged does not flush edits or reload the grid against
                    // half-built state; it is reattached so later user selections work.
                    this.takeInFileSheetList.SelectedIndex = 0;
                    this.takeInFileSheetList.SelectionChanged += this.sheet_SelectionChanged;

                    // 取込むシート名一覧を作成
                    List<string> stl = new List<string>();          // シート名
                    // SELECT_SHEET_LIST always holds exactly one name, the sheet at the selected
                    // index.
                    stl.Add(this.excelCreator.SheetName2(this.takeInFileSheetList.SelectedIndex)); // 選択したシート名を決める
                    this.sentakuInfo.SELECT_SHEET_LIST = stl;

                    // 例えば、A,B で ある. 1,2と同じ意味
                    list = new List<UdtExcelKakoColumnName>();

                    // 列情報は 最大列数から決しておく
                    for (int index = 1; index <= point.X + 1; index++)
                    {
                        // One entry per column for indexes 1 to point.X + 1, named through
                        // Int2Alphabet and used as both physical and logical name. Example:
                        // point.X = 4 gives five entries, for indexes 1 to 5.
                        UdtExcelKakoColumnName impColumn = new UdtExcelKakoColumnName();
                        impColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(index);
                        impColumn.LOGICAL_NAME = impColumn.COLUMN_NAME;
                        list.Add(impColumn);
                    }

                    this.sentakuInfo.SELECT_COLUMN_LIST = list;

                    List<UdtExcelKakoColumnName> kaisoList;

                    kaisoList = new List<UdtExcelKakoColumnName>();

                    // 改相情報についても同じ
                    for (int index = 1; index <= 1; index++)
                    {
                        // The loop runs once, so the hierarchy column list always has a single
                        // entry: index 1 with the TXT_KAISO caption.
                        UdtExcelKakoColumnName impColumn = new UdtExcelKakoColumnName();
                        impColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(index);
                        impColumn.LOGICAL_NAME = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO;
                        kaisoList.Add(impColumn);
                    }

                    // 列の設定
                    this.sentakuInfo.SELECT_COLUMN_KAISO_LIST = kaisoList;

                    // 開始行の設定
                    this.sentakuInfo.START_ROW = 1;
                }
                else if (Strings.StrConv(Path.GetExtension(this.opendiag.FileName), VbStrConv.Narrow, 0).ToLower() == ".csv")
                {
                    // TempディレクトリにCSVファイルと同じ名前のExcelファイルを作成
                    this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, "【ES加工中】" + (ExcelUtility.UpdateExcelFileName(Path.GetFileNameWithoutExtension(this.opendiag.FileName))) + ".xlsx");

                    // Excelの操作を行うXlsxCreatorをプロパティに設定
                    this.excelCreator = new xlCreator.Xlsx.XlsxCreator();
                    this.excelCreator.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";

                    // *** 空のブックを作成 ***
                    this.excelCreator.CreateBook(this.excelForPrint.FullName, 1, xlCreator.xlsxVersion.Ver2007);
                    // An empty one-sheet 2007-format workbook is created and closed first, so
                    // setCsvToSpread has a file to open and fill.
                    this.excelCreator.CloseBook(true);

                    // Excelの操作時のフラグ
                    this.sentakuInfo.DOWNLOAD_FILE_PATH = this.excelForPrint.FullName;

                    // CSV 読み込んでから Excel に書き出す
                    if (!this.setCsvToSpread(this.opendiag.FileName))
                    {
                        // A false result stops here, before any sheet list, column list or model
                        // is built, and the caller gets false.
                        return false;
                    }

                    // Excelの操作を行うXlsxCreatorをプロパティに設定
                    this.excelCreator = new xlCreator.Xlsx.XlsxCreator();
                    // A new XlsxCreator reads the filled workbook, since the one that created it
                    // was already closed.
                    this.excelCreator.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";

                    // *** 書き出したファイルをXlsxCreatorに設定 ***
                    this.excelCreator.ReadBook(this.excelForPrint.FullName);

                    // シートの1つ目を選択しておく
                    this.excelCreator.SheetNo = 0;

                    // From here the CSV branch repeats the .xlsx steps on the filled workbook:
                    // sheet names, state seeding, selection of sheet 0 and the column lists.
                    System.Drawing.Point point = this.excelCreator.GetMaxArea();

                    // Excelの操作時のフラグ
                    this.sentakuInfo.DOWNLOAD_FILE_PATH = this.excelForPrint.FullName;

                    // シート名を取得
                    this.torikomiTargetSheetList = new List<string>();

                    for (int index = 0; index < this.excelCreator.SheetCount; index++)
                    {
                        this.excelCreator.SheetNo = index;
                        this.torikomiTargetSheetList.Add(this.excelCreator.SheetName); // 選択可能なシートだけ取得
                    }

                    this.excelCreator.SheetNo = 0;

                    // 加工対象のファイル名に、シートを設定
                    this.takeInFileSheetList.ItemsSource = this.torikomiTargetSheetList;

                    if (this.torikomiTargetSheetList.Any())
                    {
                        this.addSheetStateDictionary(this.torikomiTargetSheetList,
                                                     this.torikomiTargetSheetList.Last(),
                                                     operation);
                    }

                    // シートの切り替え時のイベントを解除。シート情報をプロパテイに設定後、再登録
                    this.takeInFileSheetList.SelectionChanged -= this.sheet_SelectionChanged;
                    this.takeInFileSheetList.SelectedIndex = 0;
                    this.takeInFileSheetList.SelectionChanged += this.sheet_SelectionChanged;

                    // 取込むシート名一覧を作成
                    List<string> stl = new List<string>();          // シート名
                    stl.Add(this.excelCreator.SheetName2(this.takeInFileSheetList.SelectedIndex)); // 選択したシート名を決める
                    this.sentakuInfo.SELECT_SHEET_LIST = stl;

                    // 例えば、A,B で ある. 1,2と同じ意味
                    list = new List<UdtExcelKakoColumnName>();

                    // 列情報は 最大列数から決しておく
                    for (int index = 1; index <= point.X + 1; index++)
                    {
                        UdtExcelKakoColumnName impColumn = new UdtExcelKakoColumnName();
                        impColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(index);
                        impColumn.LOGICAL_NAME = impColumn.COLUMN_NAME;
                        list.Add(impColumn);
                    }

                    this.sentakuInfo.SELECT_COLUMN_LIST = list;

                    List<UdtExcelKakoColumnName> kaisoList;

                    kaisoList = new List<UdtExcelKakoColumnName>();

                    // 改相情報についても同じ
                    for (int index = 1; index <= 1; index++)
                    {
                        UdtExcelKakoColumnName impColumn = new UdtExcelKakoColumnName();
                        impColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(index);
                        impColumn.LOGICAL_NAME = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO;
                        kaisoList.Add(impColumn);
                    }

                    // 列の設定
                    this.sentakuInfo.SELECT_COLUMN_KAISO_LIST = kaisoList;

                    // 開始行の設定
                    this.sentakuInfo.START_ROW = 1;
                }
            }
            else
            {
                // *** 加工中のファイルをXlsxCreatorに設定 ***
                this.excelCreator = new xlCreator.Xlsx.XlsxCreator();
                this.excelCreator.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";
                // excelForPrint is kept from the first open, so this reread sees whatever the last
                // step saved to the working copy.
                this.excelCreator.ReadBook(this.excelForPrint.FullName);

                // シートの1つ目を選択しておく
                this.excelCreator.SheetNo = 0;

                System.Drawing.Point point = this.excelCreator.GetMaxArea();

                // Excelの操作時のフラグ
                this.sentakuInfo.DOWNLOAD_FILE_PATH = this.excelForPrint.FullName;

                // 加工すべきシート名の抽出
                string selectedSheetName = this.torikomiTargetSheetList[this.takeInFileSheetList.SelectedIndex];

                // シート名を取得
                this.torikomiTargetSheetList = new List<string>();

                // The selected sheet name was read from the old list above, before the list is
                // replaced, so a sheet the step added at the end can inherit that sheet's state in
                // addSheetStateDictionary.
                for (int index = 0; index < this.excelCreator.SheetCount; index++)
                {
                    this.excelCreator.SheetNo = index;
                    this.torikomiTargetSheetList.Add(this.excelCreator.SheetName); // 選択可能なシートだけ取得
                }

                this.excelCreator.SheetNo = 0;

                // 加工対象のファイル名に、シートを設定
                this.takeInFileSheetList.ItemsSource = this.torikomiTargetSheetList;

                // Unlike the new-file branches this call is not guarded, so the reread book must
                // contain at least one sheet or Last() throws.
                this.addSheetStateDictionary(this.torikomiTargetSheetList, selectedSheetName, operation);

                // シートの切り替え時のイベントを解除。シート情報をプロパテイに設定後、再登録
                this.takeInFileSheetList.SelectionChanged -= this.sheet_SelectionChanged;
                // Selection always returns to the first sheet here; the closing handlers then
                // select the step's target sheet themselves.
                this.takeInFileSheetList.SelectedIndex = 0;
                this.takeInFileSheetList.SelectionChanged += this.sheet_SelectionChanged;

                // 取込むシート名一覧を作成
                List<string> stl = new List<string>();          // シート名
                stl.Add(this.excelCreator.SheetName2(this.takeInFileSheetList.SelectedIndex)); // 選択したシート名を決める
                this.sentakuInfo.SELECT_SHEET_LIST = stl;

                // 例えば、A,B で ある. 1,2と同じ意味
                list = new List<UdtExcelKakoColumnName>();

                // 列情報は 最大列数から決しておく
                for (int index = 1; index <= point.X + 1; index++)
                {
                    UdtExcelKakoColumnName impColumn = new UdtExcelKakoColumnName();
                    impColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(index);
                    impColumn.LOGICAL_NAME = impColumn.COLUMN_NAME;
                    list.Add(impColumn);
                }

                this.sentakuInfo.SELECT_COLUMN_LIST = list;

                List<UdtExcelKakoColumnName> kaisoList;
                kaisoList = new List<UdtExcelKakoColumnName>();

                // 改相情報についても同じ
                for (int index = 1; index <= 1; index++)
                {
                    UdtExcelKakoColumnName impColumn = new UdtExcelKakoColumnName();
                    impColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(index);
                    impColumn.LOGICAL_NAME = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO;
                    kaisoList.Add(impColumn);
                }

                // 列の設定
                this.sentakuInfo.SELECT_COLUMN_KAISO_LIST = kaisoList;

                // 開始行の設定
                this.sentakuInfo.START_ROW = 1;
            }

            // Excelの操作を行うModelをプロパティに設定
            this.kakoShori = new X060_ExcelKakoNew(this.sentakuInfo, this.kakoInfo, this.kaisoInfo, this);

            // true is also returned when isNew is set and the extension is neither .xlsx nor .csv;
            // then neither branch ran and only the fresh view models and the model exist.
            return true;
        }

        /// <summary>
        /// Keeps SheetOperatedState in line with the sheet list after each read. An empty
        /// dictionary gets every sheet as NONE. When counts differ, the last sheet is treated as
        /// the one the step produced and is added, or overwritten if present, with a merged state.
        /// Equal counts add nothing. Finally keys missing from torikomiTargetSheetList are removed.
        /// </summary>
        private void addSheetStateDictionary(List<string> torikomiTargetSheetList, string selectedSheetName, SHEET_STATE operation)
        {
            string lastSheetName = torikomiTargetSheetList.Last();

            if (SheetOperatedState.Any())
            {
                if (SheetOperatedState.Count != torikomiTargetSheetList.Count)
                {
                    if (!SheetOperatedState.ContainsKey(lastSheetName))
                    {
                        if (SheetOperatedState.ContainsKey(selectedSheetName))
                        {
                            // Merge rule: an operation of NONE takes the source sheet's state;
                            // otherwise it is ORed with that state unless the state is NONE.
                            // Example: source DELETE_SPACE with COLUMN_SPRECIFICATE gives 6;
                            // source NONE with DELETE_SPACE gives DELETE_SPACE.
                            operation = operation == SHEET_STATE.NONE ? SheetOperatedState[selectedSheetName] :
                                                                       (SheetOperatedState[selectedSheetName] != SHEET_STATE.NONE ?
                                                                        operation | SheetOperatedState[selectedSheetName] : operation);
                        }

                        SheetOperatedState.Add(lastSheetName, operation);
                    }
                    else
                    {
                        if (SheetOperatedState.ContainsKey(selectedSheetName))
                        {
                            // Same merge, applied only when the source sheet is known; otherwise
                            // the existing entry for the last sheet keeps its value.
                            SheetOperatedState[lastSheetName] = operation == SHEET_STATE.NONE ? SheetOperatedState[selectedSheetName] :
                                                                                               (SheetOperatedState[selectedSheetName] != SHEET_STATE.NONE ?
                                                                                                operation | SheetOperatedState[selectedSheetName] : operation);
                        }
                    }
                }
            }
            else
            {
                foreach (string sheetName in torikomiTargetSheetList)
                {
                    SheetOperatedState.Add(sheetName, SHEET_STATE.NONE);
                }
            }

            {
                // Keys are gathered first and removed afterwards because a Dictionary cannot be
                // changed while it is enumerated. The test reads the field list, which is the same
                // list as the parameter in every call here.
                List<string> deleteKeyList = new List<string>();

                foreach (KeyValuePair<string, SHEET_STATE> pair in SheetOperatedState)
                {
                    if (!this.torikomiTargetSheetList.Contains(pair.Key))
                    {
                        deleteKeyList.Add(pair.Key);
                    }
                }

                foreach (string key in deleteKeyList)
                {
                    SheetOperatedState.Remove(key);
                }
            }
        }

        /// <summary>
        /// CSVファイルの内容をExcelに書き出す
        /// </summary>
        private bool setCsvToSpread(string pathnm)
        {
            // ret is never reassigned, so the method returns true unless an exception escapes from
            // opening the book or parsing.
            var ret = true;
            var x = 0;
            var y = 0;
            // A local XlsxCreator, separate from the field of the same name, opens the empty book
            // created by openExcelFile.
            xlCreator.Xlsx.XlsxCreator excelCreator = new xlCreator.Xlsx.XlsxCreator();
            excelCreator.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";
            excelCreator.OpenBook(this.excelForPrint.FullName, "");            // ブックを開く
            excelCreator.SheetNo = 0;                                  // 対象のシートを選択する

            // TextFieldParser splits on commas and by default honours double-quoted fields, so a
            // quoted field containing a comma stays in one cell.
            using (var parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(pathnm, System.Text.Encoding.Default))
            {
                parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;        // 区切り文字で分割する
                parser.SetDelimiters(",");                                  // 区切り文字はカンマ

                while (!parser.EndOfData)
                {
                    string[] row = parser.ReadFields();
                    x = 0;

                    // Each field is written as a string at column x, row y, both zero-based, with
                    // Pos taking the column first. Example: a second row a,"b,c" writes a to (0,
                    // 1) and b,c to (1, 1).
                    foreach (string item in row)
                    {
                        excelCreator.Pos(x, y).Value = item;
                        x = x + 1;
                    }

                    y = y + 1;
                }
            }

            // ファイルを保存して終了
            excelCreator.CloseBook(true);
            // CloseBook(true) above saved the filled workbook; openExcelFile rereads it with a new
            // creator after this returns.
            excelCreator.Dispose();

            return ret;
        }

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        public override void setWindowText()
        {
            // *** ウィンドウのタイトル設定 ***
            this.Title = Resource.Display.DLG_EXCEL_KAKO;
            this.kihonseikei.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIHONSEIKEI;
            this.kaisou.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO;
            this.sonota.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_OTHER;
            this.shoriGroup.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHORI_NAIYO;
            this.takeInFileSheet.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TAKE_IN_FILE_SHEET;
            this.back.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_BACK;
            this.next.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_NEXT;
            this.ok.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.output.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SAVE;
            this.cancel.Content = Resource.Display.BTN_CLOSE; // 閉じる
            this.excelEdit.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXCEL_EDIT;               // Excel編集

            // *** 処理内容 ***
            ClientConstant.OPT_CODE opt = ((App)Application.Current).OptionCode;

            // Rebuilt on every call, after openExcelFile has created a new kakoInfo. Items must
            // stay in PROC_TYPE order, because setExcelKakoView uses their positions and
            // preview_Click their codes.
            this.kakoInfo.CheckList = new ObservableCollection<VmExcelKakoCheckList>
            {
                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_1_KIHONSEIKEI,
                    HanyoMeishoKbn = (int)PROC_TYPE.KIHONSEIKEI
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_2_RETSU_SHITEI,
                    HanyoMeishoKbn = (int)PROC_TYPE.RETSU_SHITEI
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_3_MEISHO_HENKOU,
                    HanyoMeishoKbn = (int)PROC_TYPE.MEISHO_HENKOU
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_4_MOJI_CHUSHUTSU,
                    HanyoMeishoKbn = (int)PROC_TYPE.MOJI_CHUSHUTSU
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO_NO_FURU,
                    HanyoMeishoKbn = (int)PROC_TYPE.KAISO_NO_FURU
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_5_KAISO_NO_SETTEI,
                    HanyoMeishoKbn = (int)PROC_TYPE.KAISO_NO_SETTEI
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_6_SONOTA,
                    HanyoMeishoKbn = (int)PROC_TYPE.SONOTA
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    HanyoName = string.Empty,
                    HanyoMeishoKbn = (int)PROC_TYPE.BLANK1
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_RENBAN_FURU,
                    HanyoMeishoKbn = (int)PROC_TYPE.RENBAN_FURU
                }
            };

            // 連番振る専用の処理内容
            this.kakoInfo2.CheckList = new ObservableCollection<VmExcelKakoCheckList>
            {
                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_RENBAN_FURU,
                    HanyoMeishoKbn = (int)PROC_TYPE2.RENBAN_FURU
                },

                new VmExcelKakoCheckList()
                {
                    IsSelected = false,
                    IsEnabled = true,
                    HanyoName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO_NO_FURU,
                    HanyoMeishoKbn = (int)PROC_TYPE2.KAISO_NO_FURU
                }
            };

            // *** 処理内容指定部分のListViewに、上記設定をバインド ***
            this.checkBoxList.ItemsSource = this.kakoInfo.CheckList;      // 処理内容
            this.checkBoxList2.ItemsSource = this.kakoInfo2.CheckList;     // 連番振るの処理内容

            this.kaisoShitei.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO;

            // Applies visibility for the current step; it must run after both lists above exist.
            this.setExcelKakoView(this.kakoInfo.ShoriType);
        }

        /// <summary>
        /// 画面表示時処理。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void X060_011_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after the content is first drawn, so the notice about unhidden sheets appears over
        /// the visible window; clearing the flag keeps later renders from repeating it.
        /// </summary>
        private void X060_011_ContentRendered(object sender, EventArgs e)
        {
            // 非表示シートを表示した場合に通知
            if (excelsheetvisibleflg)
            {
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IX060_006, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                excelsheetvisibleflg = false;
            }
        }

        /// <summary>
        /// スプレッドの読込み。
        /// </summary>
        public void LoadSpread()
        {
            // *** スプレッドの読込み ***
            this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
        }

        /// <summary>
        /// 戻るボタン押下時処理。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void back_Click(object sender, RoutedEventArgs e)
        {
            // At KIHON the window closes; at KAISO or ETC the step goes back by one and the view
            // is switched.
            switch (this.kakoInfo.ShoriType)
            {
                //最初の画面の場合は、画面を閉じる
                case (int)SHORI_TYPE.KIHON: this.Close(); break;

                // 一つ前の画面に戻る
                case (int)SHORI_TYPE.KAISO:
                // setExcelKakoView only handles KIHON, so stepping back to KAISO changes no item
                // visibility.
                case (int)SHORI_TYPE.ETC: this.kakoInfo.ShoriType -= 1; this.setExcelKakoView(this.kakoInfo.ShoriType); break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 次へボタン押下時処理。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void next_Click(object sender, RoutedEventArgs e)
        {
            switch (this.kakoInfo.ShoriType)
            {
                case (int)SHORI_TYPE.KIHON:
                case (int)SHORI_TYPE.KAISO:
                    // The step is raised before the view switch and the grid reload; at ETC the
                    // click does nothing.
                    this.kakoInfo.ShoriType += 1;
                    this.setExcelKakoView(this.kakoInfo.ShoriType);
                    Mouse.OverrideCursor = Cursors.Wait;
                    //データの読込み
                    this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                    Mouse.OverrideCursor = null;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 保存ボタン押下時処理。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void output_Click(object sender, RoutedEventArgs e)
        {
            // Buffered other-settings edits are written to the working book first, so the save
            // includes them.
            this.saveSonotaEdit(this.sentakuInfo.SHEET_NO);

            if (this.kakoShori.excelSheetSave(this.opendiag.SafeFileName, this.excelkakou, this.kaisoShitei, this.sentakuInfo, this.excelForPrint))
            {
                // isEdited is cleared only when excelSheetSave reports success, so after a failed
                // save the close prompt still appears.
                this.isEdited = false;

                System.Windows.MessageBox.Show(Resource.Message.IE010_069, Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information); //"保存完了"
            }
        }

        /// <summary>
        /// 閉じるボタン押下時処理。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Marks a button close before Close raises X060_011_Closing, which may still cancel
            // it.
            this.isCancel = true;
            this.Close();
        }

        /// <summary>
        /// 処理内容ボタン押下時処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preview_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is the check-list item, and its HanyoMeishoKbn
            // holds the PROC_TYPE value set in setWindowText.
            var sam = (sender as KButton).DataContext as VmExcelKakoCheckList;

            CHECKBOX_TYPE? type = null;

            // The code is accepted only if it equals some CHECKBOX_TYPE value, 0 to 17; every
            // PROC_TYPE value, 0 to 8, passes this test.
            foreach (CHECKBOX_TYPE item in Enum.GetValues(typeof(CHECKBOX_TYPE)))
            {
                if (sam.HanyoMeishoKbn == (int)item)
                {
                    type = item;
                    break;
                }
            }

            if (type != null)
            {
                // The switch compares the integer against PROC_TYPE values, so BLANK1 (7) and
                // RENBAN_FURU (8) reach the default case and do nothing here.
                switch ((int)type.Value)
                {
                    default:
                        break;

                    // 基本整形
                    case (int)PROC_TYPE.KIHONSEIKEI:
                        // Locking first disables the lists and the close button and makes
                        // X060_011_Closing refuse to close until the child's closing handler
                        // unlocks again.
                        this.lockButtons(false);
                        // Buffered other-settings edits are flushed so the child works on current
                        // file contents.
                        saveSonotaEdit(this.sentakuInfo.SHEET_NO);

                        // The child gets sentakuInfo and this window; excelKihonEdit_Closing later
                        // reads its isOkClick, newSheetNm and IsExecutedDeleteSpace.
                        this.excelKihonEdit = new X060_012_ExcelKihonEdit(this.sentakuInfo, this);

                        this.excelKihonEdit.Owner = this;

                        // 子ウインドウが閉じた時の処理
                        this.excelKihonEdit.Closing -= excelKihonEdit_Closing;
                        // Removing before adding keeps a single subscription; on this newly
                        // created window the removal finds nothing to remove.
                        this.excelKihonEdit.Closing += excelKihonEdit_Closing;

                        this.excelKihonEdit.Show();
                        break;

                    // 列指定
                    case (int)PROC_TYPE.RETSU_SHITEI:
                        this.lockButtons(false);
                        saveSonotaEdit(this.sentakuInfo.SHEET_NO);

                        // Unlike most steps, the column-spec child also receives the grid itself.
                        this.excelRetsuShitei = new X060_013_ExcelRetsuShitei(this.sentakuInfo, this.excelkakou, this);

                        this.excelRetsuShitei.Owner = this;

                        // 子ウインドウが閉じた時の処理
                        this.excelRetsuShitei.Closing -= retsuShitei_Closing;
                        this.excelRetsuShitei.Closing += retsuShitei_Closing;

                        this.excelRetsuShitei.Show();
                        break;

                    // 改相Noの設定
                    case (int)PROC_TYPE.KAISO_NO_SETTEI:
                        this.lockButtons(false);

                        Mouse.OverrideCursor = Cursors.Wait;

                        saveSonotaEdit(this.sentakuInfo.SHEET_NO);

                        Mouse.OverrideCursor = null;

                        this.excelKaisoSettei = new X060_016_ExcelKaisoNoSettei(this.sentakuInfo, this);

                        this.excelKaisoSettei.Owner = this;

                        // 子ウインドウが閉じた時の処理
                        this.excelKaisoSettei.Closing -= excelKaisoSettei_Closing;
                        this.excelKaisoSettei.Closing += excelKaisoSettei_Closing;

                        // This child is started through its dataset method rather than through
                        // Show here.
                        this.excelKaisoSettei.X060_016_ExcelKaisoNoSettei_dataset();
                        break;

                    // その他
                    case (int)PROC_TYPE.SONOTA:
                        // Only one other-settings window may exist. sonotaWin is cleared in
                        // sonotaWin_Closed, so a click while it is open is ignored.
                        if (this.sonotaWin != null)
                        {
                            break;
                        }

                        Mouse.OverrideCursor = Cursors.Wait;

                        saveSonotaEdit(this.sentakuInfo.SHEET_NO);

                        Mouse.OverrideCursor = null;

                        this.sonotaWin = new X060_017_ExcelOtherSettei(this);

                        this.sonotaWin.Owner = this;

                        // イベント接続
                        this.sonotaWin.cancel.Click -= new RoutedEventHandler(this.sonotaWin_cancelClick);
                        // The child's cancel button is also routed here, so buffered edits can be
                        // confirmed before it closes.
                        this.sonotaWin.cancel.Click += new RoutedEventHandler(this.sonotaWin_cancelClick);

                        this.sonotaWin.Closing -= sonotaWin_Closing;
                        this.sonotaWin.Closing += sonotaWin_Closing;

                        this.sonotaWin.Closed -= sonotaWin_Closed;
                        // Closed, not Closing, clears sonotaWin and unlocks, so a close cancelled
                        // in sonotaWin_Closing keeps both the window reference and the lock.
                        this.sonotaWin.Closed += sonotaWin_Closed;

                        this.sonotaWin.Show();

                        // Unlike the other steps, the lock is applied after Show.
                        this.lockButtons(false);
                        break;

                    // 名称変更
                    case (int)PROC_TYPE.MEISHO_HENKOU:
                        this.lockButtons(false);

                        saveSonotaEdit(this.sentakuInfo.SHEET_NO);

                        this.excelMeishoHenkan = new X060_018_MeishoHenkan(this.sentakuInfo, this);

                        Mouse.OverrideCursor = null;

                        this.excelMeishoHenkan.Owner = this;

                        // 子ウインドウが閉じた時の処理
                        this.excelMeishoHenkan.Closing -= excelMeishoHenkan_Closing;
                        this.excelMeishoHenkan.Closing += excelMeishoHenkan_Closing;

                        this.excelMeishoHenkan.Show();
                        break;

                    // 文字抽出
                    case (int)PROC_TYPE.MOJI_CHUSHUTSU:
                        this.lockButtons(false);
                        saveSonotaEdit(this.sentakuInfo.SHEET_NO);

                        this.excelMojiChushutsuIdou = new X060_019_MojiChushutsuIdou(this.sentakuInfo, this.excelkakou, this);

                        Mouse.OverrideCursor = null;

                        this.excelMojiChushutsuIdou.Owner = this;

                        // 子ウインドウが閉じた時の処理
                        this.excelMojiChushutsuIdou.Closing -= excelMojiChushutsuIdou_Closing;
                        this.excelMojiChushutsuIdou.Closing += excelMojiChushutsuIdou_Closing;

                        this.excelMojiChushutsuIdou.Show();
                        break;

                    // 改相No振る
                    case (int)PROC_TYPE.KAISO_NO_FURU:
                        this.lockButtons(false);

                        Mouse.OverrideCursor = Cursors.Wait;
                        saveSonotaEdit(this.sentakuInfo.SHEET_NO);
                        Mouse.OverrideCursor = null;

                        this.excelKaisoNoFuru = new X060_020_KaisoNoFuru(this.sentakuInfo, this);

                        this.excelKaisoNoFuru.Owner = this;

                        // 子ウインドウが閉じた時の処理
                        this.excelKaisoNoFuru.Closing -= excelKaisoNoFuru_Closing;
                        this.excelKaisoNoFuru.Closing += excelKaisoNoFuru_Closing;

                        this.excelKaisoNoFuru.X060_020_KaisoNoFuru_dataset();
                        break;
                }
            }
        }

        /// <summary>
        /// 連番振るボタン押下時処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preview_Click2(object sender, RoutedEventArgs e)
        {
            var sam = (sender as KButton).DataContext as VmExcelKakoCheckList;

            CHECKBOX_TYPE? type = null;

            foreach (CHECKBOX_TYPE item in Enum.GetValues(typeof(CHECKBOX_TYPE)))
            {
                if (sam.HanyoMeishoKbn == (int)item)
                {
                    type = item;
                    break;
                }
            }

            if (type != null)
            {
                // kakoInfo2 codes are PROC_TYPE2 values; only RENBAN_FURU (0) continues, and
                // KAISO_NO_FURU (1) returns.
                if ((int)type.Value != (int)PROC_TYPE2.RENBAN_FURU)
                {
                    return;
                }

                // Buffered other-settings edits reach the book before the numbering is saved.
                saveSonotaEdit(this.sentakuInfo.SHEET_NO);
                do_RenbanFuru(this.sentakuInfo);
            }
        }

        /// <summary>
        /// 連番を振る
        /// </summary>
        /// <param name="savepath"></param>
        private async void do_RenbanFuru(UdtExcelKakoInfo savepath)
        {
            // Numbers column 0 from grid row 3 downward, starting at 1, leaving rows 0 to 2 alone
            // as the header rows used elsewhere in this class.
            KSpreadGrid grid = this.excelkakou;
            int renban = 1;
            int rowIdx = 3;
            int rowCount = grid.Rows.Count;

            // The loop runs once per grid row but writes only while rowIdx is inside the grid.
            // Example: six rows write 1, 2, 3 into rows 3, 4, 5; the last three iterations only
            // advance the counters.
            foreach (var item in grid.Rows)
            {
                if (rowIdx < rowCount)
                {
                    this.excelkakou.Cells[rowIdx, 0].Value = renban;
                    // Each written cell is recorded so saveRenbanFuruEdit can copy its value into
                    // the book.
                    this.addRenbanCellIndex(rowIdx, 0);
                }

                renban++;
                rowIdx++;
            }

            // As an async void method, preview_Click2 does not wait for this save, and an
            // exception here is raised on the dispatcher instead of reaching the caller.
            await this.saveRenbanFuruEdit(this.sentakuInfo.SHEET_NO);
        }

        /// <summary>
        /// 列指定画面が閉じた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void retsuShitei_Closing(object sender, CancelEventArgs e)
        {
            // With OK, the handler returns at the first await, so the child finishes closing while
            // Excel freezes the header rows on a worker thread; the rest then continues on the UI
            // thread. Without OK nothing is reread and only the lock is released.
            if (this.excelRetsuShitei.isOkClick)
            {
                await Task.Run(this.refreshRetsuShiteiBook);
                        
                // COLUMN_SPRECIFICATE is recorded for the sheet the step produced, merged in
                // addSheetStateDictionary with the state of the selected sheet.
                this.openExcelFile(this.opendiag, false, SHEET_STATE.COLUMN_SPRECIFICATE);

                // Needed after every reread, because openExcelFile replaced kakoInfo and its check
                // list.
                this.setWindowText();
                        
                // i ends at the index of the child's new sheet name, or at the item count if no
                // name matches.
                int i = 0;
                foreach (string t in this.takeInFileSheetList.Items)
                {
                    if (this.excelRetsuShitei.newSheetNm == t)
                    {
                        break;
                    }

                    i += 1;
                }
                // Grid selection events are detached during the reload so curCr keeps the cell
                // chosen before it.
                this.excelkakou.SelectionChanged -= this.excelkakou_SelectionChanged;

                // The flag stops sheet_SelectionChanged from reloading, since the reload follows
                // below; that handler still flushes edits and updates SHEET_NO and the column
                // list.
                this.selectSheetnoViewFlg = true;

                this.takeInFileSheetList.SelectedIndex = i;
                this.selectSheetnoViewFlg = false;
                // The wait cursor covers only the synchronous grid reload.
                Mouse.OverrideCursor = Cursors.Wait;
                //データの読込み
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                Mouse.OverrideCursor = null;

                this.excelkakou.SelectionChanged += this.excelkakou_SelectionChanged;

                this.isEdited = true;
            }

            // Runs in both outcomes; with OK it runs only after the reload has finished.
            this.lockButtons(true);

            this.Focus();

            this.Activate();
        }

        /// <summary>
        /// 改相No設定画面が閉じた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void excelKaisoSettei_Closing(object sender, CancelEventArgs e)
        {
            if (this.excelKaisoSettei.isOkClick)
            {
                // Same cycle as retsuShitei_Closing, except Excel recalculates every formula
                // instead of freezing panes, and NONE leaves the new sheet to inherit the source
                // sheet's state.
                await Task.Run(this.refreshKaisoSetteiBook);
            
                this.openExcelFile(this.opendiag, false, SHEET_STATE.NONE);
            
                this.setWindowText();
                
                int i = 0;
                foreach (string t in this.takeInFileSheetList.Items)
                {
                    if (this.excelKaisoSettei.newSheetNm == t)
                    {
                        break;
                    }

                    i += 1;
                }
                this.excelkakou.SelectionChanged -= this.excelkakou_SelectionChanged;
                
                this.selectSheetnoViewFlg = true;
                
                this.takeInFileSheetList.SelectedIndex = i;
                this.selectSheetnoViewFlg = false;

                Mouse.OverrideCursor = Cursors.Wait;
                //データの読込み
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                Mouse.OverrideCursor = null;

                this.excelkakou.SelectionChanged += this.excelkakou_SelectionChanged;
                
                this.isEdited = true;
            }
            
            this.lockButtons(true);

            this.Focus();

            this.Activate();
        }

        /// <summary>
        /// 基本整形画面が閉じた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void excelKihonEdit_Closing(object sender, CancelEventArgs e)
        {
            if (this.excelKihonEdit.isOkClick)
            {
                await Task.Run(this.refreshKihonEditBook);

                // DELETE_SPACE is recorded only when the child reports that it removed blank rows
                // or columns; otherwise NONE lets the new sheet inherit the source sheet's state.
                var jissekiworkflg = this.excelKihonEdit.IsExecutedDeleteSpace ? SHEET_STATE.DELETE_SPACE : SHEET_STATE.NONE;
                this.openExcelFile(this.opendiag, false, jissekiworkflg);

                this.setWindowText();

                int i = 0;
                foreach (string t in this.takeInFileSheetList.Items)
                {
                    if (this.excelKihonEdit.newSheetNm == t)
                    {
                        break;
                    }

                    i += 1;
                }
                this.excelkakou.SelectionChanged -= this.excelkakou_SelectionChanged;
                
                this.selectSheetnoViewFlg = true;
                
                this.takeInFileSheetList.SelectedIndex = i;
                this.selectSheetnoViewFlg = false;

                Mouse.OverrideCursor = Cursors.Wait;
                //データの読込み
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                Mouse.OverrideCursor = null;

                this.excelkakou.SelectionChanged += this.excelkakou_SelectionChanged;
                
                this.isEdited = true;
            }
            
            this.lockButtons(true);

            this.Focus();

            this.Activate();
        }

        /// <summary>
        /// フォーカスのあったカレントセルを取得して指定座標が入力されていた場合は座標から指定
        /// </summary>
        public void setSpreadLastCurPosition()
        {
            // Applies the remembered range once. If it no longer fits, the grid's first current
            // selection is used instead, or nothing when there is none. Example: a one-row range
            // at row 10 against an 8-row grid fails because 11 > 8.
            if (this.curCr != null)
            {
                if (this.excelkakou.RowCount < this.curCr.Row + this.curCr.RowCount ||
                    this.excelkakou.ColumnCount < this.curCr.Column + this.curCr.ColumnCount)
                {
                    if (this.excelkakou.SelectedRanges.Count > 0)
                    {
                        this.curCr = this.excelkakou.SelectedRanges[0];
                    }
                    else
                    {
                        this.curCr = null;
                        return;
                    }
                }

                this.excelkakou.Select(this.curCr, SelectionType.New);
                this.excelkakou.ShowCell(this.curCr.Row, this.curCr.Column, VerticalPosition.Center, HorizontalPosition.Center);

                // Clearing curCr makes the restore one-shot until a new selection is captured.
                this.curCr = null;
            }
        }

        /// <summary>
        /// その他画面が閉じる時の処理
        /// </summary>
        private void sonotaWin_Closing(object sender, CancelEventArgs e)
        {
            // A flag of 2 closes without any prompt.
            if (this.sonotaWin.cancel_OK_Flg == 2)
            {
                return;
            }

            // With nothing buffered the close goes ahead silently.
            if (this.cellSonotaChangeList.Count > 0)
            {
                var result = System.Windows.MessageBoxResult.Cancel;

                // A flag of 1 asks OK or Cancel: OK closes and keeps the buffered edits for a
                // later flush, while Cancel resets the flag and stops the close.
                if (this.sonotaWin.cancel_OK_Flg == 1)
                {
                    result = System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.MstMessage.QK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK);

                    if (result == MessageBoxResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        this.sonotaWin.cancel_OK_Flg = 0;
                        e.Cancel = true;

                        return;
                    }
                }
                else
                {
                    // Any other flag asks Yes, No or Cancel: Yes keeps the buffer, No discards it
                    // and reloads the grid from the book, and Cancel stops the close.
                    result = System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.MstMessage.QK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                    if (result == MessageBoxResult.Yes)
                    {
                        return;
                    }
                    else if (result == MessageBoxResult.No)
                    {
                        // Replacing the set and reloading the grid from the unchanged book
                        // discards the edits shown in the grid.
                        this.cellSonotaChangeList = new HashSet<CrllIndexDelIns>();

                        Mouse.OverrideCursor = Cursors.Wait;
                        this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                        Mouse.OverrideCursor = null;

                        return;
                    }
                    else
                    {
                        this.sonotaWin.cancel_OK_Flg = 0;
                        e.Cancel = true;

                        return;
                    }
                }
            }
        }

        private void sonotaWin_Closed(object sender, EventArgs e)
        {
            // Clearing the reference lets preview_Click open the window again.
            this.sonotaWin = null;
            this.lockButtons(true);

            this.Focus();
            this.Activate();
        }

        /// <summary>
        /// その他画面のキャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sonotaWin_cancelClick(object sender, EventArgs e)
        {
            // Same three answers as the closing prompt, but here the child is closed directly;
            // Cancel only resets the child's flag and leaves it open.
            if (this.cellSonotaChangeList.Count > 0)
            {
                var result = System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.MstMessage.QK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                if (result == MessageBoxResult.Yes)
                {
                    this.sonotaWin.Close();
                    this.Activate();

                    return;
                }
                else if (result == MessageBoxResult.No)
                {
                    this.cellSonotaChangeList = new HashSet<CrllIndexDelIns>();

                    Mouse.OverrideCursor = Cursors.Wait;
                    this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                    Mouse.OverrideCursor = null;

                    this.sonotaWin.Close();
                    this.Activate();

                    return;
                }
                else
                {
                    this.sonotaWin.cancel_OK_Flg = 0;

                    return;
                }
            }
            else
            {
                // With nothing buffered the child closes at once, and sonotaWin_Closing then finds
                // the empty buffer and lets it close.
                this.sonotaWin.Close();
            }
        }

        /// <summary>
        /// 名称変更画面が閉じた時の処理
        /// </summary>
        private async void excelMeishoHenkan_Closing(object sender, CancelEventArgs e)
        {
            if (this.excelMeishoHenkan.isOkClick)
            {
                // Same cycle as excelKaisoSettei_Closing: recalculate on a worker thread, reread,
                // select the new sheet and reload.
                await Task.Run(this.refreshMeishoHenkanBook);
                
                this.openExcelFile(this.opendiag, false, SHEET_STATE.NONE);
                
                this.setWindowText();

                int i = 0;
                foreach (string t in this.takeInFileSheetList.Items)
                {
                    if (this.excelMeishoHenkan.newSheetNm == t)
                    {
                        break;
                    }

                    i += 1;
                }
                this.excelkakou.SelectionChanged -= this.excelkakou_SelectionChanged;

                this.selectSheetnoViewFlg = true;

                this.takeInFileSheetList.SelectedIndex = i;
                this.selectSheetnoViewFlg = false;

                Mouse.OverrideCursor = Cursors.Wait;
                //データの読込み
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                Mouse.OverrideCursor = null;
                this.excelkakou.SelectionChanged += this.excelkakou_SelectionChanged;
                
                this.isEdited = true;
            }

            this.lockButtons(true);

            this.Focus();

            this.Activate();
        }

        /// <summary>
        /// 文字抽出移動画面が閉じた時の処理
        /// </summary>
        private async void excelMojiChushutsuIdou_Closing(object sender, CancelEventArgs e)
        {
            if (this.excelMojiChushutsuIdou.isOkClick)
            {
                // Same cycle as excelKaisoSettei_Closing, using the sheet name reported by the
                // text extraction child.
                await Task.Run(this.refreshMojiChushutsuBook);
                
                this.openExcelFile(this.opendiag, false, SHEET_STATE.NONE);
                
                this.setWindowText();
            
                int i = 0;
                foreach (string t in this.takeInFileSheetList.Items)
                {
                    if (this.excelMojiChushutsuIdou.newSheetNm == t)
                    {
                        break;
                    }

                    i += 1;
                }
                this.excelkakou.SelectionChanged -= this.excelkakou_SelectionChanged;

                this.selectSheetnoViewFlg = true;
                this.takeInFileSheetList.SelectedIndex = i;
                this.selectSheetnoViewFlg = false;

                Mouse.OverrideCursor = Cursors.Wait;
                //データの読込み
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                Mouse.OverrideCursor = null;
                this.excelkakou.SelectionChanged += this.excelkakou_SelectionChanged;

                this.isEdited = true;
            }
            
            this.lockButtons(true);

            this.Focus();

            this.Activate();
        }

        /// <summary>
        /// 改相No振る画面が閉じた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void excelKaisoNoFuru_Closing(object sender, CancelEventArgs e)
        {
            if (this.excelKaisoNoFuru.isOkClick)
            {
                // Same cycle as excelKaisoSettei_Closing, using the sheet name reported by the
                // hierarchy numbering child.
                await Task.Run(this.refreshKaisoNoFuruBook);
            
                this.openExcelFile(this.opendiag, false, SHEET_STATE.NONE);
            
                this.setWindowText();
            
                int i = 0;
                foreach (string t in this.takeInFileSheetList.Items)
                {
                    if (this.excelKaisoNoFuru.newSheetNm == t)
                    {
                        break;
                    }

                    i += 1;
                }
                this.excelkakou.SelectionChanged -= this.excelkakou_SelectionChanged;

                this.selectSheetnoViewFlg = true;
                this.takeInFileSheetList.SelectedIndex = i;
                this.selectSheetnoViewFlg = false;

                Mouse.OverrideCursor = Cursors.Wait;
                //データの読込み
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                Mouse.OverrideCursor = null;
                this.excelkakou.SelectionChanged += this.excelkakou_SelectionChanged;

                this.isEdited = true;
            }
            
            this.lockButtons(true);

            this.Focus();

            this.Activate();
        }

        /// <summary>
        /// その他画面で編集が行われた場合にスプレッド表示内容を再設定する
        /// </summary>
        public void refreshSpread()
        {
            // sonotaWin must be open when this is called; the book is reread only if that child
            // reports an edit.
            if (this.sonotaWin.isEdit)
            {
                // The index is saved before openExcelFile resets the selection to sheet 0.
                int i = this.takeInFileSheetList.SelectedIndex;
            
                this.openExcelFile(this.opendiag, false, SHEET_STATE.NONE);
            
                this.setWindowText();
                this.excelkakou.SelectionChanged -= this.excelkakou_SelectionChanged;

                // selectSheetnoViewFlg is not set here, so when i differs from 0
                // sheet_SelectionChanged reloads the grid as well, before the explicit reload
                // below.
                this.takeInFileSheetList.SelectedIndex = i;

                Mouse.OverrideCursor = Cursors.Wait;
                //データの読込み
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                Mouse.OverrideCursor = null;
                this.excelkakou.SelectionChanged += this.excelkakou_SelectionChanged;
            }
        }

        /// <summary>
        /// 改相指定のスクロールに合わせて加工対象をスクロールする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kaisoShitei_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // Only vertical scrolling of the hierarchy grid is mirrored, by showing the same row
            // at the top of the main grid; the main grid's own scroll handler does nothing.
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                this.excelkakou.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
        }

        /// <summary>
        /// excelkakou（Spread）のスクロール時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelkakou_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
        }

        /// <summary>
        /// 処理内容の表示切替
        /// </summary>
        /// <param name="syoriType"></param>
        private void setExcelKakoView(int syoriType)
        {
            // Only KIHON is handled; other step values leave item and sheet-list visibility as
            // they were.
            switch (syoriType)
            {
                case (int)SHORI_TYPE.KIHON:
                    this.kakoInfo.CheckList[(int)PROC_TYPE.KIHONSEIKEI].IsVisible = true;
                    this.kakoInfo.CheckList[(int)PROC_TYPE.RETSU_SHITEI].IsVisible = true;
                    this.kakoInfo.CheckList[(int)PROC_TYPE.MEISHO_HENKOU].IsVisible = true;
                    this.kakoInfo.CheckList[(int)PROC_TYPE.MOJI_CHUSHUTSU].IsVisible = true;
                    this.kakoInfo.CheckList[(int)PROC_TYPE.KAISO_NO_FURU].IsVisible = true;
                    this.kakoInfo.CheckList[(int)PROC_TYPE.KAISO_NO_SETTEI].IsVisible = true;
                    this.kakoInfo.CheckList[(int)PROC_TYPE.SONOTA].IsVisible = true;
                    // The renumbering item is hidden in the first list and offered in the second
                    // one, where only its RENBAN_FURU item is shown.
                    this.kakoInfo.CheckList[(int)PROC_TYPE.RENBAN_FURU].IsVisible = false;
                    this.kakoInfo.CheckList[(int)PROC_TYPE.BLANK1].IsVisible = false;

                    this.kakoInfo2.CheckList[(int)PROC_TYPE2.RENBAN_FURU].IsVisible = true;
                    this.kakoInfo2.CheckList[(int)PROC_TYPE2.KAISO_NO_FURU].IsVisible = false;

                    this.takeInFileSheet.Visibility = Visibility.Visible;
                    this.takeInFileSheetList.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 一時ディレクトリ作成。及び、保存用ファイルの作成。
        /// </summary>
        /// <param name="fileFormat">Excelテンプレートファイル</param>
        /// <param name="fileName">作成するファイル名</param>
        protected void makingDirectory(string fileFormat, string fileName)
        {
            // テンポラリディレクトリのみ作成
            DirectoryInfo tempdir = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
            // Each call makes a new temporary directory, and excelForPrint ends up pointing into
            // it.
            this.tmpDir = tempdir;

            var saveFilePath = System.IO.Path.Combine(tmpDir.FullName, fileName);
            // Paths over 218 characters are cut before the extension. Example: a 230-character
            // path ending in .xlsx keeps its first 213 characters plus .xlsx, 218 in all.
            if (saveFilePath.Length > 218)
            {
                // 作成するpathが218文字を超える場合、拡張子手前までを切り詰める
                var excessOfCharacters = saveFilePath.Length - 218;

                var extStr = System.IO.Path.GetExtension(fileName);

                if (excessOfCharacters > 0)
                {
                    saveFilePath = saveFilePath.Substring(0, 218 - extStr.Length) + extStr;
                }
            }

            // 保存するExcel名合わせる
            this.excelForPrint = new FileInfo(saveFilePath);
        }

        // *** イベント ***

        /// <summary>
        /// シート名が変更された時の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sheet_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Buffered edits are flushed using SHEET_NO before it is updated below, so they land
            // on the sheet they were made on.
            this.saveSonotaEdit(this.sentakuInfo.SHEET_NO);

            // 取込むシート名一覧を作成
            List<string> stl = new List<string>();          // シート名
            stl.Add(this.excelCreator.SheetName2(this.takeInFileSheetList.SelectedIndex)); // 選択したシート名を決める
            this.sentakuInfo.SELECT_SHEET_LIST = stl;

            // シート番号にも変更をかける
            this.sentakuInfo.SHEET_NO = this.takeInFileSheetList.SelectedIndex;
            // SheetNo on the shared creator selects the sheet that GetMaxArea and the later
            // EditSpreadView read.
            this.excelCreator.SheetNo = this.takeInFileSheetList.SelectedIndex;
            System.Drawing.Point point = this.excelCreator.GetMaxArea();

            // 例えば、A,B で ある. 1,2と同じ意味
            List<UdtExcelKakoColumnName> list;
            list = new List<UdtExcelKakoColumnName>();

            // 列情報は 最大列数から決しておく
            for (int index = 1; index <= point.X + 1; index++)
            {
                UdtExcelKakoColumnName impColumn = new UdtExcelKakoColumnName();
                impColumn.COLUMN_NAME = ExcelUtility.Int2Alphabet(index);
                impColumn.LOGICAL_NAME = impColumn.COLUMN_NAME;
                list.Add(impColumn);
            }

            this.sentakuInfo.SELECT_COLUMN_LIST = list;

            // スプレッドの読込み
            Mouse.OverrideCursor = Cursors.Wait;
            // Skipped while a caller that reloads the grid itself has set selectSheetnoViewFlg.
            if (!this.selectSheetnoViewFlg)
            {
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
            }
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// データ取込み画面での取込み
        /// </summary>
        /// <param name="downloadFileName"></param>
        private void openWindowExcelImportDetail(string downloadFileName)
        {
            // The detail window is opened in EXCEL_KAKO mode and given the working copy's path as
            // its directory path.
            var target = new D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE.EXCEL_KAKO);
            WsImportData data = new WsImportData();
            //取込みデータ設定情報に必要な情報をセットする
            UdtDataTorikomiSeteiPrm parentPrm = new UdtDataTorikomiSeteiPrm()
            {
                //ファイル名を設定
                DIRECTORY_PATH = downloadFileName
            };

            // This window is hidden while the import detail runs and shown again once ImportFile
            // returns.
            this.Hide();

            target.Owner = this;

            target.SelectImportTarget(parentPrm, null, 32, 32);

            target.ImportFile(data);

            this.Show();
        }

        /// <summary>
        /// OKボタン押下時処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 取込データ確認画面
            this.openWindowExcelImportDetail(this.sentakuInfo.DOWNLOAD_FILE_PATH);

            //結果がOKだったら加工編集画面表示
            // formResult is set by ParamDelivary, which the import detail (D040, EXCEL_KAKO mode)
            // calls on its OK (with the selected sheets, columns and start row) and its cancel.
            if (this.formResult == System.Windows.Forms.DialogResult.OK)
            {
                // The step advances only on OK. The model is rebuilt because ParamDelivary put a
                // new sentakuInfo object in place, and the previous model was constructed with the
                // old one.
                this.kakoInfo.ShoriType += 1;

                // Excelの操作を行うModelをプロパティに設定
                this.kakoShori = new X060_ExcelKakoNew(this.sentakuInfo, this.kakoInfo, this.kaisoInfo, this);
                this.setExcelKakoView(this.kakoInfo.ShoriType);

                // スプレッドの読込み
                Mouse.OverrideCursor = Cursors.Wait;
                this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 処理終了通知（取込詳細画面から）: X060_011_ExcelKakoShori.ParamDelivary と同じ
        /// </summary>
        /// <param name="loadData">選択情報</param>
        /// <param name="ret">結果</param>
        public void ParamDelivary(UdtExcelKakoInfo loadData, System.Windows.Forms.DialogResult ret)
        {
            // Any result other than OK keeps the current sentakuInfo.
            this.formResult = ret;
            if (this.formResult == System.Windows.Forms.DialogResult.OK)
            {
                this.sentakuInfo = loadData;
            }
        }

        /// <summary>
        /// 画面を閉じる時の処理。未保存の編集がある場合は保存を確認する。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void X060_011_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While locked every close is refused, whether it comes from the close button or the
            // title bar.
            if (this.lockButtonMode == false)
            {
                e.Cancel = true;

                return;
            }

            // Both prompt branches behave the same; the close-button branch only resets isCancel
            // first.
            if (this.isEdited == true)
            {
                if (this.isCancel == true)  //閉じるボタンが押された
                {
                    this.isCancel = false;

                    MessageBoxResult result = System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.MstMessage.QK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                    if (result == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;

                        return;
                    }
                    else if (result == MessageBoxResult.Yes)
                    {
                        // Buffered edits are flushed before saving, and a failed save cancels the
                        // close so the window stays open.
                        this.saveSonotaEdit(this.sentakuInfo.SHEET_NO);

                        if (!this.kakoShori.excelSheetSave(this.opendiag.SafeFileName, this.excelkakou, this.kaisoShitei, this.sentakuInfo, this.excelForPrint))
                        {
                            e.Cancel = true;
                            return;
                        }

                        System.Windows.MessageBox.Show(Resource.Message.IE010_069, Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information); //"保存完了"
                    }
                    else if (result == MessageBoxResult.No)
                    {
                    }
                }
                else
                {
                    MessageBoxResult result = System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.MstMessage.QK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                    if (result == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;

                        return;
                    }
                    else if (result == MessageBoxResult.Yes)
                    {
                        this.saveSonotaEdit(this.sentakuInfo.SHEET_NO);

                        if (!this.kakoShori.excelSheetSave(this.opendiag.SafeFileName, this.excelkakou, this.kaisoShitei, this.sentakuInfo, this.excelForPrint))
                        {
                            e.Cancel = true;
                            return;
                        }

                        System.Windows.MessageBox.Show(Resource.Message.IE010_069, Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information); //"保存完了"
                    }
                }
            }

            // Reached on every close not cancelled above, including after No; the shared creator
            // is closed and disposed.
            if (this.excelCreator != null)
            {
                this.excelCreator.CloseBook(true);
                this.excelCreator.Dispose();
            }
        }

        /// <summary>
        /// 整形列選択
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void CheckOnOff_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        ///画面ExpanderのCollapsed。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void toolCol_Collapsed(object sender, RoutedEventArgs e)
        {
            // Collapsing fixes the first column at 190 pixels and moves the Excel edit button into
            // column 0.
            this.coldef1.Width = new GridLength(190, GridUnitType.Pixel);
            this.excelEdit.SetValue(System.Windows.Controls.Grid.ColumnProperty, 0);
            this.excelEdit.Margin = new Thickness(15, 10, 0, 10);
        }

        /// <summary>
        ///画面ExpanderのExpanded。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private void toolCol_Expanded(object sender, RoutedEventArgs e)
        {
            // Expanding gives the first column a zero star width and moves the edit button to
            // column 2 with a negative left margin, reversing the collapsed layout.
            this.coldef1.Width = new GridLength(0, GridUnitType.Star);
            this.excelEdit.SetValue(System.Windows.Controls.Grid.ColumnProperty, 2);
            this.excelEdit.Margin = new Thickness(-15, 10, 0, 10);
        }

        /// <summary>
        /// Excelを開いて編集可能にする(テンポラリディレクトリのExcelファイルを編集する)
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント。</param>
        private async void excelEdit_Click(object sender, RoutedEventArgs e)
        {
            // Buffered edits are flushed and the sheet is remembered by name, so it can be found
            // again with SheetNo2 after Excel closes.
            this.saveSonotaEdit(this.sentakuInfo.SHEET_NO);
            this.cur_sheetnm = this.excelCreator.SheetName2(this.takeInFileSheetList.SelectedIndex);

            // 編集を行えない状態にする
            this.lockButtons(false);
            // Set up front because changes made in Excel are not tracked by the change buffers.
            this.isEdited = true;

            try
            {
                // 対象シートを再計算して保存
                this.refreshExcelBook(this.excelForPrint.FullName, this.cur_sheetnm, false);

                // refreshExcelBook has recalculated and saved the book on the UI thread before
                // Excel is started for the user.
                this.Title = K_ESCOMPASS_CLIENT.Resource.Display.DLG_EXCEL_KAKO + " - （EXCEL編集中）";
                this.excelEditMsg.Visibility = Visibility.Visible;
                // DoEvents lets the new title and message render before the blocking wait below.
                this.DoEvents();
            }
            catch
            {
                // On failure the title, message and lock are restored and Excel is not started.
                this.Title = K_ESCOMPASS_CLIENT.Resource.Display.DLG_EXCEL_KAKO;
                this.excelEditMsg.Visibility = Visibility.Hidden;
                this.IsEnabled = true;

                Mouse.OverrideCursor = null;
                // ロックを解除
                this.lockButtons(true);

                this.Focus();

                this.Activate();

                return;
            }

            // Excelを起動し、終了するまで待つ
            System.Diagnostics.Process p = System.Diagnostics.Process.Start("EXCEL.exe", "\"" + this.excelForPrint.FullName + "\"");
            // WaitForExit blocks the UI thread until that Excel process ends.
            p.WaitForExit();

            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.DLG_EXCEL_KAKO;
            this.excelEditMsg.Visibility = Visibility.Hidden;

            // Passed nulls because this is a direct call, not a BackgroundWorker event.
            await this.xlBw_RunWorkerCompleted(null, null);

            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// 保留中の画面処理を実行する
        /// </summary>
        public void DoEvents()
        {
            // Pushes a nested dispatcher loop and queues ExitFrames at Background priority, which
            // is below render and input, so all pending higher-priority work runs before the loop
            // ends.
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(this.ExitFrames), frame);
            Dispatcher.PushFrame(frame);
        }

        public object ExitFrames(object f)
        {
            ((DispatcherFrame)f).Continue = false;
            // Setting Continue to false ends the nested loop started in DoEvents.
            return null;
        }

        /// <summary>
        /// 対象ファイルをExcelで表示中か判定する
        /// </summary>
        /// <param name="targetfileName">ファイル名</param>
        /// <returns>表示中の場合true</returns>
        private bool chkshowEcelFile(string targetfileName)
        {
            // Returns true if any EXCEL process window title contains the file name or shows
            // Excel's starting-up caption. Reading a title can throw Win32Exception, which ends
            // the scan and yields false.
            foreach (Process proc in Process.GetProcessesByName("EXCEL"))
            {
                string title;

                try
                {
                    title = proc.MainWindowTitle;
                }
                catch (Win32Exception)
                {
                    break;
                }

                if (0 < title.Length)
                {
                    if (title == "起動しています - Microsoft Excel")
                    {
                        return true;
                    }

                    if (title.IndexOf(targetfileName) >= 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Excel編集終了後の処理.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async Task xlBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 編集ロックを解除
            this.IsEnabled = true;

            // Byte-count formulas are rewritten on a worker thread before the book is reread, so
            // the grid shows counts for text changed in Excel.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

            // 文字数チェックの数式を再設定
            await this.excelEditsave();

            // The selected index is read before openExcelFile resets the selection to sheet 0.
            int selectedIndex = this.takeInFileSheetList.SelectedIndex;
            SHEET_STATE operation = SHEET_STATE.NONE;

            if (this.SheetOperatedState.Any() && selectedIndex < this.SheetOperatedState.Count && this.SheetOperatedState.Count < selectedIndex)
            {
                operation = this.SheetOperatedState[this.torikomiTargetSheetList[selectedIndex]];
            }

            // 編集後のファイルを読み直す
            this.openExcelFile(this.opendiag, false, operation);

            // The sheet is found again by name. A negative result means no sheet has that name any
            // more, so the list selection is cleared without raising the handler and sheet 0 is
            // used.
            int sheetNo = this.excelCreator.SheetNo2(this.cur_sheetnm);
            if (sheetNo < 0)
            {
                this.takeInFileSheetList.SelectionChanged -= this.sheet_SelectionChanged;
                this.takeInFileSheetList.SelectedIndex = -1;
                this.takeInFileSheetList.SelectionChanged += this.sheet_SelectionChanged;
                sheetNo = 0;
            }

            // With the flag set, selecting the sheet updates SHEET_NO and the column list without
            // reloading; the explicit reload follows.
            this.selectSheetnoViewFlg = true;
            this.takeInFileSheetList.SelectedIndex = sheetNo;
            this.selectSheetnoViewFlg = false;

            this.setWindowText();

            //データの読込み
            this.kakoShori.EditSpreadView(this.excelCreator, this.excelkakou, this.kaisoShitei);

            // Unlocks only after the reload, ending the lock taken in excelEdit_Click.
            this.lockButtons(true);

            this.Focus();

            this.Activate();
        }

        /// <summary>
        /// Excel編集後の文字数チェック数式を再設定する.
        /// </summary>
        private async Task excelEditsave()
        {
            // updateByteCountFormula opens its own XlsxCreator, so the worker thread does not
            // touch the shared one.
            await Task.Run(new Action(this.updateByteCountFormula));
        }

        private void xlBw_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// 操作しているCellを取得する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelkakou_SelectionChanged(object sender, EventArgs e)
        {
            KSpreadGrid item = (KSpreadGrid)sender;

            // Only the first selected range is remembered; an empty selection keeps the previous
            // curCr.
            if (item.SelectedRanges.Count > 0)
            {
                this.curCr = item.SelectedRanges[0];
            }
        }

        /// <summary>
        /// 画面の操作可能・操作不可能切替
        /// </summary>
        /// <param name="prm"></param>
        private void lockButtons(bool prm)
        {
            // False disables sheet switching, both step lists, Excel edit, save and close, and
            // makes X060_011_Closing refuse to close; true restores all of them.
            this.checkBoxList.IsEnabled = prm;
            this.checkBoxList2.IsEnabled = prm;
            this.takeInFileSheetList.IsEnabled = prm;
            this.excelEdit.IsEnabled = prm;
            this.output.IsEnabled = prm;
            this.cancel.IsEnabled = prm;
            this.lockButtonMode = prm;
        }

        /// <summary>
        /// spread上のCellマウスオーバーで数式をTooltip表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelkakou_MouseMove(object sender, MouseEventArgs e)
        {
            // The formula is read from the shared creator at the hovered grid column and row, so
            // it reflects the last read of the book rather than unsaved grid edits.
            var hitTestInfo = this.excelkakou.HitTest(e.GetPosition(this.excelkakou));
            if (hitTestInfo is CellHitTestInfo)
            {
                //check if the mouse cursor is hovering over a cell
                CellHitTestInfo cellHitTestInfo = (CellHitTestInfo)hitTestInfo;
                if (cellHitTestInfo.Area == SpreadArea.Cells)
                {
                    string enterMessage = this.excelCreator.Pos(cellHitTestInfo.ColumnIndex, cellHitTestInfo.RowIndex).FormulaString;
                    // First hover: a tooltip opens only for a cell with a formula, and
                    // prevCellInfo stays null otherwise, so each move re-reads until a formula
                    // cell is reached.
                    if (this.prevCellInfo == null)
                    {
                        if (string.IsNullOrEmpty(enterMessage) == false)
                        {
                            this.prevCellInfo = cellHitTestInfo;
                            this.tooltip = new System.Windows.Controls.ToolTip();
                            this.tooltip.Content = enterMessage;
                            this.tooltip.IsOpen = true;
                        }
                        return;
                    }
                    else
                    {
                        // Same cell as before: nothing changes, so the open tooltip stays put.
                        if (this.prevCellInfo.RowIndex == cellHitTestInfo.RowIndex &&
                            this.prevCellInfo.ColumnIndex == cellHitTestInfo.ColumnIndex)
                        {
                            // nothing to do
                            return;
                        }
                        else
                        {
                            // New cell: the old tooltip closes, and a new one opens below only if
                            // this cell has a formula.
                            this.prevCellInfo = cellHitTestInfo;
                            this.tooltip.IsOpen = false;
                        }
                    }

                    if (string.IsNullOrEmpty(enterMessage) == false)
                    {
                        this.tooltip.IsOpen = false;
                        this.tooltip = new System.Windows.Controls.ToolTip();
                        this.tooltip.Content = enterMessage;
                        this.tooltip.IsOpen = true;
                    }
                }
                else
                {
                    // Outside the cell area the tooltip closes and tracking resets.
                    this.prevCellInfo = null;
                    this.tooltip.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// マウスオーバーで表示したToolTipを消す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelkakou_MouseLeave(object sender, MouseEventArgs e)
        {
            // Resets tracking so re-entering the grid starts as a first hover.
            this.prevCellInfo = null;
            this.tooltip.IsOpen = false;
        }

        /// <summary>
        /// 保存バッファ（cellSonotaChangeList）の変更情報をブックに書き込む。
        /// </summary>
        /// <param name="shtIdx"></param>
        private void saveSonotaEdit(int shtIdx)
        {
            // Opens its own creator on the working book, applies every buffered entry to sheet
            // shtIdx, saves and empties the buffer; with nothing buffered the file is not opened.
            if (this.cellSonotaChangeList.Count > 0)
            {
                var excelCreator = new xlCreator.Xlsx.XlsxCreator();
                excelCreator.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";

                excelCreator.OpenBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, "");
                excelCreator.SheetNo = shtIdx;

                foreach (CrllIndexDelIns row in this.cellSonotaChangeList)
                {
                    if (row.delFlg)
                    {
                        // A delete entry removes the row and skips the value, formula and colour
                        // handling.
                        excelCreator.RowDelete(row.rowIdx);
                    }
                    else
                    {
                        if (row.editValFlg)
                        {
                            // A null value is written as an empty string.
                            excelCreator.Pos(row.colIdx, row.rowIdx).Value = (row.editVal == null ? string.Empty : row.editVal);

                            // When the cell now reads back as an empty string its formula is
                            // cleared as well.
                            if (excelCreator.Pos(row.colIdx, row.rowIdx).Value as string == string.Empty)
                            {
                                excelCreator.Pos(row.colIdx, row.rowIdx).Clear(JalvoRia.ExcelCreator.CellClearMode.Formula);
                            }
                        }

                        // 文字数チェックの数式を設定
                        if (row.editByteSetFlg)
                        {
                            // Byte-count cells get a fresh LENB formula over the matching text
                            // column: MEISHO_SU (17) counts MEISHO (5) and KIKAKU_SU (18) counts
                            // KIKAKU (6); other columns are left alone.
                            if (row.colIdx == (int)COL.MEISHO_SU)
                            {
                                this.bytefomulaset(excelCreator, row.rowIdx, (int)COL.MEISHO, row.colIdx, row.editVal);
                            }
                            else if (row.colIdx == (int)COL.KIKAKU_SU)
                            {
                                this.bytefomulaset(excelCreator, row.rowIdx, (int)COL.KIKAKU, row.colIdx, row.editVal);
                            }
                        }

                        // Zero colours mean unchanged, which is the default in addSonotaCellIndex.
                        if (row.foreColor != (xlCreator.xlColor)0)
                        {
                            excelCreator.Pos(row.colIdx, row.rowIdx).Attr.FontColor2 = row.foreColor;
                        }

                        if (row.backColor != (xlCreator.xlColor)0)
                        {
                            excelCreator.Pos(row.colIdx, row.rowIdx).Attr.BackColor2 = row.backColor;
                        }
                    }
                }

                // 変更を保存してExcelの操作を終了する
                excelCreator.CloseBook(true);

                // A new set replaces the old one, so entries added afterwards start a fresh batch.
                this.cellSonotaChangeList = new HashSet<CrllIndexDelIns>();         // 初期化
            }
        }

        /// <summary>
        /// byte数計数処理内容セット
        /// </summary>
        /// <param name="excelCreatorbyte"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="bytecol"></param>
        /// <param name="valuemei"></param>
        private void bytefomulaset(xlCreator.Xlsx.XlsxCreator excelCreatorbyte, int row, int col, int bytecol, object valuemei)
        {
            var text = string.Empty;
            System.Drawing.Point cur;
            cur = default(System.Drawing.Point);

            // 対象セルのbyte数
            double byteLimit = (valuemei == null ? 0 : Encoding.GetEncoding("Shift_JIS")
                                                               .GetByteCount(valuemei.ToString()));

            // Point takes column then row, like Pos, so LENB refers to the text cell in the same
            // row. Despite its name, byteLimit holds the Shift_JIS byte count of valuemei, stored
            // as the formula's cached result. Example: two full-width letters count 4, and null
            // counts 0.
            cur = new System.Drawing.Point(col, row);

            // 数式を格納
            text = "=LENB(" + BRATEFEN.Utility.ExcelUtility.Point2Alphabet(cur) + ")";

            excelCreatorbyte.Pos(bytecol, row).Func(text, (object)byteLimit);
            // With format # a count of 0 shows as an empty cell; a thin border is then drawn on
            // all four sides.
            excelCreatorbyte.Pos(bytecol, row).Attr.Format = "#";
            excelCreatorbyte.Pos(bytecol, row).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcrossSelection;
            excelCreatorbyte.Pos(bytecol, row).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
        }

        /// <summary>
        /// 文字数チェック列があるか判定し、上限byte数を取得する
        /// </summary>
        /// <param name="xl"></param>
        /// <param name="targetcol"></param>
        /// <param name="sheetno"></param>
        /// <param name="d">上限byte数</param>
        /// <returns></returns>
        public bool chk_overbyte_flg(xlCreator.Xlsx.XlsxCreator xl, int targetcol, int sheetno, ref int d)
        {
            // Checks for a byte-count column with a numeric limit in row 1 and the expected
            // caption in row 2. Only column 17 (MEISHO_SU, caption TXT_MEISHO) and column 18
            // (KIKAKU_SU, caption TXT_TEKIYO) are recognised; any other column returns false.
            bool ret = false;
            string hanyoname = string.Empty;
            int colmax = 0;

            // getMaxData also switches xl to sheet sheetno.
            var point = this.getMaxData(xl, sheetno);

            if (targetcol == 17)
            {
                hanyoname = Resource.Display.TXT_MEISHO;
                colmax = 18;
            }
            else if (targetcol == 18)
            {
                hanyoname = Resource.Display.TXT_TEKIYO;
                colmax = 19;
            }
            else
            {
                return false;
            }

            // The sheet must reach at least colmax columns, so column 17 needs a zero-based last
            // column of 17 or more.
            if (point.X + 1 >= colmax)
            {
                // A blank caption cell in row 2 simply does not match.
                if (xl.Pos(targetcol, 1).Value != null &&
                   int.TryParse(xl.Pos(targetcol, 1).Value.ToString(), out d) &&
                   xl.Pos(targetcol, 2).Value?.ToString() == hanyoname)
                {
                    // Example: row 1 holding 40 and row 2 holding the caption set d to 40 and
                    // return true. TryParse writes d even on failure, so a non-numeric limit
                    // leaves d at 0, while a numeric limit with the wrong caption sets d but
                    // returns false.
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// byte数計数
        /// </summary>
        /// <param name="excelCreatorbyte"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="bytecol"></param>
        /// <param name="valuemei"></param>
        /// <param name="bytesu"></param>
        /// <param name="byteLimit"></param>
        /// <param name="excelCreatormain"></param>
        public void bytefomulaset(xlCreator.Xlsx.XlsxCreator excelCreatorbyte, int row, int col, int bytecol, Object valuemei, double bytesu, double byteLimit, xlCreator.Xlsx.XlsxCreator excelCreatormain = null)
        {
            var text = string.Empty;

            System.Drawing.Point cur;
            cur = default(System.Drawing.Point);

            // The LENB formula, with bytesu as its cached value, is written to excelCreatorbyte
            // and, when excelCreatormain is given, the same formula and format go to that second
            // book.
            cur = new System.Drawing.Point(col, row);

            // 数式を格納
            text = "=LENB(" + ExcelUtility.Point2Alphabet(cur) + ")";

            // セルに計数結果の値を格納
            excelCreatorbyte.Pos(bytecol, row).Func(text, (object)bytesu);

            // 桁数を指定
            excelCreatorbyte.Pos(bytecol, row).Attr.Format = "#";

            excelCreatorbyte.Pos(bytecol, row).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcrossSelection;
            excelCreatorbyte.Pos(bytecol, row).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
            excelCreatorbyte.Pos(bytecol, row).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);

            // メインEXCELにも反映させる
            if (excelCreatormain != null)
            {
                excelCreatormain.Pos(bytecol, row).Func(text, (object)bytesu);
                excelCreatormain.Pos(bytecol, row).Attr.Format = "#";
                excelCreatormain.Pos(bytecol, row).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcrossSelection;
                excelCreatormain.Pos(bytecol, row).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
                excelCreatormain.Pos(bytecol, row).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
                excelCreatormain.Pos(bytecol, row).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
                excelCreatormain.Pos(bytecol, row).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.Thin, (JalvoRia.ExcelCreator.xlColor)1879048200);
            }

            // byteLimitを超える値となった場合セルの色を変更
            if (bytecol == (int)COL.MEISHO_SU)
            {
                // Strictly greater counts as over. Example: with a limit of 40, 42 bytes gets the
                // over-limit colour and 40 bytes the normal colour.
                if (bytesu > byteLimit)
                {
                    excelCreatorbyte.Pos((int)COL.MEISHO_SU, row).Attr.BackColor2 = this.xlkako_overbyte_color;

                    if (excelCreatormain != null)
                    {
                        excelCreatormain.Pos((int)COL.MEISHO_SU, row).Attr.BackColor2 = this.xlkako_overbyte_color;
                    }
                }
                else
                {
                    excelCreatorbyte.Pos((int)COL.MEISHO_SU, row).Attr.BackColor2 = this.xlkako_noedit_color;

                    if (excelCreatormain != null)
                    {
                        excelCreatormain.Pos((int)COL.MEISHO_SU, row).Attr.BackColor2 = this.xlkako_noedit_color;
                    }
                }
            }
            else
            {
                // Any bytecol other than MEISHO_SU is coloured in the KIKAKU_SU column.
                if (bytesu > byteLimit)
                {
                    excelCreatorbyte.Pos((int)COL.KIKAKU_SU, row).Attr.BackColor2 = this.xlkako_overbyte_color;

                    if (excelCreatormain != null)
                    {
                        excelCreatormain.Pos((int)COL.KIKAKU_SU, row).Attr.BackColor2 = this.xlkako_overbyte_color;
                    }
                }
                else
                {
                    excelCreatorbyte.Pos((int)COL.KIKAKU_SU, row).Attr.BackColor2 = this.xlkako_noedit_color;

                    if (excelCreatormain != null)
                    {
                        excelCreatormain.Pos((int)COL.KIKAKU_SU, row).Attr.BackColor2 = this.xlkako_noedit_color;
                    }
                }
            }
        }

        /// <summary>
        /// シートのデータの最大位置を取得する
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sheetno"></param>
        /// <returns></returns>
        private System.Drawing.Point getMaxData(xlCreator.Xlsx.XlsxCreator excelCreator, int sheetno)
        {
            //シート番号セット
            excelCreator.SheetNo = sheetno;
            
            //データの最大位置
            System.Drawing.Point maxline = excelCreator.GetMaxData(JalvoRia.ExcelCreator.MaxEndPoint.Both);
            
            //書式を含めた最大位置
            var scan = excelCreator.GetMaxArea(JalvoRia.ExcelCreator.MaxEndPoint.Both);
            
            // Takes each coordinate's larger value from the data extent and the formatted extent.
            // Example: data to (5, 20) and formatting to (18, 10) give (18, 20). The creator is
            // left on sheet sheetno.
            System.Drawing.Point ret = new System.Drawing.Point(){
                    X = maxline.X > scan.X ? maxline.X : scan.X,
                    Y = maxline.Y > scan.Y ? maxline.Y : scan.Y
            };
            
            return ret;
        }

        /// <summary>
        /// 連番振るの変更情報をブックに書き込む
        /// </summary>
        /// <returns></returns>
        private Task saveRenbanFuruEdit(int shtIdx)
        {
            // Grid values are read here on the UI thread; the book is written on a worker thread.
            var renbanValues = this.cellRenBanChangeList.ToDictionary(r => r, r => this.excelkakou.Cells[r.rowIdx, r.colIdx].Value);
            // The snapshot cannot hold a duplicate key, because its keys come from a HashSet. The
            // worker opens its own creator, writes each snapshotted value, replaces the buffer and
            // saves; with an empty buffer it does nothing.
            return Task.Run(() =>
            {
                if (this.cellRenBanChangeList.Count > 0)
                {
                    xlCreator.Xlsx.XlsxCreator excelCreator = new xlCreator.Xlsx.XlsxCreator();
                    excelCreator.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";

                    excelCreator.OpenBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, "");
                    excelCreator.SheetNo = shtIdx;

                    foreach (CrllIndexDelIns row in this.cellRenBanChangeList)
                    {
                        excelCreator.Pos(row.colIdx, row.rowIdx).Value = renbanValues[row];
                    }

                    // The buffer is replaced from the worker thread while do_RenbanFuru awaits
                    // this task.
                    this.cellRenBanChangeList = new HashSet<CrllIndexDelIns>();         // 初期化

                    excelCreator.CloseBook(true);
                }
            });
        }

        /// <summary>
        /// 未保存の変更情報件数を取得する。
        /// </summary>
        /// <returns>変更情報件数</returns>
        public int getSonotaRenban()
        {
            // Number of buffered other-settings edits, the same count the close prompts test.
            return this.cellSonotaChangeList.Count;
        }

        /// <summary>
        /// KSpreadGridのCell変更情報を収納する
        /// </summary>
        /// <param name="editrenban"></param>
        /// <param name="rIdx"></param>
        /// <param name="cIdx"></param>
        /// <param name="delflg"></param>
        /// <param name="insflg"></param>
        /// <param name="editcolor"></param>
        /// <param name="backcolor"></param>
        /// <param name="editvalflg"></param>
        /// <param name="editval"></param>
        /// <param name="editByteSetflg"></param>
        public void addSonotaCellIndex(int editrenban, int rIdx, int cIdx, bool delflg = false, bool insflg = false, xlCreator.xlColor editcolor = (xlCreator.xlColor)0, xlCreator.xlColor backcolor = (xlCreator.xlColor)0, bool editvalflg = false, object editval = null, bool editByteSetflg = false)
        {
            var c = new CrllIndexDelIns() { editRenban = editrenban,
                                            rowIdx = rIdx, colIdx = cIdx,
                                            delFlg = delflg, insFlg = insflg,
                                            foreColor = editcolor, backColor = backcolor,
                                            editValFlg = editvalflg, editVal = editval,
                                            editByteSetFlg = editByteSetflg
            };

            // Add keeps the existing entry and does nothing when an identical record is already
            // buffered.
            this.cellSonotaChangeList.Add(c);
        }

        /// <summary>
        /// KSpreadGridの連番Cell情報を収納する
        /// </summary>
        /// <param name="rIdx"></param>
        /// <param name="cIdx"></param>
        /// <param name="delflg"></param>
        /// <param name="insflg"></param>
        /// <param name="editcolor"></param>
        /// <param name="backcolor"></param>
        public void addRenbanCellIndex(int rIdx, int cIdx, bool delflg = false, bool insflg = false, xlCreator.xlColor editcolor = (xlCreator.xlColor)0, xlCreator.xlColor backcolor = (xlCreator.xlColor)0)
        {
            // editRenban and the value fields stay at their defaults, so an entry is identified by
            // row, column, flags and colours alone.
            var c = new CrllIndexDelIns()
            {
                rowIdx = rIdx,
                colIdx = cIdx,
                delFlg = delflg,
                insFlg = insflg,
                foreColor = editcolor,
                backColor = backcolor
            };

            cellRenBanChangeList.Add(c);
        }

        /// <summary>
        /// 列指定後のブックを再保存する
        /// </summary>
        private void refreshRetsuShiteiBook()
        {
            // Only the column-specification step freezes the header rows; the other steps below
            // recalculate the book instead.
            this.refreshExcelBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, this.excelRetsuShitei.newSheetNm, true);
        }

        /// <summary>
        /// 改相No設定後のブックを再計算して保存する
        /// </summary>
        private void refreshKaisoSetteiBook()
        {
            this.refreshExcelBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, this.excelKaisoSettei.newSheetNm, false);
        }

        /// <summary>
        /// 基本整形後のブックを再計算して保存する
        /// </summary>
        private void refreshKihonEditBook()
        {
            this.refreshExcelBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, this.excelKihonEdit.newSheetNm, false);
        }

        /// <summary>
        /// 名称変更後のブックを再計算して保存する
        /// </summary>
        private void refreshMeishoHenkanBook()
        {
            this.refreshExcelBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, this.excelMeishoHenkan.newSheetNm, false);
        }

        /// <summary>
        /// 文字抽出移動後のブックを再計算して保存する
        /// </summary>
        private void refreshMojiChushutsuBook()
        {
            this.refreshExcelBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, this.excelMojiChushutsuIdou.newSheetNm, false);
        }

        /// <summary>
        /// 改相No振る後のブックを再計算して保存する
        /// </summary>
        private void refreshKaisoNoFuruBook()
        {
            this.refreshExcelBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, this.excelKaisoNoFuru.newSheetNm, false);
        }

        /// <summary>
        /// Excelでブックを開き、対象シートを処理して保存する
        /// </summary>
        /// <param name="bookPath">ブックのパス</param>
        /// <param name="targetSheetName">対象シート名</param>
        /// <param name="freezeHeader">true:見出し行でウィンドウ枠を固定する。false:再計算する</param>
        private void refreshExcelBook(string bookPath, string targetSheetName, bool freezeHeader)
        {
            // Drives Excel through interop; the closing handlers call it on a worker thread
            // through Task.Run, and excelEdit_Click calls it on the UI thread.
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook wb = null;
            Excel.Worksheet sheet = null;

            try
            {
                // With alerts off, SaveAs can overwrite the existing file without a prompt.
                xlApp.DisplayAlerts = false;

                // ファイルを開く
                wb = xlApp.Workbooks.Open(bookPath);

                var sheetnoidx = 0;
                var startPosition = 0;
                // Finds the position of the sheet named targetSheetName; with no match it stays 0
                // and the first sheet is used.
                foreach (Excel.Worksheet item in wb.Sheets)
                {
                    if (targetSheetName == item.Name)
                    {
                        startPosition = sheetnoidx;
                    }

                    sheetnoidx++;
                }

                if (startPosition < 0)
                {
                    startPosition = 0;
                }

                // Worksheets is 1-based, hence the + 1.
                sheet = (Excel.Worksheet)wb.Worksheets[startPosition + 1];

                // Excelを非表示にする
                xlApp.Visible = false;

                // 対象シートが非表示の場合は一時的に表示し、実行後に戻す
                var v = sheet.Visible;
                // Select needs a visible sheet, so a hidden sheet is shown briefly and restored
                // from v before saving.
                if (sheet.Visible == Excel.XlSheetVisibility.xlSheetHidden || sheet.Visible == Excel.XlSheetVisibility.xlSheetVeryHidden)
                {
                    sheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
                }

                ((Excel._Worksheet)sheet).Select(Type.Missing);

                // SplitRow 3 with FreezePanes keeps the first three rows, the header rows, in
                // view; otherwise CalculateFull recalculates every formula so the saved values are
                // current.
                if (freezeHeader)
                {
                    // ウィンドウ枠の固定
                    xlApp.ActiveWindow.SplitRow = 3;
                    xlApp.ActiveWindow.FreezePanes = true;
                }
                else
                {
                    xlApp.CalculateFull();
                }

                sheet.Visible = v;  // 対象シートを元の表示に戻す。

                // ファイルを保存して終了
                ((Excel._Workbook)wb).SaveAs(bookPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ((Excel._Workbook)wb).Close();
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so callers carry on and reread whatever is on
                // disk.
                System.Windows.MessageBox.Show(ex.Message, "システムエラー", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // Quit and release run even after an error, so the hidden Excel process can end.
                xlApp.Quit();
                // If Open or an earlier step throws, sheet or wb is still null here, so each is
                // released only when set.
                if (sheet != null)
                {
                    Marshal.ReleaseComObject(sheet);
                }

                if (wb != null)
                {
                    Marshal.ReleaseComObject(wb);
                }

                Marshal.ReleaseComObject(xlApp);

                sheet = null;
                wb = null;
                xlApp = null;

                GC.Collect();
            }
        }

        /// <summary>
        /// 名称・規格の文字数チェック数式を再設定する
        /// </summary>
        private void updateByteCountFormula()
        {
            // 99999 is the limit for an unrecognised column; the loops below write only when the
            // matching flag is true, so it is never used for colouring.
            int meishoLimit = 99999;
            int kikakuLimit = 99999;

            xlCreator.Xlsx.XlsxCreator excelCreator = new xlCreator.Xlsx.XlsxCreator();
            excelCreator.Keyword = "SYMETEC_ORIGINAL_KEYWORD!!!!!";
            excelCreator.OpenBook(this.sentakuInfo.DOWNLOAD_FILE_PATH, string.Empty);

            // Works on the sheet last opened for Excel editing, found by name; if no sheet has
            // that name nothing is rewritten.
            int sheetNo = excelCreator.SheetNo2(this.cur_sheetnm);
            if (sheetNo < 0)
            {
                return;
            }

            excelCreator.SheetNo = sheetNo;

            bool meishoFlg = this.chk_overbyte_flg(excelCreator, (int)COL.MEISHO_SU, sheetNo, ref meishoLimit);
            bool kikakuFlg = this.chk_overbyte_flg(excelCreator, (int)COL.KIKAKU_SU, sheetNo, ref kikakuLimit);

            System.Drawing.Point maxPoint = this.getMaxData(excelCreator, sheetNo);

            // Rows 0 to 2 are header rows and are skipped. Example: a MEISHO value of three
            // full-width letters counts 6 bytes, and with a limit of 40 its count cell gets the
            // normal colour.
            for (int row = 0; row <= maxPoint.Y; row++)
            {
                if (meishoFlg && row >= 3)
                {
                    object meisho = excelCreator.Pos((int)COL.MEISHO, row).Value;
                    double bytesu = meisho == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(meisho.ToString());
                    this.bytefomulaset(excelCreator, row, (int)COL.MEISHO, (int)COL.MEISHO_SU, meisho, bytesu, (double)meishoLimit);
                }

                if (kikakuFlg && row >= 3)
                {
                    object kikaku = excelCreator.Pos((int)COL.KIKAKU, row).Value;
                    double bytesu = kikaku == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(kikaku.ToString());
                    this.bytefomulaset(excelCreator, row, (int)COL.KIKAKU, (int)COL.KIKAKU_SU, kikaku, bytesu, (double)kikakuLimit);
                }
            }

            excelCreator.CloseBook(true);
            excelCreator.Dispose();
        }
    }
}
