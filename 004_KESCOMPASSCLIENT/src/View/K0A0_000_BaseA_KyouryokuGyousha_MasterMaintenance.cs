/*
 * Hosts a spreadsheet-style grid for editing a master list and wires it to the shared commands of
 * its base window: copy, cut, paste, row insert and delete, sort, filter, import and export. The
 * constructor builds the grid, picks a context menu by window mode and hooks the grid events, then
 * asks the derived class to define the columns. Most edit paths call MakingUndoList before the
 * grid changes, and most changing commands set updateMasterFlg. The range property keeps the last
 * captured selection for copy and cut.
 */
namespace K_ESCOMPASS_CLIENT.View {
    using GC_CLIENT_CUSTOM;
    using GrapeCity.Windows.SpreadGrid;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using K_ESCOMPASS_CLIENT.Resource;
    using SYMETEC_CLIENT_CUSTOM;

    public abstract class K0A0_000_BaseA_KyouryokuGyousha_MasterMaintenance : K000_BaseMasterMaintenanceKyouryokuGyousha {
        #region フィールド
        #endregion
        #region プロパティ
        /// <summary>
        /// The single grid shown in contentArea; derived classes define its columns in
        /// settingSpreadField.
        /// </summary>
        public KSpreadGrid masterSpread { get; set; }
        /// <summary>
        /// Selection captured by copy and cut, before the grid acts on it.
        /// </summary>
        protected ReadOnlyCollection<CellRange> range { set; get; }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// The base constructor runs first, so myMode is already set when the context menu is
        /// chosen below.
        /// </summary>
        protected K0A0_000_BaseA_KyouryokuGyousha_MasterMaintenance(WindowMode _mode)
            : base(_mode) {
            InitializeComponent();

            // Both dialogs accept only .tsv files.
            opendiag = new OpenFileDialog();
            opendiag.Filter = "TSV files (*.tsv)|*.tsv";
            savediag = new SaveFileDialog();
            savediag.Filter = "TSV files (*.tsv)|*.tsv";
            var masterGrid = new KGrid();
            masterSpread = new KSpreadGrid();
            // The grid sits in a one-column layout grid that fills the content area, placed in
            // column 0.
            contentArea.Content = masterGrid;
            Grid.SetColumn(masterSpread, 0);
            masterGrid.Children.Add(masterSpread);

            //グリッドの初期値設定
            masterSpread.CanUserChangeScale = true;
            // Columns are not generated from the bound data, so the grid shows only columns added
            // in settingSpreadField; users may add rows through the new-row line.
            masterSpread.AutoFitType = AutoFitType.FillRemainingSpace;
            masterSpread.AutoGenerateColumns = false;
            masterSpread.CanUserAddRows = true;

            // The generation area is not used by this kind of master screen.
            this.sedaiArea.Visibility = Visibility.Collapsed;

            // Built here because it depends only on myMode, which does not change after
            // construction.
            this.setMasterSpreadContextMenu();

            #region イベント
            //新規追加アイテム初期化
            masterSpread.InitializingNewItem += new EventHandler<GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs>(this.masterSpread_InitializingNewItem);
            //セル編集終了時処理
            masterSpread.CellEditEnding += new EventHandler<SpreadCellEditEndingEventArgs>(masterSpread_CellEditEnding);
            //グリッドのプレビューキー入力
            this.masterSpread.PreviewKeyDown += new KeyEventHandler(masterSpread_PreviewKeyDown);
            #endregion

            //抽象メソッド(グリッドのフィールドを設定)
            settingSpreadField();
        }
        #endregion

        #region メソッド

        #region 抽象
        /// <summary>
        /// グリッドのフィールドを設定
        /// </summary>
        public abstract void settingSpreadField();
        /// <summary>
        /// 新規行が追加された際に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public abstract void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e);
        #endregion

        #endregion

