/*
 * Lets the user view and edit two three-column tables, MEISHO and KIKAKU, that are stored as
 * sheets of an .xlsx workbook, and writes them back when OK is pressed. The constructor records
 * the mode (SETTINGS or ADD_NEW) and the title. On Loaded, SetColumn builds and binds the grid
 * columns, spreadTemplate styles them, and loadData_New reads each sheet into an
 * ObservableCollection that its grid displays. When a cell edit ends, the value is copied into the
 * matching collection item. On OK, ErrorCheck validates the title, saveNewFile writes both
 * collections to the workbook under EXE_PATH and may rename it, and new_Title carries the
 * resulting title back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using Prop = K_ESCOMPASS_CLIENT.Properties;
using Res = K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X060_018_01_MeishoKikakuHenkan.xaml の相互作用ロジック
    /// </summary>
    public partial class X060_018_01_MeishoKikakuHenkan : KXamRibbonWindow
    {
        #region constants values

        /// <summary>
        /// Folder name handed to createDirectory and Path.GetFullPath. Because it is a relative
        /// path, both resolve it against the process's current directory, not against EXE_PATH.
        /// </summary>
        private const string EXCEL_DIRECTORY = "協力会社";
        /// <summary>
        /// Joined with the entry assembly's folder and the TEMPLATE_PATH setting to form
        /// EXCEL_TEMPLATE_PATH. FILE_TYPE is appended only when the template is opened.
        /// </summary>
        private const string TEMPLATE_FILE_NAME = "名称変換テンプレート";
        /// <summary>
        /// Appended after Path.Combine wherever a workbook path is built, so titles are held and
        /// compared without an extension.
        /// </summary>
        private const string FILE_TYPE = ".xlsx";
        /// <summary>
        /// Sheet names that SheetNo2 turns into sheet numbers, both in loadData_New and in
        /// saveNewFile.
        /// </summary>
        private const string SHEET_MEISHO = "名称";
        private const string SHEET_KIKAKU = "規格";
        /// <summary>
        /// Mode values compared against buttonName. With any other value, Loaded builds the grids
        /// but loads no rows, and OK saves nothing before closing.
        /// </summary>
        private const string SETTING_BUTTON = "SETTINGS";
        private const string ADDNEW_BUTTON = "ADD_NEW";

        /// <summary>
        /// The values 0, 1 and 2 serve as column indexes. They must stay in the order of the three
        /// columns created by Columns.Add(3), of the header cells 0 to 2, and of sheet columns A, B
        /// and C.
        /// </summary>
        private enum COL_MEISHO
        {
            MEISHO,
            HENKAN_MEISHO,
            LINE_OPERATION_MEISHO,
        }

        /// <summary>
        /// Indexes for the KIKAKU grid. They have the same numbers as COL_MEISHO, which is why
        /// spreadTemplate can style this grid's columns using COL_MEISHO values.
        /// </summary>
        private enum COL_KIKAKU
        {
            KIKAKU,
            HENKAN_KIKAKU,
            LINE_OPERATION_KIKAKU,
        }

        #endregion constants values

        #region private fields

        /// <summary>
        /// Path without extension: the entry assembly's directory, then the TEMPLATE_PATH setting,
        /// then TEMPLATE_FILE_NAME. In ADD_NEW mode it is both read by loadData_New and used as the
        /// template by saveNewFile.
        /// </summary>
        private string EXCEL_TEMPLATE_PATH = System.IO.Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), Prop.Settings.Default.TEMPLATE_PATH, TEMPLATE_FILE_NAME);

        /// <summary>
        /// Items offered by the combo box cells in the third column of both grids.
        /// </summary>
        private List<string> sousaList = new List<string> { "", "行削除", "下行挿入", "集計" };

        /// <summary>
        /// Folder that holds the workbooks, each saved as EXE_PATH\&lt;title&gt;.xlsx. ErrorCheck,
        /// loadData_New and saveNewFile all build paths from it in the same way.
        /// </summary>
        private string EXE_PATH = System.IO.Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), Prop.Settings.Default.KYORYOKU_PATH);

        /// <summary>
        /// Rows of the MEISHO sheet. loadData_New appends one item per sheet row, the cell-edit
        /// handler updates items in place, and saveNewFile writes the list out in order.
        /// </summary>
        private ObservableCollection<UdtMeishoHenkanSetei> udtSpreadList_Meisho = new ObservableCollection<UdtMeishoHenkanSetei>();
        /// <summary>
        /// Rows of the KIKAKU sheet. It uses the same item type as the MEISHO list but only fills
        /// the KIKAKU fields.
        /// </summary>
        private ObservableCollection<UdtMeishoHenkanSetei> udtSpreadList_Kikaku = new ObservableCollection<UdtMeishoHenkanSetei>();

        #endregion private fields

        #region public fields

        private string fileName_Exist
        {
            get;
            set;
        }

        private string fileName_New
        {
            get;
            set;
        }

        public bool isOkClick_Setei
        {
            get;
            set;
        }

        /// <summary>
        /// Title given to the constructor. In SETTINGS mode it names the workbook that is opened
        /// and saved. It is also the value the entered title is compared with when deciding on a
        /// rename or a name clash.
        /// </summary>
        private string fileHenkan_Title
        {
            get;
            set;
        }

        private string fileHenkanDirectory
        {
            get;
            set;
        }

        /// <summary>
        /// Mode chosen by the caller. Loaded, loadData_New, ok_Click, ErrorCheck and saveNewFile
        /// each branch on it.
        /// </summary>
        private string buttonName
        {
            get;
            set;
        }

        /// <summary>
        /// Result read by the caller. It starts as the given title, Cancel resets it to that title,
        /// and only a successful OK sets it to the entered text. Closing the window any other way
        /// leaves the given title.
        /// </summary>
        public string new_Title
        {
            get;
            set;
        }

        #endregion public fields

        #region Constructor

        /// <summary>
        /// Only stores the mode and title and builds the XAML. No file is touched until Loaded
        /// runs.
        /// </summary>
        public X060_018_01_MeishoKikakuHenkan(string buttonName, string title)
        {
            this.buttonName = buttonName;
            this.fileHenkan_Title = title;
            this.new_Title = fileHenkan_Title;

            InitializeComponent();
        }

        #endregion Constructor

        #region Window Event Start

        /// <summary>
        /// Window Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void X060_018_01_MeishoKikakuHenkan_Loaded(object sender, RoutedEventArgs e)
        {
            // In ADD_NEW mode the caption changes and the title box starts empty, so ErrorCheck
            // refuses OK until a new name is typed.
            if (this.buttonName == ADDNEW_BUTTON)
            {
                this.Title = Res.Display.WIN_X060_0182;
                this.txtBox_TitleValue.Text = string.Empty;
            }

            // Must run before spreadTemplate, because SetColumn clears and recreates the columns.
            // Styling applied first would be discarded along with the old columns.
            SetColumn();

            spreadTemplate();

            //Load Data From Existing File
            if (this.buttonName == SETTING_BUTTON)
            {
                // Both modes call the same loader, which picks the file to read by checking
                // buttonName again.
                loadData_New();
            }
            else if (this.buttonName == ADDNEW_BUTTON)
            {
                //Load Data From Excel Template
                loadData_New();
            }
        }

        #endregion Window Event End

        #region File Open Function

        /// <summary>
        /// For each grid: unbinds the grid, removes its rows, replaces its columns with three new
        /// ones, and binds each column to one property of UdtMeishoHenkanSetei. The collections are
        /// attached later by loadData_New.
        /// </summary>
        private void SetColumn()
        {
            KSpreadGrid spd_Meisho = this.spread_Meisho;
            KSpreadGrid spd_Kikaku = this.spread_Kikaku;

            // A single combo cell type and a single text cell type are created and shared by the
            // matching columns of both grids.
            var cmbType = new ComboBoxCellType() { ItemsSource = this.sousaList, IsReadOnly = true };

            var txtType = new TextCellType();
            // This instance appears only inside the property expressions that name the binding
            // paths. Its values are never read.
            var udt = new UdtMeishoHenkanSetei();
            var bind = new Binding();

            // The grid is detached from its data and emptied before Columns.Clear, so no bound
            // rows remain while its columns are replaced.
            spd_Meisho.ItemsSource = (IEnumerable<UdtMeishoHenkanSetei>)null;
            spd_Meisho.RowCount = 0; // 「クリア」の場合はこれで十分

            // 列をクリアしてから設定する
            spd_Meisho.LayoutMode = LayoutMode.Cell;
            spd_Meisho.Columns.Clear();
            // Creates columns 0 to 2, which the COL_MEISHO values address below.
            spd_Meisho.Columns.Add(3);

            spd_Meisho.Columns[(int)COL_MEISHO.MEISHO].CellType
              = txtType;
            bind = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO))
            };
            spd_Meisho.Columns[(int)COL_MEISHO.MEISHO].DataField
              = new BindingDataField() { Binding = bind };

            spd_Meisho.Columns[(int)COL_MEISHO.HENKAN_MEISHO].CellType = txtType;
            bind = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.HENKAN_MEISHO))
            };
            spd_Meisho.Columns[(int)COL_MEISHO.HENKAN_MEISHO].DataField
              = new BindingDataField() { Binding = bind };

            // Only the third column gets the combo cell type, limiting its choices to sousaList.
            // The first two columns take free text.
            spd_Meisho.Columns[(int)COL_MEISHO.LINE_OPERATION_MEISHO].CellType = cmbType;
            bind = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.LINE_OPERATION_MEISHO))
            };
            spd_Meisho.Columns[(int)COL_MEISHO.LINE_OPERATION_MEISHO].DataField
              = new BindingDataField() { Binding = bind };

            // The KIKAKU grid gets the same rebuild: unbound, emptied, and given three columns
            // bound to the KIKAKU properties.
            spd_Kikaku.ItemsSource = (IEnumerable<UdtMeishoHenkanSetei>)null;
            spd_Kikaku.RowCount = 0; // 「クリア」の場合はこれで十分

            // 列をクリアしてから設定する
            spd_Kikaku.LayoutMode = LayoutMode.Cell;
            spd_Kikaku.Columns.Clear();
            spd_Kikaku.Columns.Add(3);

            spd_Kikaku.Columns[(int)COL_KIKAKU.KIKAKU].CellType = txtType;
            bind = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.KIKAKU))
            };
            spd_Kikaku.Columns[(int)COL_KIKAKU.KIKAKU].DataField
              = new BindingDataField() { Binding = bind };

            spd_Kikaku.Columns[(int)COL_KIKAKU.HENKAN_KIKAKU].CellType = txtType;
            bind = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.HENKAN_KIKAKU))
            };
            spd_Kikaku.Columns[(int)COL_KIKAKU.HENKAN_KIKAKU].DataField
              = new BindingDataField() { Binding = bind };

            spd_Kikaku.Columns[(int)COL_KIKAKU.LINE_OPERATION_KIKAKU].CellType = cmbType;
            bind = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.LINE_OPERATION_KIKAKU))
            };
            spd_Kikaku.Columns[(int)COL_KIKAKU.LINE_OPERATION_KIKAKU].DataField
              = new BindingDataField() { Binding = bind };
        }

        /// <summary>
        /// Styles the columns that SetColumn created. Each column gets a white background, is
        /// unlocked, is fixed at a width of 140 with resizing disabled, and has double black
        /// borders. A single header row gets its texts and yellow, cyan and pink backgrounds.
        /// </summary>
        private void spreadTemplate()
        {
            KSpreadGrid spd_Meisho = this.spread_Meisho;
            KSpreadGrid spd_Kikaku = this.spread_Kikaku;

            var col_Meisho = spd_Meisho.Columns;
            var col_Kikaku = spd_Kikaku.Columns;

            spd_Meisho.ColumnHeader.RowCount = 1;
            // Sets the count to the three columns SetColumn added, so the indexes 0 to 2 used
            // below exist.
            spd_Meisho.ColumnCount = 3;

            col_Meisho[(int)COL_MEISHO.MEISHO].Background = Brushes.White;
            col_Meisho[(int)COL_MEISHO.HENKAN_MEISHO].Background = Brushes.White;
            col_Meisho[(int)COL_MEISHO.LINE_OPERATION_MEISHO].Background = Brushes.White;
            col_Meisho[(int)COL_MEISHO.MEISHO].Locked = false;
            col_Meisho[(int)COL_MEISHO.HENKAN_MEISHO].Locked = false;
            col_Meisho[(int)COL_MEISHO.LINE_OPERATION_MEISHO].Locked = false;
            col_Meisho[(int)COL_MEISHO.MEISHO].Width = 140;
            col_Meisho[(int)COL_MEISHO.MEISHO].CanUserResize = false;
            col_Meisho[(int)COL_MEISHO.MEISHO].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.MEISHO].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.MEISHO].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.MEISHO].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.HENKAN_MEISHO].Width = 140;
            col_Meisho[(int)COL_MEISHO.HENKAN_MEISHO].CanUserResize = false;
            col_Meisho[(int)COL_MEISHO.HENKAN_MEISHO].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.HENKAN_MEISHO].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.HENKAN_MEISHO].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.HENKAN_MEISHO].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.LINE_OPERATION_MEISHO].Width = 140;
            col_Meisho[(int)COL_MEISHO.LINE_OPERATION_MEISHO].CanUserResize = false;
            col_Meisho[(int)COL_MEISHO.LINE_OPERATION_MEISHO].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.LINE_OPERATION_MEISHO].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.LINE_OPERATION_MEISHO].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Meisho[(int)COL_MEISHO.LINE_OPERATION_MEISHO].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);

            // The header row count is set again before the header cells at row 0 are filled.
            spd_Meisho.ColumnHeader.RowCount = 1;
            spd_Meisho.ColumnHeader[0, 0].Text = Res.Display.TXT_MEISHO;
            spd_Meisho.ColumnHeader[0, 0].Background = Brushes.LightYellow;
            spd_Meisho.ColumnHeader[0, 0].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 0].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 0].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 0].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);

            spd_Meisho.ColumnHeader[0, 1].Text = Res.Display.TXT_HENKAN_MEISHO;
            spd_Meisho.ColumnHeader[0, 1].Background = Brushes.LightCyan;
            spd_Meisho.ColumnHeader[0, 1].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 1].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 1].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 1].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);

            spd_Meisho.ColumnHeader[0, 2].Text = Res.Display.TXT_LINE_OPERATION;
            spd_Meisho.ColumnHeader[0, 2].Background = Brushes.LightPink;
            spd_Meisho.ColumnHeader[0, 2].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 2].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 2].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Meisho.ColumnHeader[0, 2].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);

            spd_Kikaku.ColumnHeader.RowCount = 1;
            spd_Kikaku.ColumnCount = 3;

            // These are the KIKAKU grid's columns, indexed with COL_MEISHO values that equal the
            // COL_KIKAKU values 0 to 2.
            col_Kikaku[(int)COL_MEISHO.MEISHO].Background = Brushes.White;
            col_Kikaku[(int)COL_MEISHO.HENKAN_MEISHO].Background = Brushes.White;
            col_Kikaku[(int)COL_MEISHO.LINE_OPERATION_MEISHO].Background = Brushes.White;
            col_Kikaku[(int)COL_MEISHO.MEISHO].Locked = false;
            col_Kikaku[(int)COL_MEISHO.HENKAN_MEISHO].Locked = false;
            col_Kikaku[(int)COL_MEISHO.LINE_OPERATION_MEISHO].Locked = false;
            col_Kikaku[(int)COL_MEISHO.MEISHO].Width = 140;
            col_Kikaku[(int)COL_MEISHO.MEISHO].CanUserResize = false;
            col_Kikaku[(int)COL_MEISHO.MEISHO].CanUserResize = false;
            col_Kikaku[(int)COL_MEISHO.MEISHO].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.MEISHO].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.MEISHO].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.MEISHO].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.HENKAN_MEISHO].Width = 140;
            col_Kikaku[(int)COL_MEISHO.HENKAN_MEISHO].CanUserResize = false;
            col_Kikaku[(int)COL_MEISHO.HENKAN_MEISHO].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.HENKAN_MEISHO].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.HENKAN_MEISHO].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.HENKAN_MEISHO].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.LINE_OPERATION_MEISHO].Width = 140;
            col_Kikaku[(int)COL_MEISHO.LINE_OPERATION_MEISHO].CanUserResize = false;
            col_Kikaku[(int)COL_MEISHO.LINE_OPERATION_MEISHO].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.LINE_OPERATION_MEISHO].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.LINE_OPERATION_MEISHO].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            col_Kikaku[(int)COL_MEISHO.LINE_OPERATION_MEISHO].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);

            // The KIKAKU header uses the same colours and borders as the MEISHO header, with its
            // own first two texts.
            spd_Kikaku.ColumnHeader.RowCount = 1;
            spd_Kikaku.ColumnHeader[0, 0].Text = Res.Display.TXT_KIKAKU;
            spd_Kikaku.ColumnHeader[0, 0].Background = Brushes.LightYellow;
            spd_Kikaku.ColumnHeader[0, 0].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 0].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 0].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 0].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);

            spd_Kikaku.ColumnHeader[0, 1].Text = Res.Display.TXT_HENKAN_KIKAKU;
            spd_Kikaku.ColumnHeader[0, 1].Background = Brushes.LightCyan;
            spd_Kikaku.ColumnHeader[0, 1].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 1].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 1].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 1].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);

            spd_Kikaku.ColumnHeader[0, 2].Text = Res.Display.TXT_LINE_OPERATION;
            spd_Kikaku.ColumnHeader[0, 2].Background = Brushes.LightPink;
            spd_Kikaku.ColumnHeader[0, 2].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 2].BorderTop = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 2].BorderLeft = new BorderLine(Colors.Black, BorderLineStyle.Double);
            spd_Kikaku.ColumnHeader[0, 2].BorderRight = new BorderLine(Colors.Black, BorderLineStyle.Double);
        }

        private void loadData_Exist()
        {
            var ExcelCreator = new XlsxCreator();
            ExcelCreator.Keyword = "<EXCELCREATOR_KEYWORD>";

            this.spread_Meisho.ItemsSource = this.udtSpreadList_Meisho;
            this.spread_Kikaku.ItemsSource = this.udtSpreadList_Meisho;
        }

        /// <summary>
        /// Reads both sheets into the two collections and binds them to the grids. In SETTINGS mode
        /// it opens EXE_PATH\&lt;title&gt;.xlsx; in ADD_NEW mode it opens the template. Rows are
        /// appended to whatever the collections already contain.
        /// </summary>
        private void loadData_New()
        {
            var ExcelCreator = new XlsxCreator();
            ExcelCreator.Keyword = "<EXCELCREATOR_KEYWORD>";

            string fullPath = string.Empty;

            //Open Setting Excel
            if (this.buttonName == SETTING_BUTTON)
            {
                // Ensures the EXCEL_DIRECTORY folder exists before the workbook is opened.
                createDirectory(this.EXE_PATH, EXCEL_DIRECTORY);
                fullPath = System.IO.Path.Combine(this.EXE_PATH, this.fileHenkan_Title) + FILE_TYPE;
            }
            else if (this.buttonName == ADDNEW_BUTTON)
            {
                createDirectory(this.EXE_PATH, EXCEL_DIRECTORY);
                this.fileHenkanDirectory = System.IO.Path.GetFullPath(EXCEL_DIRECTORY);
                fullPath = this.EXCEL_TEMPLATE_PATH + FILE_TYPE;
            }

            // A path matching neither mode stays empty, but Loaded only calls this method in the
            // two modes that set it.
            ExcelCreator.OpenBook(fullPath, "");
            // The row count is taken again after each sheet is selected, so each sheet loop
            // below reads its own sheet's number of rows.
            var maxPos = getMaxData(ExcelCreator);

            //Open sheet MEISHO
            int sheet_meisho = ExcelCreator.SheetNo2(SHEET_MEISHO);
            ExcelCreator.SheetNo = sheet_meisho;
            maxPos = getMaxData(ExcelCreator);
            // Only the X of each point is used below, as the column of A, B or C. The row comes
            // from the loop counter.
            var MeishoA = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("A1");
            var MeishoB = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("B1");
            var MeishoC = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("C1");

            // Sheet rows are 1-based. Each row's number is stored as its index, which
            // refInpuValue_Meisho later uses to find the item. Every cell is converted to its
            // string form, and an empty cell gives an empty string.
            for (int i = 1; i <= maxPos.Y; i++)
            {
                var udt = new UdtMeishoHenkanSetei();

                var meishoCell = ExcelCreator.Pos(MeishoA.X, i);
                string meisho = Convert.ToString(meishoCell.Value);

                var henkanMeisCell = ExcelCreator.Pos(MeishoB.X, i);
                string henkan = Convert.ToString(henkanMeisCell.Value);

                var lineCell = ExcelCreator.Pos(MeishoC.X, i);
                string line = Convert.ToString(lineCell.Value);

                // The 1-based sheet row is stored so that a later edit can find this item again.
                udt.INDEX_MEISHO = i;
                udt.MEISHO = meisho;
                udt.HENKAN_MEISHO = henkan;
                udt.LINE_OPERATION_MEISHO = line;
                this.udtSpreadList_Meisho.Add(udt);
            }

            //Open sheet KIKAKU
            int sheet_kikaku = ExcelCreator.SheetNo2(SHEET_KIKAKU);
            ExcelCreator.SheetNo = sheet_kikaku;
            maxPos = getMaxData(ExcelCreator);
            // The KIKAKU sheet uses the same A, B and C columns as the MEISHO sheet.
            var KikakuA = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("A1");
            var KikakuB = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("B1");
            var KikakuC = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("C1");

            for (int i = 1; i <= maxPos.Y; i++)
            {
                var udt = new UdtMeishoHenkanSetei();

                var kikakuCell = ExcelCreator.Pos(KikakuA.X, i);
                string meisho = Convert.ToString(kikakuCell.Value);

                var henkanCell = ExcelCreator.Pos(KikakuB.X, i);
                string henkan = Convert.ToString(henkanCell.Value);

                var lineCell = ExcelCreator.Pos(KikakuC.X, i);
                string line = Convert.ToString(lineCell.Value);

                // Example: sheet row 3 becomes an item with INDEX_KIKAKU 3, placed at grid row 2
                // because grid rows start at 0.
                udt.INDEX_KIKAKU = i;
                udt.KIKAKU = meisho;
                udt.HENKAN_KIKAKU = henkan;
                udt.LINE_OPERATION_KIKAKU = line;
                this.udtSpreadList_Kikaku.Add(udt);
            }

            // Closed with false because nothing was written. saveNewFile closes with true after
            // writing cells.
            ExcelCreator.CloseBook(false);

            // The grids are bound only after both lists are filled.
            this.spread_Meisho.ItemsSource = this.udtSpreadList_Meisho;
            this.spread_Kikaku.ItemsSource = this.udtSpreadList_Kikaku;

            ExcelCreator.Dispose();
            ExcelCreator = null;
        }

        /// <summary>
        /// Returns the used extent of the current sheet, taking the larger X and the larger Y
        /// separately from GetMaxData and GetMaxArea. Example: data extent (3, 10) and area extent
        /// (5, 8) give (5, 10). The loaders use only Y, as the last row to read.
        /// </summary>
        private System.Drawing.Point getMaxData(XlsxCreator excelCreator)
        {
            System.Drawing.Point maxPos1 = excelCreator.GetMaxData(JalvoRia.ExcelCreator.MaxEndPoint.MaxPoint);
            System.Drawing.Point maxPos2 = excelCreator.GetMaxArea(JalvoRia.ExcelCreator.MaxEndPoint.MaxPoint);
            System.Drawing.Point lastPos =
              new System.Drawing.Point
              {
                  X = (maxPos1.X > maxPos2.X) ? maxPos1.X : maxPos2.X,
                  Y = (maxPos1.Y > maxPos2.Y) ? maxPos1.Y : maxPos2.Y,
              };

            return lastPos;
        }

        #endregion File Open Function

        #region KxRibbonWindow methods overrides

        /// <summary>
        /// Override of the base window's text setup. It fills the caption, label, button texts and
        /// the title box. Loaded then clears the box in ADD_NEW mode.
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Res.Display.WIN_X060_0181;
            this.lbl_TargetTitle.Content = Res.Display.TXT_TITLE;
            this.btn_OK.Content = Res.Display.BTN_OK;
            this.btn_CANCEL.Content = Res.Display.BTN_CANCEL;
            this.txtBox_TitleValue.Text = this.fileHenkan_Title;
        }

        #endregion KxRibbonWindow methods overrides

        #region ダイアログEvent

        /// <summary>
        /// Closes without writing anything and restores the original title for the caller.
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.new_Title = this.fileHenkan_Title;
            this.Close();
        }

        /// <summary>
        /// ErrorCheck runs first, so no file is written for an invalid title. Both modes call the
        /// same save routine, which picks between the existing workbook and the template itself. If
        /// the save throws, new_Title is not updated and the window stays open.
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            if (!ErrorCheck())
            {
                return;
            }

            if (this.buttonName == SETTING_BUTTON)
            {
                saveNewFile(this.txtBox_TitleValue.Text);
            }
            else if (this.buttonName == ADDNEW_BUTTON)
            {
                saveNewFile(this.txtBox_TitleValue.Text);
            }

            this.new_Title = this.txtBox_TitleValue.Text;
            this.Close();
        }

        /// <summary>
        /// Checks in order: the title is not empty, it contains no character that is invalid in a
        /// file name, and its workbook does not already exist. The first failure shows a message
        /// and returns false.
        /// </summary>
        private bool ErrorCheck()
        {
            if (this.txtBox_TitleValue.Text == null || this.txtBox_TitleValue.Text == string.Empty)
            {
                MessageBox.Show(this, Res.MstMessage.IK0X6_001, Res.Display.DLG_EXCEL_KAKO, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                return false;
            }
            else
            {
                // The invalid set includes the directory separators, so the title cannot name a
                // file outside EXE_PATH.
                char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
                if (this.txtBox_TitleValue.Text.IndexOfAny(invalidChars) >= 0)
                {
                    MessageBox.Show(this, Res.MstMessage.IK0X6_002, Res.Display.DLG_EXCEL_KAKO, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                    return false;
                }

                // Built the same way as saveNewFile's target, so this checks exactly the file that
                // would be created or renamed to.
                string destPath = System.IO.Path.Combine(this.EXE_PATH, this.txtBox_TitleValue.Text) + FILE_TYPE;
                // In ADD_NEW mode any existing file blocks the save. In SETTINGS mode only a title
                // that differs when case is ignored is checked. Example: title "A" edited to "a"
                // passes, while "A" edited to "B" fails if B.xlsx exists.
                if ((this.buttonName == ADDNEW_BUTTON || !string.Equals(this.txtBox_TitleValue.Text, this.fileHenkan_Title, StringComparison.OrdinalIgnoreCase))
                    && File.Exists(destPath))
                {
                    MessageBox.Show(this, "同じタイトルのファイルが既に存在します。", Res.Display.DLG_EXCEL_KAKO, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes both collections into a workbook. In SETTINGS mode it opens EXE_PATH\&lt;old
        /// title&gt;.xlsx with no template; in ADD_NEW mode it creates
        /// EXE_PATH\&lt;fileName&gt;.xlsx from the template. In SETTINGS mode, if the title
        /// changed, the file is moved to its new name after being saved and closed.
        /// </summary>
        private void saveNewFile( string fileName )
        {
            var ExcelCreater = new XlsxCreator();
            ExcelCreater.Keyword = "<EXCELCREATOR_KEYWORD>";

            string fullPath = string.Empty;
            string templatePath = string.Empty;

            System.Drawing.Point meishoA = new System.Drawing.Point();
            System.Drawing.Point meishoB = new System.Drawing.Point();
            System.Drawing.Point meishoC = new System.Drawing.Point();
            System.Drawing.Point kikakuA = new System.Drawing.Point();
            System.Drawing.Point kikakuB = new System.Drawing.Point();
            System.Drawing.Point kikakuC = new System.Drawing.Point();

            //Open Setting Excel
            if (this.buttonName == SETTING_BUTTON)
            {
                createDirectory(this.EXE_PATH, EXCEL_DIRECTORY);
                fullPath = System.IO.Path.Combine(this.EXE_PATH, this.fileHenkan_Title) + FILE_TYPE;
                templatePath = string.Empty;
            }
            else if (this.buttonName == ADDNEW_BUTTON)
            {
                createDirectory(this.EXE_PATH, EXCEL_DIRECTORY);
                this.fileHenkanDirectory = System.IO.Path.GetFullPath(EXCEL_DIRECTORY);
                fullPath = System.IO.Path.Combine(this.EXE_PATH, fileName) + FILE_TYPE;
                // In ADD_NEW mode the target is the new name, so no move is needed afterwards.
                templatePath = this.EXCEL_TEMPLATE_PATH + FILE_TYPE;
            }

            // A path matching neither mode stays empty, but ok_Click only calls this method in the
            // two modes that set it.
            ExcelCreater.OpenBook(fullPath, templatePath);

            //Open sheet MEISHO
            #region Open Sheet MEISHO
            int sheet_meisho = ExcelCreater.SheetNo2(SHEET_MEISHO);
            ExcelCreater.SheetNo = sheet_meisho;
            meishoA = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("A1");
            meishoB = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("B1");
            meishoC = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("C1");

            // List index i is written to sheet row i + 1, mirroring loadData_New, which read sheet
            // row i into list position i − 1. Example: the third item goes to row 3.
            for (int i = 0; i <= this.udtSpreadList_Meisho.Count -1; i++)
            {
                //values
                var meishoCell = ExcelCreater.Pos(meishoA.X, i + 1);
                // Both null and empty fields are written as an empty string.
                if (string.IsNullOrEmpty(this.udtSpreadList_Meisho[i].MEISHO))
                {
                    meishoCell.Value = "";
                }
                else
                {
                    meishoCell.Value = this.udtSpreadList_Meisho[i].MEISHO;
                }

                var henkanMeisCell = ExcelCreater.Pos(meishoB.X, i + 1);
                if (string.IsNullOrEmpty(this.udtSpreadList_Meisho[i].HENKAN_MEISHO))
                {
                    henkanMeisCell.Value = "";
                }
                else
                {
                    henkanMeisCell.Value = this.udtSpreadList_Meisho[i].HENKAN_MEISHO;
                }

                var lineCell = ExcelCreater.Pos(meishoC.X, i + 1);
                if (string.IsNullOrEmpty(this.udtSpreadList_Meisho[i].LINE_OPERATION_MEISHO))
                {
                    lineCell.Value = "";
                }
                else
                {
                    lineCell.Value = this.udtSpreadList_Meisho[i].LINE_OPERATION_MEISHO;
                }
            }
            #endregion MEISHO

            //Open sheet KIKAKU
            #region open sheet KIKAKU
            int sheet_kikaku = ExcelCreater.SheetNo2(SHEET_KIKAKU);
            ExcelCreater.SheetNo = sheet_kikaku;
            kikakuA = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("A1");
            kikakuB = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("B1");
            kikakuC = BRATEFEN.Utility.ExcelUtility.Alphabet2Point("C1");

            // The KIKAKU list is written to its own sheet with the same row mapping as above.
            for (int i = 0; i <= this.udtSpreadList_Kikaku.Count - 1 ; i++)
            {
                //values
                var kikakuCell = ExcelCreater.Pos(kikakuA.X, i + 1);
                if (string.IsNullOrEmpty(this.udtSpreadList_Kikaku[i].KIKAKU))
                {
                    kikakuCell.Value = "";
                }
                else
                {
                    kikakuCell.Value = this.udtSpreadList_Kikaku[i].KIKAKU;
                }

                var henkanCell = ExcelCreater.Pos(kikakuB.X, i + 1);
                if (string.IsNullOrEmpty(this.udtSpreadList_Kikaku[i].HENKAN_KIKAKU))
                {
                    henkanCell.Value = "";
                }
                else
                {
                    henkanCell.Value = this.udtSpreadList_Kikaku[i].HENKAN_KIKAKU;
                }

                var lineCell = ExcelCreater.Pos(kikakuC.X, i + 1);
                if (string.IsNullOrEmpty(this.udtSpreadList_Kikaku[i].LINE_OPERATION_KIKAKU))
                {
                    lineCell.Value = "";
                }
                else
                {
                    lineCell.Value = this.udtSpreadList_Kikaku[i].LINE_OPERATION_KIKAKU;
                }
            }
            #endregion KIKAKU
            // Closed with true once both sheets are written, before any rename, so the move acts
            // on the saved file.
            ExcelCreater.CloseBook(true);

            ExcelCreater.Dispose();
            ExcelCreater = null;

            // A rename happens only in edit mode when the entered title differs. ErrorCheck has
            // already refused a new name that another workbook uses.
            if (this.buttonName == SETTING_BUTTON && this.fileHenkan_Title != fileName)
            {
                System.IO.File.Move(fullPath, (System.IO.Path.Combine(this.EXE_PATH, fileName) + FILE_TYPE));
            }
        }

        private void saveExistingFile( string fileName )
        {
        }

        /// <summary>
        /// folder check
        /// </summary>
        /// <param name="stSourcePath"></param>
        /// <param name="stDestPath"></param>
        private void createDirectory( string stSourcePath, string stDestPath )
        {
            if (!Directory.Exists(stDestPath))
            {
                Directory.CreateDirectory(stDestPath);
                // copy attribute
                File.SetAttributes(stDestPath, File.GetAttributes(stSourcePath));
            }
        }

        private string convNumtoString(string val)
        {
            string resultVal = string.Empty;
            int num = 1;

            if (int.TryParse(val, out num))
            {
                resultVal = num.ToString();
            }
            return resultVal;
        }

        #region spread events

        /// <summary>
        /// spread Value get events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_henkan_CellEditEnded( object sender, SpreadCellEditEndedEventArgs e )
        {
            // The same handler serves both grids, and the sender identifies which one raised it.
            KSpreadGrid spread = (KSpreadGrid)sender;

            // When EditAction is None, the collection is left unchanged.
            if (e.EditAction == SpreadEditAction.None)
            {
                return;
            }

            // セル位置を取得
            var pos = e.CellPosition;

            //Meisho Spread
            if (spread == this.spread_Meisho)
            {
                refInpuValue_Meisho(pos);
            }

            //Kikaku Spread
            else if (spread == this.spread_Kikaku)
            {
                refInpuValue_Kikaku(pos);
            }
        }

        /// <summary>
        /// Looks up the item at the edited grid row, takes its INDEX_MEISHO, finds the first list
        /// item with that index, and copies the cell value into the property of the edited column.
        /// Because loadData_New gives each row a distinct index, the match is the item at that grid
        /// row. The cell value must be a string or null for the cast to succeed.
        /// </summary>
        private void refInpuValue_Meisho(CellPosition pos)
        {
            int item_index = 0;
            //Input value for SpreadGrid
            item_index = this.udtSpreadList_Meisho[pos.Row].INDEX_MEISHO;
            var model = from d in this.udtSpreadList_Meisho
                    where d.INDEX_MEISHO == item_index
                    select d;

            if (pos.Column == (int)COL_MEISHO.MEISHO)
            {
                model.First<UdtMeishoHenkanSetei>().MEISHO = (string)this.spread_Meisho.Cells[pos.Row, pos.Column].Value;
            }
            else if (pos.Column == (int)COL_MEISHO.HENKAN_MEISHO)
            {
                model.First<UdtMeishoHenkanSetei>().HENKAN_MEISHO = (string)this.spread_Meisho.Cells[pos.Row, pos.Column].Value;
            }
            else if (pos.Column == (int)COL_MEISHO.LINE_OPERATION_MEISHO)
            {
                model.First<UdtMeishoHenkanSetei>().LINE_OPERATION_MEISHO = (string)this.spread_Meisho.Cells[pos.Row, pos.Column].Value;
            }
        }

        /// <summary>
        /// Works like the MEISHO version but keys on INDEX_KIKAKU. Example: grid row 0 of a freshly
        /// loaded sheet holds index 1, so an edit there updates the item read from sheet row 1.
        /// </summary>
        private void refInpuValue_Kikaku(CellPosition pos)
        {
            int item_index = 0;
            //Input value for Kikaku SpreadGrid
            item_index = this.udtSpreadList_Kikaku[pos.Row].INDEX_KIKAKU;
            var model = from d in this.udtSpreadList_Kikaku
                        where d.INDEX_KIKAKU == item_index
                        select d;

            if (pos.Column == (int)COL_KIKAKU.KIKAKU)
            {
                model.First<UdtMeishoHenkanSetei>().KIKAKU = (string)this.spread_Kikaku.Cells[pos.Row, pos.Column].Value;
            }
            else if (pos.Column == (int)COL_KIKAKU.HENKAN_KIKAKU)
            {
                model.First<UdtMeishoHenkanSetei>().HENKAN_KIKAKU = (string)this.spread_Kikaku.Cells[pos.Row, pos.Column].Value;
            }
            else if (pos.Column == (int)COL_KIKAKU.LINE_OPERATION_KIKAKU)
            {
                model.First<UdtMeishoHenkanSetei>().LINE_OPERATION_KIKAKU = (string)this.spread_Kikaku.Cells[pos.Row, pos.Column].Value;
            }
        }

        /// <summary>
        /// excel create
        /// </summary>
        private void createExcelFile()
        {
        }

        private void setRow(XlsxCreator excelCreator)
        {
            int sheet_meisho = excelCreator.SheetNo2(SHEET_MEISHO);
            excelCreator.SheetNo = sheet_meisho;

            //meisho header
            int insertMeisho = 1;

            //meisho contents
            for (int i = 1; i < this.spread_Meisho.RowCount; i++)
            {
                if (this.spread_Meisho.Rows[i].IsVisible)
                {
                    excelCreator.RowCopy(insertMeisho, insertMeisho+1);
                    insertMeisho++;
                }
            }

            int sheet_kikaku = excelCreator.SheetNo2(SHEET_MEISHO);
            excelCreator.SheetNo = sheet_meisho;

            //kikaku header
            int insertKikaku = 1;

            //kikaku contents
            for (int i = 1; i < this.spread_Kikaku.RowCount; i++)
            {
                if (this.spread_Meisho.Rows[i].IsVisible)
                {
                    excelCreator.RowCopy(insertKikaku, insertKikaku + 1);
                    insertKikaku++;
                }
            }
        }

        #endregion spread events

        #endregion ダイアログEvent
    }
}
