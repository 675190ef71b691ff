/*
 * Base window for master maintenance screens edited in one spreadsheet grid. The constructor
 * builds the grid inside contentArea, attaches a context menu and key, edit and new-row handlers,
 * then calls the abstract settingSpreadField so each screen defines its own columns. Derived
 * screens supply data loading, undo lists and paste preparation through abstract members. This
 * class drives copy, cut, paste, row deletion, sorting, filtering and read-only locking on the
 * grid, and sets updateMasterFlg after menu cut, both pastes and row deletion. Pending cell and
 * row edits are committed before closing or on request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// スプレッド形式マスタメンテナンス画面の基底クラス
    /// </summary>
    public abstract class K0A0_000_BaseA_MasterMaintenance : K000_BaseMasterMaintenance
    {
        /// <summary>
        /// Builds the grid in code: a KGrid becomes contentArea's content and holds masterSpread in
        /// its first column. settingSpreadField is called at the end, before any derived
        /// constructor body runs, so overrides can rely only on what this constructor and the base
        /// set up.
        /// </summary>
        protected K0A0_000_BaseA_MasterMaintenance(WindowMode _mode)
            : base(_mode)
        {
            InitializeComponent();

            var contentGrid = new KGrid();
            this.masterSpread = new KSpreadGrid();
            this.contentArea.Content = contentGrid;
            Grid.SetColumn(masterSpread, 0);
            contentGrid.Children.Add(masterSpread);
            
            // Users may zoom and add rows. Columns come from settingSpreadField rather than from
            // the bound data, and the last column stretches to fill the width.
            this.masterSpread.CanUserChangeScale = true;
            this.masterSpread.AutoFitType = AutoFitType.FitToLastColumn;
            this.masterSpread.AutoGenerateColumns = false;
            this.masterSpread.CanUserAddRows = true;

            // The sedaiArea panel is hidden on every spreadsheet-style screen.
            this.sedaiArea.Visibility = Visibility.Collapsed;

            // Menu entries reuse the window's click handlers. Copy, cut and both pastes are
            // overridden below; insert, delete, import and export come from the base window.
            ContextMenu cm = new ContextMenu();
            // マスタスプレッドメニューに追加
            MenuItem menuCopy = new MenuItem();
            menuCopy.Name = "menuCopy";
            menuCopy.Header = Display.BTN_COPY;
            menuCopy.Click += new RoutedEventHandler(this.copy_Click);
            cm.Items.Add(menuCopy);

            MenuItem menuCut = new MenuItem();
            menuCut.Name = "menuCut";
            menuCut.Header = Display.BTN_CUT;
            menuCut.Click += new RoutedEventHandler(this.cut_Click);
            cm.Items.Add(menuCut);

            MenuItem pasteInsert = new MenuItem();
            pasteInsert.Name = "pasteInsert";
            pasteInsert.Header = Display.BTN_PASTE_INSERT;
            pasteInsert.Click += new RoutedEventHandler(this.pasteInsert_Click);
            cm.Items.Add(pasteInsert);

            MenuItem pasteUpdate = new MenuItem();
            pasteUpdate.Name = "pasteUpdate";
            pasteUpdate.Header = Display.BTN_PASTE_OVERWRITE;
            pasteUpdate.Click += new RoutedEventHandler(this.pasteUpdate_Click);
            cm.Items.Add(pasteUpdate);

            MenuItem menuInsert = new MenuItem();
            menuInsert.Name = "menuInsert";
            menuInsert.Header = Display.BTN_ADD_ROW;
            menuInsert.Click += new RoutedEventHandler(this.insert_Click);
            cm.Items.Add(menuInsert);

            MenuItem menuDelete = new MenuItem();
            menuDelete.Name = "menuDelete";
            menuDelete.Header = Display.BTN_DEL_ROW;
            menuDelete.Click += new RoutedEventHandler(this.delete_Click);
            cm.Items.Add(menuDelete);


            // The separator divides the editing commands from Excel import and export.
            Separator sep = new Separator();
            cm.Items.Add(sep);


            MenuItem menuInport = new MenuItem();
            menuInport.Name = "menuInport";
            menuInport.Header = Display.BTN_IMPORT_EXCEL;
            menuInport.Click += new RoutedEventHandler(this.import_Click);
            cm.Items.Add(menuInport);

            MenuItem menuExport = new MenuItem();
            menuExport.Name = "menuExport";
            menuExport.Header = Display.BTN_EXPORT_EXCEL;
            menuExport.Click += new RoutedEventHandler(this.export_Click);
            cm.Items.Add(menuExport);

            // マスタスプレッド
            this.masterSpread.ContextMenu = cm;

            // 新規行初期化イベント
            this.masterSpread.InitializingNewItem += new EventHandler<GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs>(this.masterSpread_InitializingNewItem);

            // セル編集終了時にアンドゥ用のリスト作成メソッドを呼ぶ ※抽象化しているのでマスタ毎に修正が必要
            this.masterSpread.CellEditEnding += masterSpread_CellEditEnding;

            // Keyboard copy, cut, paste and delete are intercepted in the preview phase, before
            // the grid acts on the key.
            this.masterSpread.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.masterSpread_PreviewKeyDown);

            // スプレッドフィールド設定メソッド呼び出し
            this.settingSpreadField();
        }

        /// <summary>
        /// Gets マスタスプレッド
        /// </summary>
        protected KSpreadGrid masterSpread
        {
            // Assigned once in the constructor; every grid operation in this class and its
            // subclasses goes through it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets 選択しているセル範囲
        /// </summary>
        protected ReadOnlyCollection<CellRange> range
        {
            // Holds the selection captured by the copy menu, Ctrl+C or Ctrl+X. The Ctrl+X path
            // iterates it right after building the undo list.
            get;
            set;
        }

        /// <summary>
        /// マスター用スプレッド設定
        /// </summary>
        public abstract void settingSpreadField();

        /// <summary>
        /// 新規行初期化
        /// </summary>
        public abstract void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e);

        /// <summary>
        /// セル編集終了時にアンドゥ用のリスト作成メソッドを呼び出し
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void masterSpread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            // Runs at every cell edit end so the derived screen's undo list is built for each
            // edit.
            this.MakingUndoList();
        }

        /// <summary>
        /// Ctrl+V, Ctrl+X and Delete each build the undo list before the grid handles the key. With
        /// more than one selected range, Ctrl+C and Ctrl+X also register the selection through
        /// MakingClipBord. A single range is left to the grid, since the event is not marked
        /// handled.
        /// </summary>
        public void masterSpread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Bitwise test, true whenever Control is held, even with Shift or Alt also down.
            if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
            {
                if (e.Key == Key.V)
                {
                    MakingUndoList();
                }
                else if (e.Key == Key.X)
                {
                    this.range = this.masterSpread.SelectedRanges;  // 選択中の範囲を列挙

                    // 選択中の範囲からアンドゥ用リスト作成
                    MakingUndoList();

                    // With several ranges, row ranges are deleted later on KeyUp and cell ranges
                    // are emptied here by ClearRange with the Clear option.
                    if (range.Count > 1)
                    {
                        //貼りあとになるようクリップボード登録
                        MakingClipBord(masterSpread);

                        foreach (var item in range)
                        {
                            if (item.RangeType == CellRangeType.RowRange)
                            {
                                // Rows are deleted on KeyUp, after the grid has finished its own
                                // cut. Removing the handler before adding it keeps one subscription
                                // however many row ranges are selected, and the handler
                                // unsubscribes itself after running once.
                                this.masterSpread.KeyUp -= this.masterSpread_KeyUp;
                                this.masterSpread.KeyUp += this.masterSpread_KeyUp;
                            }
                            else if (item.RangeType == CellRangeType.CellRange)
                            {
                                this.masterSpread.ClearRange(item.Row, item.Column, item.RowCount, item.ColumnCount, ClipboardCopyOptions.AsCells | ClipboardCopyOptions.AsStringFormat | ClipboardCopyOptions.Clear);
                            }
                        }
                    }
                    else
                    {
                        // With a single range the grid's own cut handles cells, so only a row
                        // selection needs the KeyUp row deletion.
                        foreach (var item in range)
                        {
                            if (item.RangeType == CellRangeType.RowRange)
                            {
                                this.masterSpread.KeyUp -= this.masterSpread_KeyUp;
                                this.masterSpread.KeyUp += this.masterSpread_KeyUp;
                            }
                        }
                    }
                }
                //貼りあとになるようクリップボード登録
                else if (e.Key == Key.C)
                {
                    this.range = this.masterSpread.SelectedRanges;  // 選択中の範囲を列挙
                    if (range.Count > 1)
                    {
                        //貼りあとになるようクリップボード登録
                        MakingClipBord(masterSpread);
                    }
                }
            }
            // Checked independently of Control, so Delete builds the undo list with or without
            // modifiers.
            if (e.Key == Key.Delete)
            {
                MakingUndoList();
            }
        }

        /// <summary>
        /// 『コピー』クリック時
        /// </summary>
        protected override void copy_Click(object sender, RoutedEventArgs e)
        {
            // Stores the selection before copying, as the keyboard copy path does.
            this.range = this.masterSpread.SelectedRanges;  // 選択中の範囲を列挙
            this.masterSpread.PerformCopy();
        }

        /// <summary>
        /// 『切り取り』クリック時
        /// </summary>
        protected override void cut_Click(object sender, RoutedEventArgs e)
        {
            this.masterSpread.PerformCut();
            // 切り取り後は必ず更新登録を行うので、マスタ更新フラグをONにする
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 『上書き貼り付け』クリック時
        /// </summary>
        protected override void pasteUpdate_Click(object sender, RoutedEventArgs e)
        {
            this.masterSpread.PerformPaste();
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 『閉じる』クリック時
        /// </summary>
        protected override void K000_BaseMasterMaintenance_Closing(object sender, CancelEventArgs e)
        {
            if (this.masterSpread != null)
            {
                // Commits the pending cell edit first, then the row, so values typed but not yet
                // committed reach the data before the base closing logic runs.
                this.masterSpread.CommitCellEdit(true);
                this.masterSpread.CommitRowEdit(true);
            }

            base.K000_BaseMasterMaintenance_Closing(sender, e);
        }

        /// <summary>
        /// 閲覧者モード（スプレッドロック）
        /// </summary>
        public override void PrivateReadOnly()
        {
            // Reader mode locks the whole grid; reference mode below applies the same lock.
            this.masterSpread.Locked = true;
        }

        /// <summary>
        /// 参照者モード（スプレッドロック）
        /// </summary>
        public override void PrivateReference()
        {
            this.masterSpread.Locked = true;
        }

        /// <summary>
        /// マスタ並べ替え
        /// </summary>
        public override void SortMasterData()
        {
            // IsChecked is nullable, so comparing with true treats an indeterminate state as off.
            if (this.sort.IsChecked == true)
            {
                this.masterSpread.CanUserSortColumns = true;
                this.sort.Caption = Display.BTN_SORT_ON;
            }
            else
            {
                this.masterSpread.CanUserSortColumns = false;
                // Turning sorting off also resets any applied sort, not only the ability to sort.
                this.masterSpread.SortDescriptions.Reset();
                this.sort.Caption = Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// マスタ絞り込み
        /// </summary>
        public override void FilterMasterData()
        {
            //絞り込み状態にすると新規行コミットがされず
            //データテーブルに登録されない問題対策として
            //絞り込みボタンをクリックした時にコミットする
            this.masterSpread.CommitRowEdit(true);

            if (this.filter.IsChecked == true)
            {
                this.masterSpread.CanUserFilterColumns = true;
                this.filter.Caption = Display.BTN_FILTER_ON;
            }
            else
            {
                this.masterSpread.CanUserFilterColumns = false;
                // Likewise clears any applied filters, so rows they hid appear again.
                this.masterSpread.FilterDescriptions.Clear();
                this.filter.Caption = Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// マスター行削除
        /// </summary>
        public override void DeleteRowMasterSpread()
        {
            // Indices are collected first and removed afterwards. The loop variable below hides
            // the range property, so this reads the grid's current selection directly.
            List<int> deleteRows = new List<int>();

            // 選択している内容に応じて削除対象の行数を取得する
            foreach (var range in this.masterSpread.SelectedRanges)
            {
                int startRow;
                int rowCount;

                // セル範囲の内容に応じて行数を取得する
                switch (range.RangeType)
                {
                    // 列選択または全選択の場合、スプレッド全体
                    case CellRangeType.ColumnRange:
                    // Column or whole-sheet selections cover every row from 0 to RowCount - 1.
                    case CellRangeType.WholeSheetRange:
                        startRow = 0;
                        rowCount = this.masterSpread.RowCount;
                        break;

                    // 行選択またはセル選択の場合、指定された行
                    default:
                        // Row and cell selections cover only their own rows. For example, a range
                        // starting at row 4 and spanning 3 rows adds 4, 5 and 6.
                        startRow = range.Row;
                        rowCount = range.RowCount;
                        break;
                }

                // 取得した行数分だけ削除対象リストに追加する
                for (int i = 0; i < rowCount; i++)
                {
                    deleteRows.Add(startRow + i);
                }
            }

            //削除（新規行はスキップ）
            foreach (var deleteRow in deleteRows.Distinct().OrderByDescending(x => x))
            {
                // Indices are deduplicated because ranges can overlap, and removed from highest to
                // lowest so that each removal leaves the lower pending indices unchanged. Rows
                // {2,3} and {3,4,5} become 5, 4, 3, 2. The grid's new-row index is skipped.
                if (deleteRow != this.masterSpread.NewRowIndex)
                {
                    // The update flag is set after the loop even when nothing was removed.
                    this.masterSpread.Rows.Remove(deleteRow, 1);
                }
            }

            // マスタ行削除に合わせてマスタ更新フラグをONにする
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// マスタ貼付
        /// </summary>
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e)
        {
            // 予めアンドゥ用のリスト作成
            this.MakingUndoList();

            // The undo list has already captured the pre-paste state. PasteInsertMasterData lets
            // the derived screen prepare the grid before PerformPaste writes the clipboard into
            // it.
            this.PasteInsertMasterData();
            this.masterSpread.PerformPaste();
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// マスタデータのコミットを実行する.
        /// </summary>
        protected override void CommitMstData()
        {
            // The cell edit is committed before the row edit so the edited value is part of the
            // committed row.
            this.masterSpread.CommitCellEdit(true);
            this.masterSpread.CommitRowEdit(true);
        }

        /// <summary>
        /// スプレッド上のキーアップイベント
        /// </summary>
        private void masterSpread_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Deletes the rows selected at key release, then unsubscribes, so only the first
            // key-up after a Ctrl+X row cut deletes rows.
            this.DeleteRowMasterSpread();
            this.masterSpread.KeyUp -= this.masterSpread_KeyUp;
        }
    }
}