        #region イベント
        /// <summary>
        /// グリッドのプレビューキー入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void masterSpread_PreviewKeyDown(object sender, KeyEventArgs e) {
            //コントロールキー
            if ((Keyboard.Modifiers & ModifierKeys.Control) > 0) {
                // The preview event fires before the grid runs the paste, so the undo snapshot
                // holds the data as it was before the paste.
                if (e.Key == Key.V) {
                    MakingUndoList();
                }
                else if (e.Key == Key.X) {
                    // Ctrl+X saves the selection and an undo snapshot before the grid runs its own
                    // cut.
                    range = this.masterSpread.SelectedRanges;
                    MakingUndoList();
                    // With several selected ranges, MakingClipBord fills the clipboard, and plain
                    // cell ranges are cleared here with ClearRange.
                    if (range.Count > 1) {
                        MakingClipBord(this.masterSpread);
                        foreach (CellRange cellRange in range) {
                            if (cellRange.RangeType == CellRangeType.EntireRow) {
                                // Removing the handler before adding it keeps it attached at most
                                // once, so a held or repeated Ctrl+X deletes the rows only once.
                                // Delegates match by target and method, so the new instance
                                // removes the existing one.
                                masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
                                masterSpread.KeyUp += new KeyEventHandler(masterSpread_KeyUp);
                            }
                            else if (cellRange.RangeType == CellRangeType.CellRange) {
                                this.masterSpread.ClearRange(cellRange.Row, cellRange.Column, cellRange.RowCount, cellRange.ColumnCount, ClipboardCopyOptions.AsDisplayed | ClipboardCopyOptions.ColumnHeaders | ClipboardCopyOptions.RowHeaders);
                            }
                        }
                    }
                    else {
                        // With one range, the grid's own cut handles the cells; whole-row
                        // selections still get the deferred row delete on key release.
                        foreach (CellRange cellRange in range) {
                            if (cellRange.RangeType == CellRangeType.EntireRow) {
                                masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
                                masterSpread.KeyUp += new KeyEventHandler(masterSpread_KeyUp);
                            }
                        }
                    }
                }
                else if (e.Key == Key.C) {
                   
                    // Ctrl+C only saves the selection. With several ranges, MakingClipBord builds
                    // the clipboard; a single range is left to the grid's own copy.
                    range = this.masterSpread.SelectedRanges;
                    if (range.Count > 1) {
                        MakingClipBord(this.masterSpread);
                    }
               }
            }
            //del
            if (e.Key == Key.Delete) {
                // This check is outside the Ctrl block, so Delete with or without modifiers takes
                // an undo snapshot before the grid clears the cells.
                MakingUndoList();
            }
        }

        /// <summary>
        /// グリッドのコンテキスト作成イベント
        /// </summary>
        protected void setMasterSpreadContextMenu() {
            // This first MenuItem is replaced before use in each branch.
            ContextMenu context = new ContextMenu();
            MenuItem menu = new MenuItem();

            switch (myMode) {
                // Write mode gets the full edit menu: copy, cut, both pastes, row insert and
                // delete, then a separator and import and export.
                case WindowMode.WRITE:
                    //コピー
                    menu = new MenuItem();
                    menu.Name = "menuCopy";
                    menu.Header = Display.BTN_COPY;
                    menu.Click += new RoutedEventHandler(copy_Click);
                    context.Items.Add(menu);

                    //切り取り
                    menu = new MenuItem();
                    menu.Name = "menuCut";
                    menu.Header = Display.BTN_CUT;
                    menu.Click += new RoutedEventHandler(cut_Click);
                    context.Items.Add(menu);

                    //貼り付け(挿入)
                    menu = new MenuItem();
                    menu.Name = "pasteInsert";
                    menu.Header = Display.BTN_PASTE_INSERT;
                    menu.Click += new RoutedEventHandler(pasteInsert_Click);
                    context.Items.Add(menu);

                    //貼り付け(上書き)
                    menu = new MenuItem();
                    menu.Name = "pasteUpdate";
                    menu.Header = Display.BTN_PASTE_OVERWRITE;
                    menu.Click += new RoutedEventHandler(pasteUpdate_Click);
                    context.Items.Add(menu);

                    //行挿入
                    menu = new MenuItem();
                    menu.Name = "menuInsert";
                    menu.Header = Display.BTN_ADD_ROW;
                    menu.Click += new RoutedEventHandler(insert_Click);
                    context.Items.Add(menu);

                    //行削除
                    menu = new MenuItem();
                    menu.Name = "menuDelete";
                    menu.Header = Display.BTN_DEL_ROW;
                    menu.Click += new RoutedEventHandler(delete_Click);
                    context.Items.Add(menu);

                    //line
                    var sep = new Separator();
                    context.Items.Add(sep);

                    //インポート
                    menu = new MenuItem();
                    menu.Name = "menuInport";
                    menu.Header = Display.BTN_IMPORT_EXCEL;
                    menu.Click += new RoutedEventHandler(import_Click);
                    context.Items.Add(menu);

                    //エクスポート
                    menu = new MenuItem();
                    menu.Name = "menuExport";
                    menu.Header = Display.BTN_EXPORT_EXCEL;
                    menu.Click += new RoutedEventHandler(export_Click);
                    context.Items.Add(menu);

                    this.masterSpread.ContextMenu = context;
                    break;
                // Read mode can still export data but has no edit commands.
                case WindowMode.READ:
                    //エクスポート
                    menu = new MenuItem();
                    menu.Name = "menuExport";
                    menu.Header = Display.BTN_EXPORT_EXCEL;
                    menu.Click += new RoutedEventHandler(export_Click);
                    context.Items.Add(menu);
                    this.masterSpread.ContextMenu = context;
                    break;
                // Reference mode has no context menu at all. A mode not listed here leaves the
                // grid's menu as it was.
                case WindowMode.REFERENCE:
                    this.masterSpread.ContextMenu = null;
                    break;
            }
        }

