/*
 * Lets the user assign hierarchy numbers to rows of one sheet of a downloaded Excel workbook, then
 * writes them into a new copy of that sheet. After construction the caller runs
 * X060_020_KaisoNoFuru_dataset, which builds the grid columns and header and then loads rows on a
 * worker thread. Each sheet row from index 3 whose name cell contains a period becomes a
 * UdtKaisoNoFuru in udtSpreadList, with a level taken from the text before the first period. The
 * user edits levels, ticks rows, and removes them either from the list only or also from the
 * sheet. OK then copies the sheet, writes each remaining level at its row's ITEM_INDEX, deletes
 * the queued rows and hands byte counts of two columns to the parent window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary> 階層NO振り画面 </summary>
    public partial class X060_020_KaisoNoFuru : KXamRibbonWindow
    {
        #region 定数

        /// <summary> 連番 データバインド ヘッダ名 </summary>
        private const string DT_RENBAN = "RENBAN";
        /// <summary> 階層NO データバインド ヘッダ名 </summary>
        private const string DT_KAISO_NO = "KAISO_NO";
        /// <summary> 名称 データバインド ヘッダ名 </summary>
        private const string DT_MEISHO = "MEISHO";
        /// <summary> 削除 データバインド ヘッダ名 </summary>
        private const string DT_DELETE = "DELETE";

        /// <summary> ハイフン </summary>
        private const string HYPHEN = "-";
        /// <summary> ハイフン </summary>
        private const char CHAR_HYPHEN = '-';

        /// <summary> ピリオド </summary>
        private const string PERIOD = ".";
        /// <summary> ピリオド </summary>
        private const char CHAR_PERIOD = '.';

        //数値セルで使用するフォーマット
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        #endregion

        #region データテーブルカラム
        /// <summary> データテーブルカラム </summary>
        private enum COL
        {
            /// <summary>
            /// Member order fixes the grid column indices: RENBAN 0, KAISO_NO 1, MEISHO 2, DELETE
            /// 3. DELETE + 1 therefore gives the column count of 4, and refInpuValue's literal
            /// column 1 relies on KAISO_NO staying second.
            /// </summary>
            RENBAN      // 連番
                , KAISO_NO   // 階層NO
                , MEISHO     // 名称
                , DELETE       // 削除
        }

        /// <summary> Excelシートの列番号 </summary>
        private enum COLC
        {
            /// <summary>
            /// Sheet column indices counted from 0, so MEISHO is 5, KIKAKU 6, MEISHO_SU 17 and
            /// KIKAKU_SU 18. adbv reads the first two and passes the last two when handing byte
            /// counts to the parent window.
            /// </summary>
            RENBAN = 0
            , TEI_KAKE
            , KOSU_SHUBETSU
            , BUGAKARI
            , KAISO
            , MEISHO
            , KIKAKU
            , SURYO
            , TANI
            , TANKA
            , KINGAKU
            , TEIKA
            , BIKO
            , BIKO2
            , BIKO3
            , KEISAN_KINGAKU
            , SAGAKU
            , MEISHO_SU
            , KIKAKU_SU
        }
        #endregion

        #region privateプロパティ
        /// <summary> Excel仮出力情報 </summary> 
        private UdtExcelKakoInfo fileINF { get; set; }
        // 一覧表アップデートデータリスト
        private ObservableCollection<UdtKaisoNoFuru> udtSpreadList = new ObservableCollection<UdtKaisoNoFuru>();

        // 名称リスト
        private List<string> meishoList = new List<string>();
        #endregion

        #region publicプロパティ
        /// <summary> 出力シート名 </summary>
        public string newSheetNm { get; set; }

        /// <summary> Validate用チェックフラグ </summary>
        public bool isOkClick { get; set; }

        /// <summary>
        /// Set only by the delete-from-sheet button. adbv deletes the rows in deleteFromMain only
        /// while it is true; the plain delete button drops rows from the list and leaves their
        /// sheet rows in place.
        /// </summary>
        public bool isDeleteCheckedLine = false;

        /// <summary> メインシートから削除する行 </summary>
        public List<int> deleteFromMain = new List<int>();

        /// <summary> 親ウィンドウインスタンス </summary>
        private X060_011_ExcelKakoShoriNew Win { get; set; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// Only stores the workbook info and parent window. Nothing is read until
        /// X060_020_KaisoNoFuru_dataset runs, and the window becomes visible from loadData once the
        /// rows are bound.
        /// </summary>
        public X060_020_KaisoNoFuru(UdtExcelKakoInfo savepath, X060_011_ExcelKakoShoriNew win)
        {
            InitializeComponent();
            this.fileINF = savepath;
            this.Win = win;
        }
        #endregion

        #region X060_020_KaisoNoFuru_dataset : 初期表示処理
        /// <summary>
        /// フォームの初期表示に処理
        /// </summary>
        public void X060_020_KaisoNoFuru_dataset()
        {
            // スプレッドカラム設定
            SetColumn();

            // スプレッドテンプレート設定
            spreadTemplate();

            // 一覧表データセット処理
            this.loadData();
        }
        #endregion

        #region setWindowText : 画面（ウィンドウ）／コントロールの文言処理
        /// <summary>
        /// 画面（ウィンドウ）／コントロールの文言処理 
        /// </summary>
        public override void setWindowText()
        {
            // Captions come from the Display resources, so the title and every button label follow
            // the resource text.
            this.Title = Display.WIN_X060_020;
            this.btn_CheckSameText.Content = Display.BTN_SAME_CHAR_CHECK;
            this.btn_DeleteCheckedLine.Content = Display.BTN_CHECK_LINE_DEL;
            this.btn_DeleteOnMainSheet.Content = Display.BTN_CHECK_LINE_DEL_FROM_MAIN;
            this.btn_OK.Content = Display.BTN_OK;
            this.btn_Cancel.Content = Display.BTN_CANCEL;
        }
        #endregion

        #region SetColumn : スプレッドカラム設定
        private void SetColumn()
        {
            KSpreadGrid speadda = spread_kaisoNoData;
            // Unbinding and zeroing the rows first means the grid is not attached to udtSpreadList
            // while loadData_do fills that list on a worker thread; the list is bound again only
            // after loading finishes.
            speadda.ItemsSource = null;
            speadda.RowCount = 0;
            speadda.LayoutMode = LayoutMode.Cell;
            speadda.Columns.Clear();

            // Adds DELETE + 1, that is four, columns in COL order.
            speadda.Columns.Add((int)COL.DELETE + 1);

            // ※データテーブル情報はインスタンス化のため、末尾に()
            UdtKaisoNoFuru udt = new UdtKaisoNoFuru();

            // データバインド用変数
            System.Windows.Data.Binding bindData = new System.Windows.Data.Binding();

            // テキストボックス数量用
            GrapeCity.Windows.SpreadGrid.NumberCellType tb1 = new GrapeCity.Windows.SpreadGrid.NumberCellType()
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.ShowForCurrentCell,
                AllowDeleteToNull = true
            };
            // 書式
            tb1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT1);

            // Limits typed values to 0 through 999999999999. With AllowDeleteToNull a cleared cell
            // gives null, which refInpuValue stores as a null level.
            tb1.MaxValue = 999999999999;
            tb1.MinValue = 0; 

            // チェックボックス設定用
            GrapeCity.Windows.SpreadGrid.CheckBoxCellType chkb1 = new GrapeCity.Windows.SpreadGrid.CheckBoxCellType();

            // 列設定
            bindData = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.RENBAN)) };
            // One number cell type instance is shared by RENBAN and KAISO_NO, so changing tb1
            // changes both columns.
            speadda.Columns[(int)COL.RENBAN].CellType = tb1;
            speadda.Columns[(int)COL.RENBAN].CanUserResize = false;
            speadda.Columns[(int)COL.RENBAN].DataField = new BindingDataField() { Binding = bindData };

            bindData = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAISO_NO)) };
            speadda.Columns[(int)COL.KAISO_NO].CellType = tb1;
            speadda.Columns[(int)COL.KAISO_NO].CanUserResize = false;
            speadda.Columns[(int)COL.KAISO_NO].DataField = new BindingDataField() { Binding = bindData };

            bindData = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO)) };
            // MEISHO keeps the default cell type; spreadTemplate locks it, so names are shown but
            // not edited.
            speadda.Columns[(int)COL.MEISHO].DataField = new BindingDataField() { Binding = bindData };

            bindData = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DELETE)) };
            // The checkbox binds to DELETE, the flag that all three list buttons read or set.
            speadda.Columns[(int)COL.DELETE].CellType = chkb1;
            speadda.Columns[(int)COL.DELETE].HorizontalAlignment = CellHorizontalAlignment.Center;
            speadda.Columns[(int)COL.DELETE].DataField = new BindingDataField() { Binding = bindData };
        }
        #endregion

        #region spreadTemplate : スプレッドテンプレート設定
        /// <summary>
        /// スプレッドテンプレート設定
        /// </summary>
        private void spreadTemplate()
        {
            KSpreadGrid speadda = spread_kaisoNoData;
            ColumnCollection cols = speadda.Columns;
            // Two header rows: RENBAN and DELETE span both, while KAISO_NO and MEISHO show one
            // caption on each row.
            speadda.ColumnHeader.RowCount = 2;

            // 列数
            speadda.ColumnCount = (int)COL.DELETE + 1;
            speadda.RowHeader.IsVisible = false;
           
            // 背景色
            cols[(int)COL.RENBAN].Background = System.Windows.Media.Brushes.LightGray;
            // White marks the two columns the user may edit, KAISO_NO and DELETE; the gray ones
            // are locked below.
            cols[(int)COL.KAISO_NO].Background = System.Windows.Media.Brushes.White;
            cols[(int)COL.MEISHO].Background = System.Windows.Media.Brushes.LightGray;
            cols[(int)COL.DELETE].Background = System.Windows.Media.Brushes.White;

            // 列設定
            cols[(int)COL.RENBAN].Locked = true;
            cols[(int)COL.KAISO_NO].Locked = false;
            cols[(int)COL.MEISHO].Locked = true;
            cols[(int)COL.DELETE].Locked = false;

            // 幅
            cols[(int)COL.RENBAN].Width = 45;
            cols[(int)COL.RENBAN].CanUserResize = false;
            cols[(int)COL.RENBAN].BorderBottom = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.RENBAN].BorderTop = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.RENBAN].BorderLeft = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.RENBAN].BorderRight = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);

            cols[(int)COL.KAISO_NO].Width = 45;
            cols[(int)COL.KAISO_NO].CanUserResize = false;
            cols[(int)COL.KAISO_NO].BorderBottom = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.KAISO_NO].BorderTop = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.KAISO_NO].BorderLeft = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.KAISO_NO].BorderRight = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);

            cols[(int)COL.MEISHO].Width = 250;
            cols[(int)COL.MEISHO].BorderBottom = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.MEISHO].BorderTop = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.MEISHO].BorderLeft = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.MEISHO].BorderRight = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);

            cols[(int)COL.DELETE].Width = 40;
            cols[(int)COL.DELETE].BorderBottom = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.DELETE].BorderTop = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.DELETE].BorderLeft = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            cols[(int)COL.DELETE].BorderRight = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);

            speadda.ColumnHeader.RowCount = 2;

            speadda.ColumnHeader[0, (int)COL.RENBAN].RowSpan = 2;
            speadda.ColumnHeader[0, (int)COL.RENBAN].Text = string.Empty;
            speadda.ColumnHeader[1, (int)COL.RENBAN].BorderBottom = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.RENBAN].BorderTop = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.RENBAN].BorderLeft = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.RENBAN].BorderRight = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);

            speadda.ColumnHeader[0, (int)COL.KAISO_NO].Text = Display.TXT_KAISO + "CD";
            speadda.ColumnHeader[1, (int)COL.KAISO_NO].Text = Display.TXT_KAISO_NO_FURU_E_RETSU;
            speadda.ColumnHeader[1, (int)COL.KAISO_NO].BorderBottom = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.KAISO_NO].BorderTop = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.KAISO_NO].BorderLeft = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.KAISO_NO].BorderRight = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);

            speadda.ColumnHeader[0, (int)COL.MEISHO].Text = Display.TXT_MEISHO;
            speadda.ColumnHeader[1, (int)COL.MEISHO].Text = Display.TXT_KAISO_NO_FURU_F_RETSU;
            speadda.ColumnHeader[1, (int)COL.MEISHO].BorderBottom = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.MEISHO].BorderTop = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.MEISHO].BorderLeft = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.MEISHO].BorderRight = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);

            speadda.ColumnHeader[0, (int)COL.DELETE].RowSpan = 2;
            speadda.ColumnHeader[0, (int)COL.DELETE].Text = Display.TXT_SENTAKU;
            speadda.ColumnHeader[1, (int)COL.DELETE].BorderBottom = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.DELETE].BorderTop = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.DELETE].BorderLeft = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader[1, (int)COL.DELETE].BorderRight = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
        }

        #region SetSpreadBorder : 列ヘッダーの罫線を黒線に設定
        /// <summary>
        /// 列ヘッダーの罫線を黒線に設定
        /// </summary>
        private void SetSpreadBorder()
        {
            KSpreadGrid speadda = spread_kaisoNoData;
            // Covers two rows by four columns from the top-left, the whole header. It runs after
            // loading, once spreadTemplate has already set the header cells.
            var cellrange = new CellRange(0, 0, 2, 4);
            var borderline1 = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            speadda.ColumnHeader.SetBorder(cellrange, borderline1, SetBorderOptions.All);
        }
        #endregion
        #endregion

        #region loadData : 一覧表データセット
        /// <summary>
        /// Shows the wait cursor and disables the window while loadData_do runs, then borders the
        /// header, binds udtSpreadList and shows the window. The finally block restores the cursor
        /// and input even if loading throws.
        /// </summary>
        private async void loadData()
        {
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                IsEnabled = false;
                await this.loadData_do();

                SetSpreadBorder();
                // Binding happens after the worker task has finished adding rows, so the grid sees
                // a complete list and all later changes come from UI-thread handlers.
                spread_kaisoNoData.ItemsSource = this.udtSpreadList;

                this.Show();
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
                IsEnabled = true;
            }
        }

        #region loadData_do : 初期表示全件検索処理
        /// <summary>
        /// Runs on the thread pool and touches no controls; its only results are meishoList and the
        /// rows added to udtSpreadList.
        /// </summary>
        private Task loadData_do()
        {
            return Task.Run(() =>
            {
                XlsxCreator creator = new XlsxCreator();
                creator.Keyword = "YOUR_EXCELCREATOR_KEYWORD";

                // Only the first selected sheet is used. First throws when SELECT_SHEET_LIST is
                // empty, so the caller must supply at least one name.
                string selectSheetName = this.fileINF.SELECT_SHEET_LIST.First();
                meishoList = new List<string>();

                creator.OpenBook(fileINF.DOWNLOAD_FILE_PATH, @"");

                int nSheetNo = creator.SheetNo2(selectSheetName);
                creator.SheetNo = nSheetNo;

                // The row limit is whichever of the data and area extents reaches further, as
                // computed by getMaxData.
                Point maxXY = getMaxData(creator);

                //階層NOのセル位置
                Point fulXY = ExcelUtility.Alphabet2Point("E1");
                //名称のセル位置
                Point meishoXY = ExcelUtility.Alphabet2Point("F1");

                int? nKaisoNo = 0;

                // Rows start at index 3, so the first three sheet rows are never listed. Because
                // RENBAN = j + 1, row index 3 shows as number 4.
                for (int j = 3; j <= maxXY.Y; j++)
                {
                    UdtKaisoNoFuru udtrow = new UdtKaisoNoFuru();

                    creator.Pos(fulXY.X, j);

                    object nocellMeisho = creator.Pos(meishoXY.X, j).Value;
                    string me = (nocellMeisho == null) ? string.Empty : nocellMeisho.ToString();
                    string noname = string.Empty;

                    // Text without a period comes back empty and the row is skipped. For example,
                    // "1-2.Concrete" is kept and "Concrete" is not.
                    noname = getMeishoWithLevel(me);

                    if (!String.IsNullOrEmpty(noname) && !String.IsNullOrWhiteSpace(noname))
                    {
                        // ITEM_INDEX is the sheet row position that adbv later writes the level
                        // into and deletes, so it must stay the raw index j, not the list
                        // position.
                        udtrow.ITEM_INDEX = j;                          // 行数をインデックスとして使う

                        udtrow.MEISHO = noname;
                        meishoList.Add(noname);
                        creator.Pos(0, j);
                        // 連番はExcelの行番号（1始まり）
                        udtrow.RENBAN = j + 1;
                        // Rows whose prefix is not a valid level start with 0 rather than blank; a
                        // user-typed 0 later becomes null instead.
                        nKaisoNo = getKaisNo(noname);
                        udtrow.KAISO_NO = nKaisoNo == null ? (decimal?)null : (decimal)nKaisoNo;
                        this.udtSpreadList.Add(udtrow);
                    }
                }

                creator.CloseBook(true);
            });
        }
        #endregion

        #region getMeishoWithLevel : 名称取得
        // ピリオドを含む名称のみ返す。含まない場合は空文字。
        private string getMeishoWithLevel(string meisho)
        {
            // Returns the whole input unchanged if it holds a period anywhere, otherwise an empty
            // string. Null or empty input returns empty.
            string ret = string.Empty;
            if (string.IsNullOrEmpty(meisho))
            {
                return ret;
            }

            foreach (var current in meisho)
            {
                if (current == CHAR_PERIOD)
                {
                    ret = meisho;
                }
            }

            return ret;
        }
        #endregion

        #region getKaisNo : 階層NO取得
        // ピリオドより前の部分から、ハイフン区切りの数値の個数を階層NOとして取得する
        private int? getKaisNo(string meisho)
        {
            // Reads the part before the first period. A plain integer gives 1, digits joined by
            // single hyphens give the hyphen count plus 1, and anything else gives 0. Examples:
            // "3.Earthwork" gives 1, "1-2-3.Pipe" 3, "1--2.Pipe" 0, "A1.Pipe" 0, "-1.Pipe" 0, and
            // text with no period 0.
            int num;
            //表〇.コーク.コンクリート⇒階層はなし
            //   -                     ⇒階層はなし
            string[] mebArr = meisho.Split(new string[] { PERIOD }, StringSplitOptions.None);

            string first = mebArr.First();
            // A leading or trailing hyphen rules out a level before any parsing. This also stops
            // int.TryParse from reading "-5" as a negative number and returning 1.
            if (first.StartsWith(HYPHEN) || first.EndsWith(HYPHEN))
            {
                return 0;
            }

            // More than one piece means a period was present; without one the text has no level
            // and 0 is returned.
            if (mebArr.Skip(1).Any())
            {
                // int.TryParse with default styles also accepts surrounding spaces or a leading
                // plus sign, so " 12 .x" and "+4.x" both count as level 1.
                if (int.TryParse(first, out num))
                {
                    return 1;
                }
            }
            else
            {
                return 0;
            }

            bool isBeforeHyphen = false; // 直前の文字がハイフンか

            // Each character must be a digit or a hyphen that follows a digit. Two hyphens in a
            // row, or any other character, returns 0; for example "1-a-2" fails at 'a'.
            foreach (var current in first)
            {
                if (current == CHAR_HYPHEN)
                {
                    if (isBeforeHyphen)
                    {
                        return 0;
                    }
                }

                if (current == CHAR_HYPHEN)
                {
                    isBeforeHyphen = true;
                }
                else
                {
                    if (int.TryParse(current.ToString(), out num))
                    {
                        isBeforeHyphen = false;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            // Each hyphen adds a level: "1-2" has one hyphen and gives 2, and "1-2-3" gives 3.
            return first.Count(x => x == CHAR_HYPHEN) + 1;
        }
        #endregion

        #region getMaxData : 最大範囲取得
        private Point getMaxData(XlsxCreator excelCreator)
        {
            // Takes the larger of the data extent and the area extent on each axis, so the scan
            // covers whichever reaches further.
            Point dataArea = excelCreator.GetMaxData(MaxEndPoint.Default);
            Point maxArea = excelCreator.GetMaxArea(MaxEndPoint.Default);

            return new Point
            {
                X = dataArea.X > maxArea.X ? dataArea.X : maxArea.X,
                Y = dataArea.Y > maxArea.Y ? dataArea.Y : maxArea.Y,
            };
        }
        #endregion

        #region Cancel_Click : キャンセルボタン押下


        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without writing anything, so isOkClick stays false and newSheetNm stays
            // unset.
            this.Close();
        }
        #endregion
        #endregion

        #region OK_Click : OKボタン押下
        /// <summary>
        /// Runs the sheet copy on a worker thread behind a wait cursor. An exception shows its
        /// message and skips setting isOkClick. The finally block closes the window whether or not
        /// the write succeeded.
        /// </summary>
        private async void OK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                IsEnabled = false;
                await this.makeExcelSheet();
                // Reached only when makeExcelSheet completed without throwing, so a true isOkClick
                // means the copy was made and newSheetNm was set.
                isOkClick = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                Mouse.OverrideCursor = null;
                IsEnabled = true;
                this.Close();
            }
        }

        #region makeExcelSheet : EXCELシート出力
        private Task<bool> makeExcelSheet()
        {
            // adbv runs on the thread pool; OK_Click treats only an exception as failure and does
            // not inspect the returned value.
            return Task.Run(this.adbv);
        }
        #endregion
        #endregion

        #region bCheckSameText_Click : ボタン押下（同じ名称のチェックボックスをONにする）
        private void bCheckSameText_Click(object sender, RoutedEventArgs e)
        {
            // An empty grid has no active row to compare against.
            if (spread_kaisoNoData.RowCount <= 0) return;

            int i = 0;
            // The active grid row index is used directly as the index into udtSpreadList, whose
            // row supplies the reference name.
            int selectedRowIndex = spread_kaisoNoData.ActiveRowIndex;
            string meisho = udtSpreadList[selectedRowIndex].MEISHO;
            foreach (UdtKaisoNoFuru udtKaisoNoFuru in udtSpreadList)
            {
                // The reference row itself is left unticked. Every other row with an identical
                // name gets DELETE = true, and rows already ticked stay ticked.
                if (i != selectedRowIndex)
                {
                    if (meisho == udtKaisoNoFuru.MEISHO )
                    {
                        udtSpreadList[i].DELETE = true;
                    }
                }
                i++;
            }
        }
        #endregion
        #region bCheckLineDel_Click : ボタン押下（削除チェックボックスがONの行を削除）

        private void bCheckLineDel_Click(object sender, RoutedEventArgs e)
        {
            // Removes rows from the list only. The sheet copy keeps those rows and their level
            // cells are not written, since adbv writes only rows still in the list.
            List<int> deletelist = new List<int>();
            int i = 0;
            foreach (UdtKaisoNoFuru udtKaisoNoFuru in udtSpreadList)
            {
                if (udtKaisoNoFuru.DELETE)
                {
                    deletelist.Add(i);
                }

                i++;
            }

            // Indices were collected in ascending order, so removing from the end keeps the rest
            // valid. With ticks at 1 and 3, removing 1 first would shift the old row 3 to position
            // 2.
            for (int j = deletelist.Count - 1; j >= 0; j--)
            {
                udtSpreadList.RemoveAt(deletelist[j]);
            }
        }
        #endregion

        #region bCheckLineDelFromMain_Click : ボタン押下（削除チェックボックスがONの行を削除）

        private void bCheckLineDelFromMain_Click(object sender, RoutedEventArgs e)
        {
            // Does the same removal as the plain delete, but also queues each ticked row's sheet
            // index so adbv deletes it from the copied sheet.
            List<int> deletelist = new List<int>();
            int i = 0;
            foreach (UdtKaisoNoFuru udtKaisoNoFuru in udtSpreadList)
            {
                if (udtKaisoNoFuru.DELETE)
                {
                    deletelist.Add(i);
                    // A row is queued and removed in the same click, so it cannot be queued twice.
                    // The list grows across clicks and is sorted later in adbv.
                    deleteFromMain.Add(udtKaisoNoFuru.ITEM_INDEX);
                }

                i++;
            }

            for (int j = deletelist.Count - 1; j >= 0; j--)
            {
                udtSpreadList.RemoveAt(deletelist[j]);
            }
            // Arms the deletion step in adbv; nothing in the window resets it afterwards.
            this.isDeleteCheckedLine = true;
        }
        #endregion

        #region spread_kaisoNoDatai_CellEditEnded : セル編集後

        private void spread_kaisoNoDatai_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {

            KSpreadGrid s = (KSpreadGrid)sender; //どのシートか
            // A cancelled edit leaves the bound value as it was, so no check is needed.
            if (e.EditAction == SpreadEditAction.Cancel)
            {
                return;
            }
            CellPosition pos = e.CellPosition;  //どのセルか
            var nData = spread_kaisoNoData.ActiveCell.Value;

            // Only edits in the level column are checked, matched by comparing the active cell's
            // column name with Display.TXT_KAISO_NO.
            if (s.ActiveCellPosition.ColumnName == Display.TXT_KAISO_NO)
            {

                // 入力判定
                bool ret = this.checkInput(Convert.ToString(spread_kaisoNoData.Cells[pos.Row, pos.Column].Value));

                // checkInput returns true when the text has a non-digit. A false result (digits
                // only, or empty) stores the value, and a true result shows the error.
                if (!ret)
                {
                    // 数字のみなら入力値を反映
                    this.refInpuValue(pos);
                }
                else
                {
                    // 数字以外を含むならエラー
                    MessageBox.Show(Message.EX060_004, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        #endregion

        #region refInpuValue : 入力値セット

        private void refInpuValue(CellPosition pos)
        {
            // 表示用の名前との結びつきを解くためにあらかじめIDに保持する
            int item_index = 0;
            // The edited row is found again through ITEM_INDEX, its sheet row position. Each
            // ITEM_INDEX comes from a different load-loop row, so First returns exactly the edited
            // row.
            item_index = udtSpreadList[pos.Row].ITEM_INDEX;
            var repo = udtSpreadList.Where(d => d.ITEM_INDEX == item_index);

            // 今回は階層でチェックしているのでColumn==1の部分のみの操作
            if (pos.Column == 1)
            {
                // もし０だったら、nullにセットする
                if ((spread_kaisoNoData.Cells[pos.Row, pos.Column].Value) != null
                    && (spread_kaisoNoData.Cells[pos.Row, pos.Column].Value).ToString() == "0")
                {
                    // A typed 0 is stored as null, the same as a cleared cell, so adbv writes null
                    // into that row's level cell.
                    repo.First().KAISO_NO = null;
                }
                else
                {
                    // The cell value is cast to decimal?, so a cleared cell (AllowDeleteToNull)
                    // also ends up as null here.
                    repo.First().KAISO_NO = (decimal?)(spread_kaisoNoData.Cells[pos.Row, pos.Column].Value);
                }
            }
        }
        #endregion

        #region checkInput : 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>数字以外を含む場合true</returns>
        private bool checkInput(string inputValue)
        {
            // Returns true at the first non-digit: "12" gives false and "1a" true. Empty or
            // whitespace-only text gives false, so a cleared cell passes. Char.IsDigit also
            // accepts Unicode decimal digits beyond ASCII 0-9.
            bool ret = false;
            if (!String.IsNullOrEmpty(inputValue) && !String.IsNullOrWhiteSpace(inputValue))
            {
                foreach (var current in inputValue)
                {
                    if (!Char.IsDigit(current))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// 数値を文字列に変換
        /// </summary>
        /// <param name="val">nullを許容した数値設定値</param>
        /// <returns>変換後文字列</returns>
        private string convNumtoString(string val)
        {
            string ret = string.Empty;
            int num = 1;

            if (Int32.TryParse(val, out num))
            {
                ret = num.ToString();
            }

            return ret;
        }
        /// <summary>
        /// 文字列を数値に変換
        /// </summary>
        /// <param name="val">変換対象範囲</param>
        /// <returns>変換後数値</returns>
        private int? convStringtoNum(string val)
        {
            int? ret = null;
            int num = 1;

            if (Int32.TryParse(val.Trim(), out num))
            {
                ret = num;
            }

            return ret;
        }
        #endregion

   
        #region adbv : OK
        /// <summary>
        /// 階層NOを書き込んだシートのコピーを作成する
        /// </summary>
        private bool adbv()
        {
            // Copies the selected sheet to a new last sheet, writes every list row's level,
            // deletes queued rows if armed, then recomputes byte counts. newSheetNm receives the
            // copy's name.
            bool ret = true;

            XlsxCreator creator = new XlsxCreator();
            creator.Keyword = "YOUR_EXCELCREATOR_KEYWORD";

            string selectSheetName = this.fileINF.SELECT_SHEET_LIST.First();
            int maisu = 0;          // 階層NO列番号
            Point allhyouji;        // 階層NO列位置取得用
            string strStrSheetNm = string.Empty;
            int nSheetNo = -1;

            int sheetcount = 0;
            int sheetrenban = 1;

            // 階層NO列（E列）
            allhyouji = ExcelUtility.Alphabet2Point("E1");
            // maisu is the column index of E, the target cell column for every written level.
            maisu = allhyouji.X;
            creator.OpenBook(fileINF.DOWNLOAD_FILE_PATH, string.Empty);
            nSheetNo = creator.SheetNo2(selectSheetName);


            Point maxXY = getMaxData(creator);

            // Cutting the base name to 29 characters leaves room for "_" and a one-digit suffix
            // within Excel's 31-character sheet name limit.
            selectSheetName = selectSheetName.Length > 29 ? selectSheetName.Substring(0, 29) : selectSheetName;

            // Counts up from 1 until SheetNo2 returns a value not above zero for the candidate
            // name. If "Cost_1" and "Cost_2" exist, the copy is named "Cost_3".
            while (sheetrenban > 0)
            {
                sheetcount += 1;
                sheetrenban = creator.SheetNo2(selectSheetName + "_" + Convert.ToString(sheetcount));
            }

            strStrSheetNm = selectSheetName + "_" + Convert.ToString(sheetcount);
            newSheetNm = strStrSheetNm;

            // Inserting at index SheetCount places the copy after all existing sheets; all later
            // writes go to the copy once it becomes the current sheet.
            creator.CopySheet(nSheetNo, creator.SheetCount, strStrSheetNm);

            nSheetNo = creator.SheetNo2(strStrSheetNm);
            creator.SheetNo = nSheetNo;

            // 階層の入力
            foreach (var row in this.udtSpreadList)
            {
                // Levels are written before any row deletion. ITEM_INDEX values are positions in
                // the unmodified sheet and would point at the wrong rows once rows above them were
                // removed.
                creator.Pos(maisu, row.ITEM_INDEX).Value = row.KAISO_NO;
            }
            // 行の削除
            if (this.isDeleteCheckedLine)
            {
                // Sorting, then deleting from the largest index down, keeps smaller positions
                // valid. Deleting row 5 before row 9 would shift the old row 9 up to 8.
                deleteFromMain.Sort();
                if (deleteFromMain.Count > 0)
                {
                    for (int num = deleteFromMain.Count - 1; num >= 0; num--)
                    {
                        int target = deleteFromMain[num];
                        creator.RowDelete(target);
                    }
                }
            }

            int objTateGanji = 99999;
            int objYokoGanji = 99999;

            // Both limits start at 99999 and are passed by reference to Win.chk_overbyte_flg. Each
            // returned flag decides whether its column gets the byte-count pass below.
            bool objTateFlg = Win.chk_overbyte_flg(creator, (int)COLC.MEISHO_SU, nSheetNo, ref objTateGanji);
            bool objYokoFlg = Win.chk_overbyte_flg(creator, (int)COLC.KIKAKU_SU, nSheetNo, ref objYokoGanji);

            //最大行を取得
            maxXY = this.getMaxData(creator);

            // The extent was read again after the deletions. Rows below index 3 are skipped,
            // matching the row where loading began.
            for (int r = 0; r <= maxXY.Y; r++)
            {
                if (objTateFlg == true)
                {
                    if (r >= 3 )
                    {
                        object tateCeValue = creator.Pos((int)COLC.MEISHO, r).Value;
                        // The byte count is the Shift_JIS length of the cell text, or 0 for an
                        // empty cell. It is passed with the name column and its count column to
                        // Win.bytefomulaset.
                        double byte_cnt = ((tateCeValue == null) ? 0 : System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(tateCeValue.ToString()));
                        Win.bytefomulaset(creator, r, (int)COLC.MEISHO, (int)COLC.MEISHO_SU, tateCeValue, byte_cnt, objTateGanji, null);
                    }
                }
                if (objYokoFlg == true)
                {
                    if (r >= 3 )
                    {
                        object yokoCeValue = creator.Pos((int)COLC.KIKAKU, r).Value;
                        double byte_cnt = ((yokoCeValue == null) ? 0 : System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(yokoCeValue.ToString()));
                        Win.bytefomulaset(creator, r, (int)COLC.KIKAKU, (int)COLC.KIKAKU_SU, yokoCeValue, byte_cnt, objYokoGanji, null);
                    }
                }
            }

            creator.CloseBook(true);

            return ret;
        }
        #endregion
    }
}
