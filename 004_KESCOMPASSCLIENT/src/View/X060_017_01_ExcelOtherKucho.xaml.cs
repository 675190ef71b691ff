/*
 * Shows two read-only grids built from the cells currently selected in the owner window's
 * excelkakou grid. spreadmae lists the selected rows as they are, and spread shows them regrouped
 * or joined according to the mode chosen at construction. The constructor lays out the columns,
 * builds both lists and subscribes to the owner grid's SelectionChanged. Each later selection
 * change re-reads the selected cells into spreadData and rebuilds both lists, except for the first
 * change after OK_Click. Closing the window removes that subscription. In KETSUGO mode the
 * half-width-space checkbox also triggers a rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X060_017_01_ExcelOtherKucho.xaml の相互作用ロジック
    /// </summary>
    public partial class X060_017_01_ExcelOtherKucho : KXamRibbonWindow
    {
        /// <summary>
        /// Column indexes shared by both grids; SURYO (2) exists only when the third column is
        /// added outside KETSUGO mode.
        /// </summary>
        enum COL : int
        {
            /// <summary>
            /// 品名
            /// </summary>
            HINMEI = 0,

            /// <summary>
            /// 規格
            /// </summary>
            KIKAKU = 1,

            /// <summary>
            /// 数量
            /// </summary>
            SURYO = 2
        }

        /// <summary>
        /// モード
        /// </summary>
        public enum MODE
        {
            KUCHO = 0,
            HAIKAN = 1,
            KETSUGO = 2
        }

        /// <summary>
        /// 現在のモード
        /// </summary>
        private MODE curMode { get; set; }

        /// <summary>
        /// Row type bound to both grids through the property names of hinmei, kikaku and suryo. As
        /// a struct it is copied into the lists on Add, so changing a local tmp after Add does not
        /// alter the stored row.
        /// </summary>
        public struct spreadContent
        {
            /// <summary>
            /// 品名
            /// </summary>
            public string hinmei { get; set; }

            /// <summary>
            /// 規格
            /// </summary>
            public string kikaku { get; set; }

            /// <summary>
            ///数量
            /// </summary>
            public string suryo{ get; set; }

            /// <summary>
            ///ブロック開始行
            /// </summary>
            public bool isBlobkStart { get; set; }
        }
        /// <summary>
        /// Rows bound to spread. Each rebuild assigns a new list, so outside readers must re-read
        /// this field rather than keep an old reference.
        /// </summary>
        public List<spreadContent> datasrc = new List<spreadContent>();
        /// <summary>
        /// Rows bound to spreadmae, one entry per selected row with its first three cells copied
        /// unchanged.
        /// </summary>
        public List<spreadContent> datasrcmae = new List<spreadContent>();
        /// <summary>
        /// Cell texts of the current selection, as rows of columns; replaced by
        /// getSelectedSpreadData on each selection change.
        /// </summary>
        private List<List<string>> spreadData { get; set; }
        /// <summary>
        /// Owner window whose excelkakou grid supplies the selection and raises SelectionChanged.
        /// </summary>
        private X060_011_ExcelKakoShoriNew Win { get; set; }

        /// <summary>
        /// Set by OK_Click so that excelkakou_SelectionChanged skips exactly one following
        /// selection change, then clears itself.
        /// </summary>
        public bool ok_clickflg;

        /// <summary>
        /// ワインドウ幅
        /// </summary>
        private readonly double WIN_HENKAN_WIDTH = 1200;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prm"></param>
        public X060_017_01_ExcelOtherKucho(MODE prm, List<List<string>> spreadData, X060_011_ExcelKakoShoriNew Win)
        {
            // curMode is stored before anything else because spreadTemplate and spreadSetData both
            // branch on it.
            this.curMode = prm;
            this.InitializeComponent();
            this.Win = Win;
            this.spreadData = spreadData;
            // The column layout must exist before spreadSetData binds the lists. In KETSUGO mode
            // it also attaches the checkbox handlers that later call ketsugoSpread.
            this.spreadTemplate();
            this.spreadSetData();
            //选中
            this.Win.excelkakou.SelectionChanged -= excelkakou_SelectionChanged;
            // The handler is removed just before it is added, so this instance is never subscribed
            // twice.
            this.Win.excelkakou.SelectionChanged += excelkakou_SelectionChanged;
            //ワインドウ幅
            if (curMode == MODE.KUCHO || curMode == MODE.HAIKAN)
            {
                // Only KUCHO and HAIKAN widen the window, because they show the third quantity
                // column; KETSUGO keeps the XAML width.
                this.Width = WIN_HENKAN_WIDTH;
            }
        }

        /// <summary>
        /// 表示タイトルの設定
        /// </summary>
        public override void setWindowText()
        {
            // Title follows the mode; any value outside the three named modes falls back to
            // TXT_SONOTA.
            switch (this.curMode)
            {
                case MODE.KUCHO:
                    this.Title = Resource.Display.BTN_KUCHOU_CHIKAN;
                    break;
                case MODE.HAIKAN:
                    this.Title = Resource.Display.BTN_HAIKAN_CHIKAN;
                    break;
                case MODE.KETSUGO:
                    this.Title = Resource.Display.BTN_RETSU_KETSUGO;
                    break;
                default:
                    this.Title = Resource.Display.TXT_SONOTA;
                    break;
            }
            this.OK.Content = Resource.Display.TXT_EXECUTION;
            this.Cancel.Content = Resource.Display.BTN_CLOSE;
            this.cHankakuSpace.Content = Resource.Display.TXT_PUT_HANKAKU_SPACE;
            this.cConfirm.Content = Resource.Display.TXT_CONFIRM_NEXT_CHECK;
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void end_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// スプレッドコンボの初期化
        /// </summary>
        private void spreadTemplate()
        {
            // tmp is only used so GetPropertyName can read the property names for the bindings;
            // its values are never used.
            spreadContent tmp = new spreadContent();
            Binding b = new Binding();
            this.spread.RowHeader.IsVisible = false;            //行ヘッダー非表示
            this.spread.ItemsSource = null;                     //データバインド用ソースクリア
            this.spread.RowCount = 0;                           //行数初期化
            this.spread.LayoutMode = LayoutMode.Default;        //表示単位。複数行をセルで区切る
            this.spread.Columns.Clear();                        //スプレッドカラム初期化
            // Both grids start with two columns bound to hinmei and kikaku; the quantity column is
            // added below for the non-KETSUGO modes.
            this.spread.Columns.Add(2);                           //カラム数ｾｯﾄ
            // Locked makes the preview read-only.
            this.spread.Locked = true;

            // Column 0 binds to hinmei and column 1 to kikaku, matching COL.HINMEI and COL.KIKAKU.
            b = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => tmp.hinmei)) };
            this.spread.Columns[0].DataField = new BindingDataField() { Binding = b };

            b = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => tmp.kikaku)) };
            this.spread.Columns[1].DataField = new BindingDataField() { Binding = b };

            ((SpreadGridArea)this.spread.ColumnHeader)[0, (int)COL.HINMEI].Text = Resource.Display.TXT_MEISHO;
            ((SpreadGridArea)this.spread.ColumnHeader)[0, (int)COL.KIKAKU].Text = Resource.Display.TXT_KIKAKU;

            //Ketsugo
            if (curMode == MODE.KETSUGO)
            {
                // KETSUGO puts its joined text in kikaku and leaves hinmei empty, so column 0 is
                // hidden and column 1 takes the name header.
                this.spread.Columns[0].IsVisible = false;
                ((SpreadGridArea)this.spread.ColumnHeader)[0, 1].Text = Resource.Display.TXT_MEISHO;
                this.cHankakuSpace.Visibility = System.Windows.Visibility.Visible;
                // Both Checked and Unchecked go to one handler, so every toggle rebuilds the
                // joined text with or without the space.
                this.cHankakuSpace.Checked += cHankakuSpace_Checked;
                this.cHankakuSpace.Unchecked += cHankakuSpace_Checked;
            }

            //Show other
            else
            {
                // Outside KETSUGO the checkbox is hidden and its handlers are removed, so toggling
                // it cannot rebuild the lists in another mode.
                this.cHankakuSpace.Visibility = System.Windows.Visibility.Collapsed;
                this.cHankakuSpace.Checked -= cHankakuSpace_Checked;
                this.cHankakuSpace.Unchecked -= cHankakuSpace_Checked;
                // The third column is added here, after Columns.Clear, so COL.SURYO (index 2)
                // exists when it is bound just below.
                this.spread.Columns.Add(1);

                b = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => tmp.suryo)) };
                this.spread.Columns[(int)COL.SURYO].DataField = new BindingDataField() { Binding = b };
                ((SpreadGridArea)this.spread.ColumnHeader)[0, (int)COL.SURYO].Text = Resource.Display.TXT_SURYO;
                this.spread.Columns[(int)COL.SURYO].Width = 60;
            }

            //MAE
            this.spreadmae.RowHeader.IsVisible = false;            //行ヘッダー非表示
            // spreadmae gets the same two-column layout so the raw rows line up with the result
            // grid.
            this.spreadmae.ItemsSource = null;                     //データバインド用ソースクリア
            this.spreadmae.RowCount = 0;                           //行数初期化
            this.spreadmae.LayoutMode = LayoutMode.Default;        //表示単位。複数行をセルで区切る
            this.spreadmae.Columns.Clear();                        //スプレッドカラム初期化
            this.spreadmae.Columns.Add(2);                           //カラム数ｾｯﾄ
            this.spreadmae.Locked = true;

            b = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => tmp.hinmei)) };
            this.spreadmae.Columns[0].DataField = new BindingDataField() { Binding = b };

            b = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => tmp.kikaku)) };
            this.spreadmae.Columns[1].DataField = new BindingDataField() { Binding = b };

            ((SpreadGridArea)this.spreadmae.ColumnHeader)[0, (int)COL.HINMEI].Text = Resource.Display.TXT_MEISHO;
            ((SpreadGridArea)this.spreadmae.ColumnHeader)[0, (int)COL.KIKAKU].Text = Resource.Display.TXT_KIKAKU;

            // In KETSUGO mode spreadmae stays at two columns because ketsugoSpread copies only the
            // first two cells per row into it.
            if (curMode == MODE.KETSUGO)
            {
                return;
            }  

            this.spreadmae.Columns.Add(1);
            b = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => tmp.suryo)) };
            this.spreadmae.Columns[(int)COL.SURYO].DataField = new BindingDataField() { Binding = b };
            ((SpreadGridArea)this.spreadmae.ColumnHeader)[0, (int)COL.SURYO].Text = Resource.Display.TXT_SURYO;
            this.spreadmae.Columns[(int)COL.SURYO].Width = 60;
        }

        /// <summary>
        /// ﾃｰﾌﾞﾙﾃﾞｰﾀの許容値設定(各検索向けに登録)
        /// </summary>
        private void spreadSetData()
        {
            // Calls one builder per mode; each builder replaces datasrc and datasrcmae and binds
            // them, and any other mode leaves both grids as they are.
            switch (curMode)
            {
                case MODE.KUCHO:
                    kuchoSpread();
                    break;
                case MODE.HAIKAN:
                    haikanSpread();
                    break;
                case MODE.KETSUGO:
                    ketsugoSpread();
                    break;
                default:
                    //何もしない
                    break;
            }
        }

        /// <summary>
        /// Splits the rows into blocks, where a row with a non-blank third cell opens a new block,
        /// and turns each block into result rows. Example: ["PipeA","","3"], ["50A"], ["65A"] form
        /// one block and give {PipeA, 50A, 3} and {null, 65A, null}.
        /// </summary>
        private void kuchoSpread()
        {
            string hinmei = string.Empty;
            datasrcmae = new List<spreadContent>();
            datasrc = new List<spreadContent>();

            // A selection of a single row produces no rows, and both grids are then bound to empty
            // lists.
            if (spreadData.Count > 1)
            {
                List<List<List<string>>> spreadDataTmp = new List<List<List<string>>>();
                List<List<string>> spreadDataBlock = new List<List<string>>();

                // Rows before the first block-opening row collect into a leading block. A row with
                // fewer than three cells, or a blank third cell, joins the current block.
                foreach (List<string> spreadDataBlock2 in spreadData)
                {
                    // The current block is saved only if it holds rows, so a first row that opens
                    // a block does not create an empty leading block.
                    if (spreadDataBlock2.Count > 2 && !string.IsNullOrWhiteSpace(spreadDataBlock2[2]))
                    {
                        if (spreadDataBlock.Any())
                        {
                            spreadDataTmp.Add(spreadDataBlock);
                        }

                        spreadDataBlock = new List<List<string>>();
                        spreadDataBlock.Add(spreadDataBlock2);

                        continue;
                    }

                    spreadDataBlock.Add(spreadDataBlock2);
                }

                // The last open block is never saved inside the loop, so it is added here; with
                // two or more rows it always holds at least one row.
                spreadDataTmp.Add(spreadDataBlock);

                foreach (List<List<string>> spreadDataBlock2 in spreadDataTmp)
                {
                    int idx = 0; //　品名は必ず最初なのでidxで判別する
                    spreadContent tmp = new spreadContent();
                    foreach (List<string> spreadDataBlock3 in spreadDataBlock2)
                    {
                        // A block of one row maps cells 0, 1 and 2 straight to name, spec and
                        // quantity, as far as the row has them.
                        if (spreadDataBlock2.Count == 1)
                        {
                            tmp = new spreadContent();
                            tmp.hinmei = spreadDataBlock3[0];
                            if (spreadDataBlock3.Count > 1)
                            {
                                tmp.kikaku = spreadDataBlock3[1];
                            }
                            if (spreadDataBlock3.Count > 2)
                            {
                                tmp.suryo = spreadDataBlock3[2];
                            }
                            datasrc.Add(tmp);
                            continue;
                        }
                        // In a longer block, the first row supplies the name and the quantity from
                        // cell 2. Its second cell is not used, and the row is emitted only once
                        // the next row adds the spec.
                        if (idx == 0)
                        {
                            tmp = new spreadContent();
                            tmp.hinmei = spreadDataBlock3[0];
                            if (spreadDataBlock3.Count > 2)
                            {
                                tmp.suryo = spreadDataBlock3[2];
                            }
                        }
                        else if (idx == 1)
                        {
                            // The second row's first cell becomes the spec of the entry started by
                            // the first row, and that entry is added.
                            tmp.kikaku = spreadDataBlock3[0];
                            datasrc.Add(tmp);
                        }
                        else
                        {
                            // Every later row becomes its own entry with only a spec from its
                            // first cell; name and quantity stay null.
                            tmp = new spreadContent();
                            tmp.kikaku = spreadDataBlock3[0];
                            datasrc.Add(tmp);
                        }

                        idx++;
                    }
                }
               

              
            }

// Copies each selected row as it is: one cell gives a name only, two cells give name and spec, and
// three or more give all three. An empty row gives an empty entry.
if (this.spreadData.Count > 1) {
                for (int i = 0; i < this.spreadData.Count; i++) {
                    spreadContent tmp = new spreadContent();
                    if (this.spreadData.ElementAt(i).Count == 1) {
                        tmp.hinmei = this.spreadData.ElementAt(i).ElementAt<string>(0);
                    } else if (this.spreadData.ElementAt(i).Count >= 2 && this.spreadData.ElementAt(i).Count < 3) {
                        tmp.hinmei = this.spreadData.ElementAt(i).ElementAt<string>(0);
                        tmp.kikaku = this.spreadData.ElementAt(i).ElementAt<string>(1);
                    } else if (this.spreadData.ElementAt(i).Count >= 3) {
                        tmp.hinmei = this.spreadData.ElementAt(i).ElementAt<string>(0);
                        tmp.kikaku = this.spreadData.ElementAt(i).ElementAt<string>(1);
                        tmp.suryo = this.spreadData.ElementAt(i).ElementAt<string>(2);
                    }
                    datasrcmae.Add(tmp);
                }
            }

            // Both grids are bound even when the lists are empty, which clears them for a
            // single-row selection.
            this.spreadmae.ItemsSource = this.datasrcmae;
            this.spread.ItemsSource = this.datasrc;
        }

        /// <summary>
        /// Works like kuchoSpread with the block rule reversed, and repeats the block's name on
        /// every result row. Example: ["Pipe","",""], ["SGP","50A","2"], ["SGP","65A","1"] give
        /// {Pipe, 50A, 2} and {Pipe, 65A, 1}.
        /// </summary>
        private void haikanSpread()
        {
            string hinmei = string.Empty;
            datasrc = new List<spreadContent>();
            datasrcmae = new List<spreadContent>();
            if (spreadData.Count > 1)
            {
                List<List<List<string>>> spreadDataTmp = new List<List<List<string>>>();
                List<List<string>> spreadDataBlock = new List<List<string>>();

                foreach (List<string> spreadDataBlock2 in spreadData)
                {
                    // Here a row opens a block when it has at least three cells and its third cell
                    // is blank. Rows that have a quantity, and rows shorter than three cells,
                    // continue the current block.
                    if (spreadDataBlock2.Count > 2 && string.IsNullOrWhiteSpace(spreadDataBlock2[2]))
                    {
                        if (spreadDataBlock.Any())
                        {
                            spreadDataTmp.Add(spreadDataBlock);
                        }

                        spreadDataBlock = new List<List<string>>();
                        spreadDataBlock.Add(spreadDataBlock2);

                        continue;
                    }

                    spreadDataBlock.Add(spreadDataBlock2);
                }

                // Adds the final open block, which the loop never saves itself.
                spreadDataTmp.Add(spreadDataBlock);

                foreach (List<List<string>> spreadDataBlock2 in spreadDataTmp)
                {
                    int idx = 0; //　品名は必ず最初なのでidxで判別する
                    spreadContent tmp = new spreadContent();
                    hinmei = string.Empty;
                    foreach (List<string> spreadDataBlock3 in spreadDataBlock2)
                    {
                        // A single-row block keeps its own cells as name, spec and quantity and is
                        // marked as a block start.
                        if (spreadDataBlock2.Count == 1)
                        {
                            tmp = new spreadContent();
                            tmp.isBlobkStart = true;
                            tmp.hinmei = spreadDataBlock3[0];
                            if (spreadDataBlock3.Count > 1)
                            {
                                tmp.kikaku = spreadDataBlock3[1];
                            }
                            if (spreadDataBlock3.Count > 2)
                            {
                                tmp.suryo = spreadDataBlock3[2];
                            }
                            datasrc.Add(tmp);
                            continue;
                        }
                        // The first row of a longer block only sets the name remembered for the
                        // whole block and the start flag. Its quantity is discarded, and it is
                        // emitted together with the second row.
                        if (idx == 0)
                        {
                            tmp = new spreadContent();
                            tmp.hinmei = spreadDataBlock3[0];
                            hinmei = spreadDataBlock3[0];
                            tmp.isBlobkStart = true;
                        }
                        else if (idx == 1)
                        {
                            // The spec comes from the second cell when that cell exists and is
                            // non-empty, otherwise from the first cell. For ["SGP","50A"] it is
                            // "50A"; for ["SGP",""] it is "SGP".
                            tmp.kikaku = spreadDataBlock3.Count > 1 ? (string.IsNullOrEmpty(spreadDataBlock3[1]) ?
                                spreadDataBlock3[0] : spreadDataBlock3[1]) : spreadDataBlock3[0];
                            tmp.hinmei = hinmei;

                            if (spreadDataBlock3.Count > 2)
                            {
                                tmp.suryo = spreadDataBlock3[2];
                            }
                            datasrc.Add(tmp);
                        }
                        else
                        {
                            // Later rows start fresh entries with the block's remembered name, so
                            // only the first emitted row of a block carries isBlobkStart.
                            tmp = new spreadContent();
                            tmp.hinmei = hinmei;

                            tmp.kikaku = spreadDataBlock3.Count > 1 ? (string.IsNullOrEmpty(spreadDataBlock3[1]) ?
                                spreadDataBlock3[0] : spreadDataBlock3[1]) : spreadDataBlock3[0];

                            if (spreadDataBlock3.Count > 2)
                            {
                                tmp.suryo = spreadDataBlock3[2];
                            }

                            datasrc.Add(tmp);
                        }

                        idx++;
                    }
                }

                // The raw copy for spreadmae is built the same way as in kuchoSpread.
                if (this.spreadData.Count > 1) {
                    for (int i = 0; i < this.spreadData.Count; i++) {
                        spreadContent tmp = new spreadContent();
                        if (this.spreadData.ElementAt(i).Count == 1) {
                            tmp.hinmei = this.spreadData.ElementAt(i).ElementAt<string>(0);
                        } else if (this.spreadData.ElementAt(i).Count >= 2 && this.spreadData.ElementAt(i).Count < 3) {
                            tmp.hinmei = this.spreadData.ElementAt(i).ElementAt<string>(0);
                            tmp.kikaku = this.spreadData.ElementAt(i).ElementAt<string>(1);
                        } else if (this.spreadData.ElementAt(i).Count >= 3) {
                            tmp.hinmei = this.spreadData.ElementAt(i).ElementAt<string>(0);
                            tmp.kikaku = this.spreadData.ElementAt(i).ElementAt<string>(1);
                            tmp.suryo = this.spreadData.ElementAt(i).ElementAt<string>(2);
                        }
                        datasrcmae.Add(tmp);
                    }
                }
            }

            this.spreadmae.ItemsSource = this.datasrcmae;
            this.spread.ItemsSource = this.datasrc;
        }

        /// <summary>
        /// For each selected row, joins its first two cells into one spec string. With the checkbox
        /// ticked, a single space is placed between them. Example: ["A","B"] gives "A B" when
        /// ticked and "AB" when not.
        /// </summary>
        private void ketsugoSpread()
        {
            string hinmei = string.Empty;
            datasrc = new List<spreadContent>();
            datasrcmae = new List<spreadContent>();
            int countLength = 0;
            // If there is no row, or the first row is empty, the new lists are not bound, so both
            // grids keep whatever they showed before.
            if (spreadData.Count > 0 && spreadData.ElementAt(0).Count > 0)
            {
                //連結した品名の文字列　
                string strHinmeiResult = string.Empty;

                //連結文字WithSpace
                string strWithSpace = string.Empty;

                // When ticked, every cell is prefixed with a space, and the leading one is
                // stripped further down.
                if (cHankakuSpace.IsChecked == true)
                {
                    strWithSpace = " ";
                }

                foreach (List<string> spread in spreadData)
                {
                    string strTanngo = string.Empty;
                    spreadContent tmp = new spreadContent();
                    countLength = 0;
                    // An empty or null cell still adds the separator, so ["","B"] ticked becomes "
                    // B" before trimming and " B" after it.
                    foreach (string stringName in spread)
                    {
                        if (string.IsNullOrEmpty(stringName))
                        {
                            strTanngo = strTanngo + strWithSpace + string.Empty;
                        }
                        else
                        {
                            strTanngo = strTanngo + strWithSpace + stringName;
                        }

                        countLength++;
                        // Only the first two cells are joined; any further cells are ignored.
                        if (countLength >= 2)
                        {
                            break;
                        }
                    }

                    tmp.hinmei = string.Empty;
                    tmp.kikaku = strTanngo;

                    if (!string.IsNullOrEmpty(strTanngo))
                    {
                        // Removes the separator added before the first cell. A result of exactly
                        // one character is left alone, so a ticked row [""] stays " ".
                        if (cHankakuSpace.IsChecked == true && strTanngo.Length > 1)
                        {
                            tmp.kikaku = strTanngo.Substring(1);
                        }
                    }

                    datasrc.Add(tmp);
                }


                // The raw copy here keeps at most two cells per row, to match the two-column
                // spreadmae layout in KETSUGO mode.
                if (this.spreadData.Count > 0)
                {
                    for (int i = 0; i < this.spreadData.Count; i++)
                    {
                        spreadContent tmp = new spreadContent();
                        if (this.spreadData.ElementAt(i).Count == 1)
                        {
                            tmp.hinmei = this.spreadData.ElementAt(i).ElementAt<string>(0);
                        }
                        else if (this.spreadData.ElementAt(i).Count >= 2)
                        {
                            tmp.hinmei = this.spreadData.ElementAt(i).ElementAt<string>(0);
                            tmp.kikaku = this.spreadData.ElementAt(i).ElementAt<string>(1);
                        }
                        datasrcmae.Add(tmp);
                    }
                    this.spreadmae.ItemsSource = this.datasrcmae;
                    this.spread.ItemsSource = this.datasrc;
                }
            }
        }

        /// <summary>
        /// ExcelOtherKucho.OK_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Only the flag is set here, and its one effect in this code is to make the next owner
            // selection change skip the rebuild.
            ok_clickflg = true;
        }

        /// <summary>
        /// Runs for both Checked and Unchecked, so the joined text is rebuilt from the current
        /// spreadData each time.
        /// </summary>
        private void cHankakuSpace_Checked(object sender, RoutedEventArgs e)
        {
            this.ketsugoSpread();
        }

        /// <summary>
        /// Copies the text of the first selected range of the owner grid into a new spreadData.
        /// Other ranges are ignored, and spreadData is left unchanged when nothing is selected.
        /// </summary>
        private void getSelectedSpreadData()
        {
            // Only SelectedRanges[0] is read; a multi-range selection contributes its first range
            // only.
            if (this.Win.excelkakou.SelectedRanges.Count > 0)
            {
                KSpreadGrid kspread = this.Win.excelkakou;
                CellRange cellRange = this.Win.excelkakou.SelectedRanges.ElementAt(0);

                int ColumnCount = 0;
                int RowCount = 0;
                // A row or column count below 1 is raised to 1, and a negative start is treated as
                // 0. So a range reporting Row -1 and RowCount 0 reads a single row, row 0.
                if (cellRange.ColumnCount < 1)
                {
                    ColumnCount = 1;
                }
                else
                {
                            ColumnCount = cellRange.ColumnCount;
                }

                if (cellRange.RowCount < 1)
                {
                    RowCount = 1;
                }
                else
                {
                            RowCount = cellRange.RowCount;
                }

                int column = 0;
                if (cellRange.Column < 0)
                {
                    column = 0;
                }
                else
                {
                            column = cellRange.Column;
                }

                int row = 0;
                if (cellRange.Row < 0)
                {
                    row = 0;
                }
                else
                {
                            row = cellRange.Row;                            
                }
                // A new list is created so that any list handed in to the constructor is not
                // modified.
                this.spreadData = new List<List<string>>();
                for (int i = 0; i < RowCount; i++)
                {
                    List<string> dataList = new List<string>();
                    for (int j = 0; j < ColumnCount; j++)
                    {
                        // Cells are read by their shown Text, offset from the range's top-left
                        // cell; a 2x3 range at (4,1) reads rows 4–5 and columns 1–3.
                        dataList.Add(kspread.Cells[i + row, j + column].Text);
                    }
                    this.spreadData.Add(dataList);
                }
            }
        }

        /// <summary>
        /// 選択範囲変更時の再表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelkakou_SelectionChanged(object sender, EventArgs e)
        {
            // The first selection change after OK_Click only clears the flag and returns, keeping
            // the current preview.
            if (ok_clickflg)
            {
                ok_clickflg = false;
                return;
            }
            // The selection must be re-read before spreadSetData, because the builders work only
            // from spreadData.
            this.getSelectedSpreadData();
            this.spreadSetData();            
        }

        private void X060_017_01_ExcelOtherKucho_Closed(object sender, EventArgs e)
        {
            // Unsubscribing on close keeps the owner grid from calling into this window after it
            // is gone.
            this.Win.excelkakou.SelectionChanged -= excelkakou_SelectionChanged;
        }
    }
}