        /// <summary>
        /// セル編集終了時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void masterSpread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e) {
            // Runs for every ending edit, so each cell edit gets its own undo entry.
            MakingUndoList();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void copy_Click(object sender, RoutedEventArgs e) {
            // Saves the selection for later use, then lets the grid copy it.
            range = this.masterSpread.SelectedRanges;
            this.masterSpread.PerformCopy();
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void cut_Click(object sender, RoutedEventArgs e) {
            this.masterSpread.PerformCut();
            // Marks the master as changed so that the base window treats it as edited.
            updateMasterFlg = true;
        }

        /// <summary>
        /// 貼り付け(上書き)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void pasteUpdate_Click(object sender, RoutedEventArgs e) {
            // Pastes over the current cells without inserting rows, and marks the master as
            // changed.
            this.masterSpread.PerformPaste();
            updateMasterFlg = true;
        }

        /// <summary>
        /// 画面終了時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void K000_BaseMasterMaintenanceKyouryokuGyousha_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            //編集状態なら解除する
            if (this.masterSpread != null) {
                // Pending cell and row edits are committed before the base closing logic runs;
                // otherwise an unfinished edit would not be in the data.
                this.masterSpread.CommitCellEdit(true);
                this.masterSpread.CommitRowEdit(true);
            }

            base.K000_BaseMasterMaintenanceKyouryokuGyousha_Closing(sender, e);
        }
        /// <summary>
        /// 特権外部用参照ウインド生成
        /// </summary>
        public override void PrivateReadOnly() {
            // Both read-only and reference views lock the grid against edits; PrivateWrite unlocks
            // it.
            this.masterSpread.Locked = true;
        }

        /// <summary>
        /// 特権外部用参照ウインド生成
        /// </summary>
        public override void PrivateReference() {
            this.masterSpread.Locked = true;
        }

        /// <summary>
        /// 特権外部用更新ウインド生成
        /// </summary>
        public override void PrivateWrite() {  
            this.masterSpread.Locked = false;
        }

        /// <summary>
        /// ソート
        /// </summary>
        public override void SortMasterData() {
            // When sorting is switched off, the sort is also reset so rows go back to their
            // unsorted order, not just frozen.
            if (this.sort.IsChecked == true) {
                this.masterSpread.CanUserSortColumns = true;
                this.sort.Caption = Display.BTN_SORT_ON;
            }
            else {
                this.masterSpread.CanUserSortColumns = false;
                this.masterSpread.SortDescriptions.Reset();
                this.sort.Caption = Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// フィルタ
        /// </summary>
        public override void FilterMasterData() {
            //master
            this.masterSpread.CommitRowEdit(true);
            // The row edit is committed first so that a half-edited row is not left open when
            // filtering changes which rows are shown.
            if (this.filter.IsChecked == true) {
                this.masterSpread.CanUserFilterColumns = true;
                this.filter.Caption = Display.BTN_FILTER_ON;
            }
            else {
                this.masterSpread.CanUserFilterColumns = false;
                this.masterSpread.FilterDescriptions.Clear();
                filter.Caption = Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// グリッド：行削除
        /// </summary>
        public override void DeleteRowMasterSpread() {
            // Collects every selected row index. Whole-column or whole-sheet selections count as
            // all rows, from 0 to RowCount - 1.
            var enablerows = new List<int>();
            foreach (var range in masterSpread.SelectedRanges) {
                int row, count;
                switch (range.RangeType) {
                    case CellRangeType.EntireColumn:
                    case CellRangeType.EntireSheet:
                        row = 0;
                        count = masterSpread.RowCount;
                        break;
                    default:
                        row = range.Row;
                        count = range.RowCount;
                        break;
                }
                for (int i = 0; i < count; i++) {
                    enablerows.Add(row + i);
                }
            }
            // Rows are removed from the highest index down, so each removal leaves lower indices
            // valid. For example, ranges over rows 2–3 and 3–5 give 2,3,3,4,5; after Distinct they
            // are removed as 5,4,3,2. The new-row line is skipped because it is not a data row.
            foreach (var i in enablerows.Distinct().OrderByDescending(x => x)) {
                if (i != masterSpread.NewRowIndex) {
                    masterSpread.Rows.Remove(i, 1);
                }
            }

            // Set even when no row was removed, such as when only the new-row line was selected.
            updateMasterFlg = true;
        }


        /// <summary>
        ///  貼り付け(挿入)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e) {
            //セルの情報取得処理
            MakingUndoList();
            // PasteInsertMasterData runs before the grid paste, after the undo snapshot is taken.
            PasteInsertMasterData();
            this.masterSpread.PerformPaste();
            updateMasterFlg = true;
        }
        
        /// <summary>
        /// コミット処理
        /// </summary>
        protected override void CommitMstData() {
            // Commits the cell edit before the row edit, so the row commit includes the last typed
            // value.
            this.masterSpread.CommitCellEdit(true);
            this.masterSpread.CommitRowEdit(true);
        }

        /// <summary>
        /// グリッドのキーの解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void masterSpread_KeyUp(object sender, KeyEventArgs e) {
            // Runs once after a Ctrl+X on whole rows: the grid's cut has already happened on key
            // down, then the rows are deleted and the handler removes itself so later key releases
            // do not delete rows.
            DeleteRowMasterSpread();
            masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
        }
        #endregion
    }
}
