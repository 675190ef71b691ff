/*
 * Lets the user enter a level number for each row of the first selected sheet that has a name in
 * column F, then writes those numbers into column E of a new copy of that sheet. Call
 * X060_016_ExcelKaisoNoSettei_dataset to show the window: it builds the grid columns, reads the
 * rows on a worker thread through loadData, binds them, and only then calls Show. The grid edits
 * udtSpreadList through its bindings, and OK_Click passes that same list to writeSheet on a worker
 * thread. The original sheet is never written; newSheetNm and isOkClick tell the caller the
 * outcome.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 改相No設定画面: 選択シートの名称(F列)の行ごとに階層No(E列)を入力し、OKでシートのコピーに書き込む
    /// </summary>
    public partial class X060_016_ExcelKaisoNoSettei : KXamRibbonWindow
    {
        /// <summary>スプレッドの列</summary>
        private enum COL
        {
            /// <summary>
            /// Each value is a grid column index, so MEISHO + 1 gives the column count of three.
            /// </summary>
            RENBAN = 0,
            KAISO_NO,
            MEISHO,
        }

        /// <summary>見出し行の数 (データは4行目から)</summary>
        private const int HEADER_ROWS = 3;

        private UdtExcelKakoInfo fileINF { get; set; }
        /// <summary>
        /// loadData fills this with one entry per named row, the grid edits KAISO_NO in place, and
        /// writeSheet reads the edited values back.
        /// </summary>
        private ObservableCollection<UdtKaisoNoFuru> udtSpreadList = new ObservableCollection<UdtKaisoNoFuru>();
        private X060_011_ExcelKakoShoriNew Win { get; set; }

        /// <summary>書き込んだシートの名前</summary>
        public string newSheetNm { get; set; }

        /// <summary>OKで閉じたか</summary>
        public bool isOkClick { get; set; }

        public X060_016_ExcelKaisoNoSettei(UdtExcelKakoInfo savepath, X060_011_ExcelKakoShoriNew win)
        {
            InitializeComponent();
            this.fileINF = savepath;
            this.Win = win;
        }

        /// <summary>
        /// 初期表示: 列を設定し、シートの行を読んで表示する
        /// </summary>
        public async void X060_016_ExcelKaisoNoSettei_dataset()
        {
            KSpreadGrid spd = spread_kaisoNoData;
            // This instance only supplies property names for the bindings below.
            UdtKaisoNoFuru udt = new UdtKaisoNoFuru();
            spd.ItemsSource = null;
            spd.RowHeader.IsVisible = false;
            spd.LayoutMode = LayoutMode.Cell;
            spd.Columns.Clear();
            spd.Columns.Add((int)COL.MEISHO + 1);
            spd.Columns[(int)COL.RENBAN].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.RENBAN)) };
            spd.Columns[(int)COL.RENBAN].Locked = true;
            // A level number may be cleared to null but cannot be set below zero.
            spd.Columns[(int)COL.KAISO_NO].CellType = new NumberCellType() { AllowDeleteToNull = true, MinValue = 0 };
            spd.Columns[(int)COL.KAISO_NO].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.KAISO_NO)) };
            spd.Columns[(int)COL.MEISHO].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISHO)) };
            spd.Columns[(int)COL.MEISHO].Locked = true;

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                IsEnabled = false;
                // loadData runs off the UI thread and fills the list before the list is bound, so
                // the grid never sees a list that is still growing.
                await Task.Run(this.loadData);
                spd.ItemsSource = this.udtSpreadList;
                // The window appears only once its rows are loaded.
                this.Show();
            }
            finally
            {
                Mouse.OverrideCursor = null;
                IsEnabled = true;
            }
        }

        public override void setWindowText()
        {
            this.Title = Display.TXT_5_KAISO_NO_SETTEI;
            this.btn_OK.Content = Display.BTN_OK;
            this.btn_Cancel.Content = Display.BTN_CANCEL;
        }

        /// <summary>
        /// 選択シートの名称のある行を、いまの階層No(E列)とともに読む
        /// </summary>
        private void loadData()
        {
            XlsxCreator creator = new XlsxCreator();
            creator.OpenBook(fileINF.DOWNLOAD_FILE_PATH, string.Empty);
            creator.SheetNo = creator.SheetNo2(this.fileINF.SELECT_SHEET_LIST.First());

            // Only the X values of these points are used, as the column indexes of E and F.
            Point kaisoXY = ExcelUtility.Alphabet2Point("E1");
            Point meishoXY = ExcelUtility.Alphabet2Point("F1");
            Point maxXY = creator.GetMaxData(MaxEndPoint.Default);

            // Rows are scanned from index HEADER_ROWS up to the last used row. Rows whose column F
            // is empty or white space are skipped, so ITEM_INDEX values can have gaps.
            for (int j = HEADER_ROWS; j <= maxXY.Y; j++)
            {
                object meisho = creator.Pos(meishoXY.X, j).Value;
                if (meisho == null || string.IsNullOrWhiteSpace(meisho.ToString()))
                {
                    continue;
                }
                decimal kaisoNo;
                object kaiso = creator.Pos(kaisoXY.X, j).Value;
                // ITEM_INDEX keeps the row index so writeSheet writes back to the same row. RENBAN
                // is one more, so row index 3 shows as 4.
                this.udtSpreadList.Add(new UdtKaisoNoFuru()
                {
                    ITEM_INDEX = j,
                    RENBAN = j + 1,
                    MEISHO = meisho.ToString(),
                    KAISO_NO = kaiso != null && decimal.TryParse(kaiso.ToString(), out kaisoNo) ? kaisoNo : (decimal?)null,
                });
            }

            // Closed with false because this method only reads the book.
            creator.CloseBook(false);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private async void OK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                IsEnabled = false;
                await Task.Run(this.writeSheet);
            }
            finally
            {
                Mouse.OverrideCursor = null;
                IsEnabled = true;
                isOkClick = true;
                this.Close();
            }
        }

        /// <summary>
        /// 選択シートをコピーし (名前_1, _2 …)、コピーのE列に階層Noを書き込む
        /// </summary>
        private void writeSheet()
        {
            XlsxCreator creator = new XlsxCreator();
            creator.OpenBook(fileINF.DOWNLOAD_FILE_PATH, string.Empty);

            string selectSheetName = this.fileINF.SELECT_SHEET_LIST.First();
            int nSheetNo = creator.SheetNo2(selectSheetName);
            // Cutting the name to 29 characters keeps a one-digit "_n" suffix within Excel's
            // 31-character sheet name limit.
            selectSheetName = selectSheetName.Length > 29 ? selectSheetName.Substring(0, 29) : selectSheetName;
            int sheetcount = 1;
            // Finds the first unused suffix: if "Sheet_1" exists and "Sheet_2" does not, the copy
            // is named "Sheet_2".
            while (creator.SheetNo2(selectSheetName + "_" + sheetcount) > 0)
            {
                sheetcount++;
            }
            newSheetNm = selectSheetName + "_" + sheetcount;
            // The copy is placed at position SheetCount and then made the current sheet, so the
            // writes below touch only the copy.
            creator.CopySheet(nSheetNo, creator.SheetCount, newSheetNm);
            creator.SheetNo = creator.SheetNo2(newSheetNm);

            int kaisoX = ExcelUtility.Alphabet2Point("E1").X;
            foreach (var row in this.udtSpreadList)
            {
                // Every loaded row is written, including null level numbers, so a cell cleared in
                // the grid is written as null.
                creator.Pos(kaisoX, row.ITEM_INDEX).Value = row.KAISO_NO;
            }

            // Closed with true after writing, unlike the read-only close in loadData.
            creator.CloseBook(true);
        }
    }
}
