/*
 * Provides a base for master-maintenance windows that hosts one spreadsheet grid, loads a list of
 * generations for the key given at construction, and tracks unsaved edits. Keyboard shortcuts,
 * cell edits, context-menu actions and row deletion set updateMasterFlg, and most of them call
 * MakingUndoList first so undo state is captured before the grid changes. When the generation
 * selection changes, pending edits can be saved through UpdateMasterData, kept by cancelling the
 * change, or discarded, and then GetMasterData reloads the grid and refreshMasterFlg resets the
 * flag. The context menu is built from myMode in the constructor, and the constructor calls
 * settingSpreadField last, so a derived screen sets its columns on a grid whose events are already
 * wired. That call runs before the derived class's own constructor body.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// マスターメンテナンス基底Cクラス
    /// </summary>
    public abstract class E0C0_000_BaseC_MasterMaintenance : E000_BaseMasterMaintenance
    {
        #region プロパティ

        /// <summary>
        /// マスタスプレッド
        /// </summary>
        public GC_CLIENT_CUSTOM.KSpreadGrid masterSpread { get; set; }

        /// <summary>
        /// 世代号機
        /// </summary>
        protected int? MstKey { get; set; }

        /// <summary>
        /// 選択セル範囲配列
        /// </summary>
        protected System.Collections.ObjectModel.ReadOnlyCollection<CellRange> range { get; set; }

        /// <summary>
        /// 行全体の範囲のみ削除
        /// </summary>
        private bool deleteEntireRowOnly;

        #endregion


        #region 画面初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected E0C0_000_BaseC_MasterMaintenance(int? _mstKey, WindowMode _mode, int? _bukenNo)
            : base(_mode, _bukenNo)
        {
            // コンポーネント初期化
            InitializeComponent();

            // キー情報
            MstKey = _mstKey;
            // スプレッドコンポネント
            SYMETEC_CLIENT_CUSTOM.KGrid grid = new SYMETEC_CLIENT_CUSTOM.KGrid();
            // The spread is the only child of a new grid that replaces contentArea's content, so
            // any earlier content of that area is dropped.
            masterSpread = new GC_CLIENT_CUSTOM.KSpreadGrid();

            //スプレッド配置
            this.contentArea.Content = grid;
            // Column 0 is set as an attached property before the spread is added to the grid.
            System.Windows.Controls.Grid.SetColumn(this.masterSpread, 0);
            grid.Children.Add(masterSpread);

            // スプレッドの設定
            this.masterSpread.RowCount = 0;
            // Users can zoom the sheet, and columns auto-fit to both cell and header text.
            this.masterSpread.CanUserChangeScale = true;
            this.masterSpread.AutoFitType = AutoFitType.CellWithHeader;
            // Automatic column generation is off, so every column must be defined in
            // settingSpreadField.
            this.masterSpread.AutoGenerateColumns = false;
            // This enables the placeholder new row, which the InitializingNewItem handler fills in
            // and DeleteRowMasterSpread never removes.
            this.masterSpread.CanUserAddRows = true;

            // スプレッド用コンテキストメニュー
            setMasterSpreadContextMenu();

            //マスタスプレッドイベント設定
            masterSpread.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.masterSpread_PreviewKeyDown);             // KeyBoardイベント
            // Each derived screen must implement this handler, because it is abstract here.
            this.masterSpread.InitializingNewItem += new EventHandler<InitializingNewItemEventArgs>(this.masterSpread_InitializingNewItem);           //　新規行追加イベント  
            // Derived screens may override this handler, but an override should keep recording
            // undo state and setting the change flag.
            masterSpread.CellEditEnding += new EventHandler<SpreadCellEditEndingEventArgs>(masterSpread_CellEditEnding);             // セル編集完了イベント

            //世代行の表示
            sedaiArea.Visibility = System.Windows.Visibility.Visible;

            //世代行のイベント
            sedaiList.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.sedaiList_SelectionChanged);

            // 各画面ごとの列・行を設定する
            settingSpreadField();

        }

        /// <summary>
        /// KeyBoardイベント
        /// </summary>
        private void masterSpread_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // ctrl押下
            if ((System.Windows.Input.Keyboard.Modifiers & (System.Windows.Input.ModifierKeys.Control)) != 0)
            {
                // Paste records undo state and sets the change flag here. The spread's own paste
                // does the change.
                if (e.Key == System.Windows.Input.Key.V)
                {
                    // UndoList作成
                    MakingUndoList();

                    // The flag is set on Ctrl+V before the grid performs the paste, so it is set
                    // even when the paste changes nothing.
                    updateMasterFlg = true;
                }
                else if (e.Key == System.Windows.Input.Key.X)
                {
                    // 選択範囲を取得
                    range = masterSpread.SelectedRanges;

                    // UndoList作成
                    MakingUndoList();

                    // 複数範囲を選択の場合
                    if (range.Count > 1)
                    {
                        // クリップボード作成
                        this.MakingClipBord(this.masterSpread);

                        // 行または列全体の場合
                        foreach (CellRange cr in range)
                        {
                            // Entire-row ranges are not cleared here. Deleting those rows is
                            // deferred to a one-off KeyUp handler. Removing the handler before
                            // adding it keeps at most one subscription, even when several
                            // entire-row ranges are selected, because delegates with the same
                            // target and method compare equal.
                            if (cr.RangeType == CellRangeType.EntireRow)
                            {
                                // イベントを追加
                                masterSpread.KeyUp -= new System.Windows.Input.KeyEventHandler(this.masterSpread_KeyUp);
                                // masterSpread_KeyUp removes itself after running, so the rows are
                                // deleted once per cut.
                                masterSpread.KeyUp += new System.Windows.Input.KeyEventHandler(this.masterSpread_KeyUp);
                            }
                            else if (cr.RangeType == CellRangeType.CellRange)
                            {
                                // 削除
                                masterSpread.ClearRange(cr.Row, cr.Column, cr.RowCount, cr.ColumnCount, ClipboardCopyOptions.All);
                                // Plain cell ranges in a multi-range cut are emptied in place, so
                                // the rows themselves remain.
                                updateMasterFlg = true;
                            }
                        }
                    }
                    else
                    {
                        // With a single range, this handler copies and clears nothing itself. It
                        // only arranges row deletion on key release when the range covers entire
                        // rows.
                        foreach (CellRange cr in range)
                        {
                            if (cr.RangeType == CellRangeType.EntireRow)
                            {
                                // イベントを追加
                                masterSpread.KeyUp -= new System.Windows.Input.KeyEventHandler(this.masterSpread_KeyUp);
                                masterSpread.KeyUp += new System.Windows.Input.KeyEventHandler(this.masterSpread_KeyUp);
                            }
                        }
                    }

                }
                else if (e.Key == System.Windows.Input.Key.C)
                {
                    // 選択範囲を取得
                    range = masterSpread.SelectedRanges;

                    // 複数範囲を選択の場合
                    if (range.Count > 1)
                    {
                        // クリップボード作成
                        MakingClipBord(masterSpread);
                    }

                }
            }

            // The Delete key is checked with or without modifiers. The handler does not set
            // e.Handled, so the key still reaches the grid.
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                // UndoList作成
                MakingUndoList();

                updateMasterFlg = true;
            }


        }

        /// <summary>
        /// 世代変更処理
        /// </summary>
        public async void sedaiList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            // マスタに変更がある場合
            if (updateMasterFlg)
            {
                // Yes saves and then switches, No discards the edits and switches, and Cancel
                // keeps the current generation.
                MessageBoxResult result = System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.QK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch (result)
                {
                    // いいえ
                    case MessageBoxResult.No:
                        // Falling through to GetMasterData reloads the new generation, so unsaved
                        // edits are lost.
                        break;

                    // キャンセル
                    case MessageBoxResult.Cancel:
                        // キャンセル
                        sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                        // The previously selected item, taken from RemovedItems, is restored and
                        // nothing is reloaded. This relies on there having been a previous
                        // selection.
                        return;

                    // はい
                    case MessageBoxResult.Yes:
                        // The handler is async void, so the selection change has already happened
                        // while the save is awaited. Any exception from the save is not observed
                        // by a caller.
                        bool resultUpdate = await UpdateMasterData();

                        if (!resultUpdate)
                        {
                            // When the save fails, the user is told, the old generation is
                            // restored, and the edited data stays in the grid.
                            System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002, K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                            return;
                        }
                        // After a successful save, the code goes on to load the newly selected
                        // generation.
                        break;
                }
            }

            // マスタ情報取得・表示
            GetMasterData();

            // マスタフラグ更新
            refreshMasterFlg();
        }

        #endregion

        #region セル編集完了イベント

        /// <summary>
        /// セル編集完了イベント
        /// </summary>
        protected virtual void masterSpread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            //UndoListを保存する
            MakingUndoList();

            //マスタ更新フラグ
            this.updateMasterFlg = true;

        }

        #endregion

        #region コンテキスト

        /// <summary>
        /// Copy
        /// </summary>
        protected override void copy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Copying from the menu records the selection, but unlike Ctrl+C it does not call
            // MakingClipBord for multiple ranges.
            range = masterSpread.SelectedRanges;
            this.masterSpread.PerformCopy();

        }

        /// <summary>
        /// Cut
        /// </summary>
        protected override void cut_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unlike Ctrl+X and insert-paste, cutting from the menu does not call MakingUndoList
            // first.
            this.masterSpread.PerformCut();
            //マスタ更新フラグ
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// PasteUpdate
        /// </summary>
        protected override void pasteUpdate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Overwrite-paste changes the cells in place without recording undo state first.
            this.masterSpread.PerformPaste();
            //マスタ更新フラグ
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// Paste
        /// </summary>
        protected override void pasteInsert_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // UndoList作成
            MakingUndoList();

            // 新規行を挿入
            this.PasteInsertMasterData();
            //貼り付け
            this.masterSpread.PerformPaste();

            //マスタ更新フラグ
            this.updateMasterFlg = true;
        }

        #endregion

        /// <summary>
        /// 画面Close
        /// </summary>
        protected override void K000_BaseMasterMaintenance_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The spread may still be null if the window closes before construction finishes.
            // Pending cell and new-row edits are committed so that the base Closing logic sees the
            // final values.
            if (this.masterSpread != null)
            {
                //未確定値があれば確定する
                this.masterSpread.CommitCellEdit(true);

                //新規行が確定されていない場合
                this.masterSpread.CommitRowEdit(true);

            }

            //親クラスのClosingイベントを実行
            base.K000_BaseMasterMaintenance_Closing(sender, e);

        }

        /// <summary>
        /// 画面の閲覧専用視覚化
        /// </summary>
        public override void PrivateReadOnly()
        {
            //スプレッド操作不可
            this.masterSpread.Locked = true;
        }

        /// <summary>
        /// 画面の参照専用視覚化
        /// </summary>
        public override void PrivateReference()
        {
            //スプレッド操作不可
            this.masterSpread.Locked = true;

        }

        /// <summary>
        /// 並び替えボタン
        /// </summary>
        public override void SortMasterData()
        {
            // IsChecked is a nullable bool, so an indeterminate (null) state is treated the same
            // as off.
            if (this.sort.IsChecked == true)
            {
                masterSpread.CanUserSortColumns = true;
                this.sort.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SORT_ON;
            }
            else
            {
                masterSpread.CanUserSortColumns = false;
                // Turning sorting off also drops the active sort, so rows return to their unsorted
                // order.
                masterSpread.SortDescriptions.Reset();
                this.sort.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SORT_OFF;
            }

        }

        /// <summary>
        /// フィルタボタン
        /// </summary>
        public override void FilterMasterData()
        {
            if (this.filter.IsChecked == true)
            {
                masterSpread.CanUserFilterColumns = true;
                this.filter.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_ON;
            }
            else
            {
                masterSpread.CanUserFilterColumns = false;
                // Turning filtering off removes every active filter, so all rows become visible
                // again.
                masterSpread.FilterDescriptions.Clear();
                this.filter.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// 世代リスト設定
        /// </summary>
        protected async System.Threading.Tasks.Task<bool> settingSedaiCombo()
        {
            // When the list cannot be loaded, an error is shown, the window is closed, and false
            // is returned, so the caller should stop initialising.
            var resultGetSedai = await this.getSedaiCombo();
            if (!resultGetSedai)
            {
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                //メンテ画面：Close
                this.Close();
                // Close has already been requested at this point, so callers must not touch the
                // grid after a false result.
                return false;
            }

            //世代コンボの選択位置を1件目に固定する
            this.sedaiList.SelectedIndex = 0;
            // Only the first generation is selected here. Loading that generation's data happens
            // through the selection-changed handler when this assignment raises it.
            return true;

        }

        /// <summary>
        /// 世代号機リスト取得メソッド
        /// </summary>
        private async System.Threading.Tasks.Task<bool> getSedaiCombo()
        {
            //------------------------------
            //世代情報取得API
            //------------------------------
            var client = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;
            // MstKey.Value throws InvalidOperationException if the window was built with a null
            // key.
            System.Net.Http.HttpResponseMessage response = await client.SendRequestAsync<int?>(this, "Z010_Sedai.svc/GetSedaiList", MstKey.Value);

            //-----------------------------
            //世代情報取得レスポンス確認
            //-----------------------------
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // The status string is parsed as a member of the generation-list status enum, and
            // Enum.Parse throws if it matches no member. An ERROR status or a missing payload both
            // count as failure.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR
            || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSedaiRet>>(response) == null)
            {
                //世代号機リストが空でセット
                this.sedaiList.ItemsSource = null;
                // On failure the combo is emptied, so no stale generations from an earlier load
                // remain selectable.
                return false;
            }

            //世代号機受け取り
            this.sedaiList.ItemsSource = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSedaiRet>>(response);

            // The list is now the combo's item source. Selecting an item is left to
            // settingSedaiCombo.
            return true;

        }

        /// <summary>
        /// 行削除
        /// </summary>
        public override void DeleteRowMasterSpread()
        {
            // count holds the number of rows already removed above the range being processed. It
            // is recomputed for each range.
            int count = 0;
            // This throws ArgumentOutOfRangeException if nothing is selected. The first range in
            // selection order is removed at its own index.
            CellRange selectRange = this.masterSpread.SelectedRanges[0];
            // Ranges are processed in selection order, not in row order.
            foreach (CellRange cellRange in this.masterSpread.SelectedRanges)
            {
                CellRange tmpRange = cellRange;
                // During a deferred cut deletion, cell ranges are skipped because the keydown
                // handler has already cleared them.
                if (deleteEntireRowOnly && tmpRange.RangeType != CellRangeType.EntireRow)
                {
                    continue;
                }
                count = 0;
                // The inner loop sums the row counts of the ranges selected before this one that
                // start above it. With deleteEntireRowOnly set, only entire-row ranges count,
                // because skipped ranges remove nothing.
                foreach (CellRange doneRange in this.masterSpread.SelectedRanges)
                {
                    if (doneRange == tmpRange)
                    {
                        break;
                    }
                    if (doneRange.Row < tmpRange.Row && (!deleteEntireRowOnly || doneRange.RangeType == CellRangeType.EntireRow))
                    {
                        count = count + doneRange.RowCount;
                    }
                }

                // One row is removed at the same index RowCount times, because each removal moves
                // the next row up into that index. For example, a 3-row range at row 4 removes row
                // 4 three times.
                for (int i = 0; i < tmpRange.RowCount; i++)
                {
                    // The first selected range is removed at its own row index. Every later range
                    // is shifted up by the rows already removed from earlier ranges above it, which
                    // "count" totals. For example, if ranges at rows 2 and 7 are each 2 rows long,
                    // the second one is removed starting at row 7 - 2 = 5.
                    if (selectRange == tmpRange)
                    {
                        // 新規行の場合
                        if (this.masterSpread.NewRowIndex == tmpRange.Row)
                        {
                            // The placeholder new row is never removed. Reaching it stops the rest
                            // of this range, but later ranges are still processed.
                            break;
                        }
                        this.masterSpread.Rows.Remove(tmpRange.Row, 1);
                    }
                    else
                    {
                        // 新規行の場合
                        if (this.masterSpread.NewRowIndex == tmpRange.Row - count)
                        {
                            // The same new-row check is applied to the shifted index of a later
                            // range.
                            break;
                        }
                        this.masterSpread.Rows.Remove(tmpRange.Row - count, 1);
                    }
                }

                count = count + tmpRange.RowCount;
            }

            //マスタ更新フラグ
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// データ確定
        /// </summary>
        protected override void CommitMstData()
        {
            // 編集中セルを確定
            this.masterSpread.CommitCellEdit(true);

            // SpreadGridの入力確定
            this.masterSpread.CommitRowEdit(true);
        }

       /// <summary>
       /// 行削除
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void masterSpread_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The flag limits deletion to entire-row ranges while the cut's rows are removed. It
            // is reset straight afterwards, so delete_Click and other callers delete every
            // selected range.
            deleteEntireRowOnly = true;
            this.DeleteRowMasterSpread();
            deleteEntireRowOnly = false;

            // イベント削除
            masterSpread.KeyUp -= new System.Windows.Input.KeyEventHandler(this.masterSpread_KeyUp);

        }

        #region マスタスプレッド用コンテキストメニューの設定処理

        /// <summary>
        /// マスタスプレッド用コンテキストメニューの設定処理
        /// </summary>
        protected void setMasterSpreadContextMenu()
        {
            // スプレッド用のコンテキストメニューを作成
            System.Windows.Controls.ContextMenu contextMenu = new System.Windows.Controls.ContextMenu();

            // This first instance is replaced before use in each mode that builds menu items.
            System.Windows.Controls.MenuItem menu = new System.Windows.Controls.MenuItem();         // コンテキストメニューの各項目を格納
            // 各モードにより変更
            switch (this.myMode)
            {
                // Write mode offers the full set of actions: clipboard, insert-paste and
                // overwrite-paste, row insert and delete, and Excel import and export.
                case WindowMode.WRITE:
                    // コピー
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "menuCopy";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_COPY;
                    menu.Click += new System.Windows.RoutedEventHandler(copy_Click);
                    contextMenu.Items.Add(menu);

                    // カット
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "menuCut";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CUT;
                    menu.Click += new System.Windows.RoutedEventHandler(cut_Click);
                    contextMenu.Items.Add(menu);

                    //挿入貼り付け
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "pasteInsert";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PASTE_INSERT;
                    menu.Click += new System.Windows.RoutedEventHandler(pasteInsert_Click);
                    contextMenu.Items.Add(menu);

                    //置換貼り付け
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "pasteUpdate";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PASTE_OVERWRITE;
                    menu.Click += new System.Windows.RoutedEventHandler(pasteUpdate_Click);
                    contextMenu.Items.Add(menu);

                    //行の挿入
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "menuInsert";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ADD_ROW;
                    menu.Click += new System.Windows.RoutedEventHandler(insert_Click);
                    contextMenu.Items.Add(menu);

                    //行の削除
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "menuDelete";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_DEL_ROW;
                    menu.Click += new System.Windows.RoutedEventHandler(delete_Click);
                    contextMenu.Items.Add(menu);

                    // 区切り線
                    System.Windows.Controls.Separator separator = new System.Windows.Controls.Separator();
                    contextMenu.Items.Add(separator);

                    //Excel入力
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "menuInport";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_IMPORT_EXCEL;
                    menu.Click += new System.Windows.RoutedEventHandler(import_Click);
                    contextMenu.Items.Add(menu);

                    //Excel出力
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "menuExport";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXPORT_EXCEL;
                    menu.Click += new System.Windows.RoutedEventHandler(export_Click);
                    contextMenu.Items.Add(menu);

                    // コンテキストメニューを登録
                    this.masterSpread.ContextMenu = contextMenu;
                    break;
                // Read mode offers only Excel export, so the sheet's data cannot be changed from
                // the menu.
                case WindowMode.READ:

                    //Excel出力
                    menu = new System.Windows.Controls.MenuItem();
                    menu.Name = "menuExport";
                    menu.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXPORT_EXCEL;
                    menu.Click += new System.Windows.RoutedEventHandler(export_Click);
                    contextMenu.Items.Add(menu);

                    // コンテキストメニューを登録
                    this.masterSpread.ContextMenu = contextMenu;

                    break;

                // Reference mode removes the menu entirely. Any other mode leaves the spread's
                // ContextMenu unchanged.
                case WindowMode.REFERENCE:
                    // コンテキストメニューを削除
                    this.masterSpread.ContextMenu = null;

                    break;
            }
        }

        #endregion

        /// <summary>
        /// マスタスプレッドで行追加するときの確認・処理
        /// </summary>
        public abstract void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e);

        /// <summary>
        /// 各画面ごとのフィールドの設定
        /// </summary>
        public abstract void settingSpreadField();


    }
}
