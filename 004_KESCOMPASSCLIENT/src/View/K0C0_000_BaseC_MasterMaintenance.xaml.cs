/*
 * An abstract master-maintenance window built around one spread grid. The constructor creates the
 * grid inside contentArea, sets its options, context menu and event handlers, and shows or hides
 * the sedai list. It then calls the subclass's settingSpreadField to define the columns. Keyboard,
 * menu and ribbon edits take undo snapshots through MakingUndoList and set updateMasterFlg, so
 * that switching sedai can offer to save first. settingSedaiCombo loads the sedai list from the
 * service for MstKey, and each selection change reloads the grid through GetMasterData. A cut of
 * whole rows is deferred: Ctrl+X registers a one-shot KeyUp handler that deletes the selected
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using System.Collections.ObjectModel;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 建場マスタのマスタ共通クラス
    /// </summary>
    public abstract class K0C0_000_BaseC_MasterMaintenance : K000_BaseMasterMaintenance
    {

        #region 汎用メソッド
        /// <summary>
        /// マスタ固有のカラム定義
        /// </summary>
        public abstract void settingSpreadField();

        /// <summary>
        /// masterSpreadイベント
        /// 新しい行の追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public abstract void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e);

          
        /// <summary>
        /// 参照権限の場合
        /// </summary>
        public override void PrivateReadOnly()
        {
            // Locking the whole grid blocks cell editing for users with reference-only permission.
            masterSpread.Locked = true;
        }
        /// <summary>
        /// 共有権限の場合
        /// </summary>
        public override void PrivateReference()
        {
            // Shared permission gets the same lock as read-only, so within this class the two
            // behave identically.
            masterSpread.Locked = true;
        }
        /// <summary>
        /// 画面本体のspread
        /// </summary>
        public KSpreadGrid masterSpread { get; set; }

        /// <summary>
        /// マスタキー
        /// </summary>
        protected int? MstKey { get; set; }

        /// <summary>
        /// 選択範囲
        /// </summary>
        protected ReadOnlyCollection<CellRange> range { get; set; }

        #endregion


        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_mstKey">マスタキー</param>
        /// <param name="_mode">履歴ウィンドの可変フラグ</param>
        /// <param name="bukenMstFlg">物件マスタ判定フラグ</param>
        protected K0C0_000_BaseC_MasterMaintenance(int? _mstKey, WindowMode _mode, bool bukenMstFlg)
            : base(_mode)
        {
            // Runs before the constructor touches contentArea, sedaiArea and sedaiList below.
            InitializeComponent();

            // getSedaiCombo later reads MstKey.Value, so a null key throws
            // InvalidOperationException when the sedai list is requested.
            MstKey = _mstKey;
            KGrid kg = new KGrid();
            // The grid is created in code rather than markup and hosted in a KGrid that becomes
            // the window's content area.
            this.masterSpread = new KSpreadGrid();
            this.contentArea.Content = kg;           

            // The KGrid has the spread as its only child, placed in column 0.
            Grid.SetColumn(this.masterSpread, 0);
            kg.Children.Add(this.masterSpread);

            #region KSpreadの設定
            #region プロパティセット            
            // The user can zoom the grid; AutoGenerateColumns is off because settingSpreadField
            // defines each column explicitly.
            this.masterSpread.CanUserChangeScale = true;
            //カラムに合わせて自動調整
            this.masterSpread.AutoFitType = AutoFitType.Cell;
            //自動カラム
            this.masterSpread.AutoGenerateColumns = false;
            //末尾行で+が押せる
            this.masterSpread.CanUserAddRows = true;
            #endregion

            #region 右クリックメニュー
            // Copy, cut and the two paste items call overridable handlers defined below, so menu
            // clicks and the ribbon share the same behaviour.
            ContextMenu myContextMenu = new ContextMenu();
            MenuItem menuCopy = new MenuItem();
            menuCopy.Name = "menuCopy";
            menuCopy.Header = Resource.Display.BTN_COPY;
            menuCopy.Click += new RoutedEventHandler(copy_Click);
            myContextMenu.Items.Add(menuCopy);


            MenuItem menuCut = new MenuItem();
            menuCut.Name = "menuCut";
            menuCut.Header = Resource.Display.BTN_CUT;
            menuCut.Click += new RoutedEventHandler(cut_Click);
            myContextMenu.Items.Add(menuCut);

            MenuItem menuPasteInsert = new MenuItem();
            menuPasteInsert.Name = "pasteInsert";
            menuPasteInsert.Header = Resource.Display.BTN_PASTE_INSERT;
            menuPasteInsert.Click += new RoutedEventHandler(pasteInsert_Click);
            myContextMenu.Items.Add(menuPasteInsert);

            MenuItem menuPasteUpdate = new MenuItem();
            menuPasteUpdate.Name = "pasteUpdate";
            menuPasteUpdate.Header = Resource.Display.BTN_PASTE_OVERWRITE;
            menuPasteUpdate.Click += new RoutedEventHandler(pasteUpdate_Click);
            myContextMenu.Items.Add(menuPasteUpdate);

            MenuItem menuInsert = new MenuItem();
            menuInsert.Name = "menuInsert";
            menuInsert.Header = Resource.Display.BTN_ADD_ROW;
            menuInsert.Click += new RoutedEventHandler(insert_Click);
            myContextMenu.Items.Add(menuInsert);

            MenuItem menuDelete = new MenuItem();
            menuDelete.Name = "menuDelete";
            menuDelete.Header = Resource.Display.BTN_DEL_ROW;
            menuDelete.Click += new RoutedEventHandler(delete_Click);
            myContextMenu.Items.Add(menuDelete);

            // The separator sets the Excel import and export items apart from the row and
            // clipboard commands.
            Separator sep = new Separator();
            myContextMenu.Items.Add(sep);

            MenuItem menuImport = new MenuItem();
            menuImport.Name = "menuInport";
            menuImport.Header = Resource.Display.BTN_IMPORT_EXCEL;
            menuImport.Click += new RoutedEventHandler(import_Click);
            myContextMenu.Items.Add(menuImport);

            MenuItem menuExport = new MenuItem();
            menuExport.Name = "menuExport";
            menuExport.Header = Resource.Display.BTN_EXPORT_EXCEL;
            menuExport.Click += new RoutedEventHandler(export_Click);
            myContextMenu.Items.Add(menuExport);
           
            this.masterSpread.ContextMenu = myContextMenu;
            #endregion

            #region マスタスプレッド イベント
            // PreviewKeyDown fires before the grid handles the key, so the undo snapshot for
            // Ctrl+V, Ctrl+X and Delete captures the cells before they change.
            this.masterSpread.PreviewKeyDown += new KeyEventHandler(masterSpread_PreviewKeyDown);
            //新規行追加時
            this.masterSpread.InitializingNewItem += this.masterSpread_InitializingNewItem;
            //値編集後
            this.masterSpread.CellEditEnding += new EventHandler<SpreadCellEditEndingEventArgs>(masterSpread_CellEditEnding);
            #endregion
            #endregion

            //物件マスタの場合は世代マスタ一覧が必要ない
            if (!bukenMstFlg)
            {
                //世代一覧を表示する
                this.sedaiArea.Visibility = Visibility.Visible;
                //世代リストの選択変更時にイベントを発生させる
                this.sedaiList.SelectionChanged += sedaiList_SelectionChanged;
            }
            else
            {
                // A property master hides the list and never subscribes to SelectionChanged, so
                // selecting a sedai never reloads data for it.
                this.sedaiArea.Visibility = Visibility.Collapsed;
            }

            //マスタ固有のカラム設定メソッドを呼び出し
            settingSpreadField();    
        }

        /// <summary>
        /// スプレッドショートカットキー操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void masterSpread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //ctrlキーが押された時
            if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
            {
                //ctrl+vキー押下時の挙動
                if (e.Key == Key.V)
                {
                    // Only the undo snapshot is taken here; e.Handled stays false, so the grid
                    // performs the paste itself.
                    MakingUndoList();

                }
                else if (e.Key == Key.X)
                {
                    // The selection is captured before the snapshot, so the range checks below see
                    // what the user had selected when pressing X.
                    range = masterSpread.SelectedRanges;
                    //ctrl+x行削除前アンドゥリスト
                    MakingUndoList();
                    //範囲が複数の場合
                    if (range.Count > 1)
                    {
                        // With several ranges selected, MakingClipBord fills the clipboard from
                        // all of them before any cells are cleared.
                        MakingClipBord(masterSpread);
                        foreach (var r in range)
                        {
                            //行が選択された場合
                            if (r.RangeType == CellRangeType.Row)
                            {
                                // Removing before adding keeps at most one KeyUp subscription,
                                // even when several row ranges or repeated presses reach this
                                // line. Delegates for the same instance method compare equal, so
                                // -= drops the earlier one.
                                masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
                                masterSpread.KeyUp += new KeyEventHandler(masterSpread_KeyUp);
                            }
                            //セルが選択された場合
                            if (r.RangeType == CellRangeType.Cell)
                            {
                                //選択されたセルをクリア
                                masterSpread.ClearRange(r.Row, r.Column, r.RowCount, r.ColumnCount,
                                    ClipboardCopyOptions.All);
                            }
                        }
                    }
                    //単数範囲の場合
                    else
                    {
                        // With a single range, cells are cut by the grid's own handling; only a
                        // row selection schedules deletion on key release.
                        foreach (var r in range)
                        {
                            if (r.RangeType == CellRangeType.Row)
                            {
                                //キーを離した時に行削除
                                masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
                                masterSpread.KeyUp += new KeyEventHandler(masterSpread_KeyUp);
                            }
                        }
                    }
                }
                else if (e.Key == Key.C)
                {
                    // A single-range copy is left to the grid, and only multi-range copies are
                    // built by MakingClipBord.
                    range = masterSpread.SelectedRanges;
                    if (range.Count > 1)
                    {
                        MakingClipBord(masterSpread);
                    }

                }
            }

            //Deleteキー押下時の挙動
            if (e.Key == Key.Delete)
            {
                // Delete marks the master as changed whatever the selection, so switching sedai
                // afterwards asks to save.
                MakingUndoList();
                //更新フラグを立てる
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 世代選択時の挙動
        /// 変更時にイベントが起こる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">選択時のイベント</param>
        protected virtual async void sedaiList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            //スプレッドがいじられた場合は
            if (updateMasterFlg == true)
            {
                // Yes saves through UpdateMasterData before reloading. No discards the edits and
                // reloads. Cancel re-selects the previous item from RemovedItems[0] and skips the
                // reload.
                switch (MessageBox.Show(Resource.MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
                {
                    case MessageBoxResult.Yes:
                        if (!await UpdateMasterData())
                        {
                            MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            // On a failed save the previous sedai is re-selected and the method
                            // returns, so the unsaved grid contents are not replaced by
                            // GetMasterData.
                            sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                            return;
                        }
                        break;

                    case MessageBoxResult.No:
                        // Falling through leads to GetMasterData, which replaces the edited rows
                        // without saving them.
                        break;

                    case MessageBoxResult.Cancel:
                        sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                        return;
                }
            }
            //マスタ情報取得
            GetMasterData();

            //更新フラグを戻す
            refreshMasterFlg();
        }

        /// <summary>
        /// セル編集終了時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            //編集内容が確定する前にアンドゥリストを作る
            MakingUndoList();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void copy_Click(object sender, RoutedEventArgs e)
        {
            // The selection is kept in range before the grid copies it.
            range = masterSpread.SelectedRanges;
            masterSpread.PerformCopy();
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void cut_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The change flag is set after the cut; unlike the Ctrl+X path, no undo snapshot is
            // taken here.
            masterSpread.PerformCut();
            updateMasterFlg = true;

        }

        /// <summary>
        /// 値貼付け（上書き）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void pasteUpdate_Click(object sender, RoutedEventArgs e)
        {
            //値貼り付け(上書き)
            masterSpread.PerformPaste();
            // An overwrite paste sets the flag but takes no undo snapshot, unlike the insert paste
            // below.
            updateMasterFlg = true;
        }

        /// <summary>
        /// 値貼付け（挿入）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e)
        {
            // The order is snapshot, then PasteInsertMasterData, then the grid paste, so the
            // snapshot holds the state before both steps.
            MakingUndoList();
            PasteInsertMasterData();

            //値貼り付け(挿入)
            masterSpread.PerformPaste();
            updateMasterFlg = true;

        }

        /// <summary>
        /// ソート     
        /// </summary>
        public override void SortMasterData()
        {
            //ソートボタンがオンの場合
            if (sort.IsChecked == true)
            {
                // When sorting is turned on, the user can sort by clicking column headers.
                masterSpread.CanUserSortColumns = true;
                sort.Caption = Resource.Display.BTN_SORT_ON;
            }
            else
            {
                // Turning sorting off also resets SortDescriptions, so rows return to their
                // unsorted order instead of staying sorted.
                masterSpread.CanUserSortColumns = false;
                masterSpread.SortDescriptions.Reset();
                sort.Caption = Resource.Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// フィルター
        /// </summary>
        public override void FilterMasterData()
        {
            // Any open row edit is committed before the filter settings change.
            masterSpread.CommitRowEdit(true);
            //フィルターボタンがオンの場合
            if (filter.IsChecked == true)
            {
                masterSpread.CanUserFilterColumns = true;
                filter.Caption = Resource.Display.BTN_FILTER_ON;
            }
            else
            {
                // Turning filtering off also clears FilterDescriptions, so rows hidden by a filter
                // become visible again.
                masterSpread.CanUserFilterColumns = false;
                masterSpread.FilterDescriptions.Clear();
                filter.Caption = Resource.Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// 世代用コンボボックスをセット
        /// </summary>
        /// <returns></returns>
        protected async Task<bool> settingSedaiCombo()
        {
            // If no sedai list can be loaded, the window shows an error and closes itself.
            // Returning false tells the caller not to continue loading.
            if (!await getSedaiCombo())
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                //世代が取得できない場合は終了
                this.Close();
                return false;
            }
            //世代マスタコンボボックス1件目を固定
            sedaiList.SelectedIndex = 0;
            // By this point index 0 has been selected; for non-property masters that raises
            // sedaiList_SelectionChanged, which loads the first sedai's data.
            return true;
        }

        /// <summary>
        /// マスタ共通の世代のセットコンボボックス取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getSedaiCombo()
        {
            // The shared client instance is used for the request.
            EsHttpClient _sedaiClient = EsHttpClient.Instance;

            // The request is keyed by MstKey.Value, so a null MstKey throws before the call is
            // sent.
            HttpResponseMessage _sedaiMessage = await _sedaiClient.SendRequestAsync<int?>(this, "Z010_Sedai.svc/GetSedaiList", MstKey.Value);
            // The status string is parsed into the enum below; Enum.Parse throws ArgumentException
            // if the status is not a member name.
            string _sedaiStatus = ServiceUtility.GetStatus(_sedaiMessage);

            // 世代がなかった場合
            if (((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), _sedaiStatus) == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.NO_DATA) ||
                (ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(_sedaiMessage)) == null)
            {
                //いったん空にしておく
                sedaiList.ItemsSource = null;
                // Either a NO_DATA status or a null body clears ItemsSource and returns false, and
                // settingSedaiCombo then closes the window.
                return false;
            }
            else
            {
                // The response body is deserialized again here and bound directly as the list's
                // items.
                sedaiList.ItemsSource = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(_sedaiMessage);
            }
            return true;
        }
        #region メニューリボン押下時メソッド
        /// <summary>
        /// 行削除
        /// </summary>
        public override void DeleteRowMasterSpread()
        {
            //マスタから削除するidのリスト
            List<int> id_list = new List<int>();

            // Each selected range becomes a list of row indices. Row ranges and cell ranges use
            // the rows they span, while column or whole-sheet selections cover every row. Example:
            // a row range at 3 with RowCount 2 plus a cell range at row 4 spanning 3 rows gives
            // 3,4,4,5,6.
            foreach (var range in masterSpread.SelectedRanges)
            {
                int sRow, cnt;

                //行が選択された場合
                if (range.RangeType == CellRangeType.Row)
                {
                    sRow = range.Row;
                    cnt = range.RowCount;

                }
                else if (range.RangeType == CellRangeType.Column ||
                                        range.RangeType == CellRangeType.All)
                {
                    sRow = 0;
                    cnt = masterSpread.RowCount;
                }
                else
                {
                    sRow = range.Row;
                    cnt = range.RowCount;
                }
                for (int i = 0; i < cnt; i++)
                {
                    id_list.Add(sRow + i);
                }

            }

            //末尾行から削除していく。新規行は削除しない
            foreach (int i in id_list.Distinct().OrderByDescending(x => x))
            {
                // Distinct merges the overlaps, and descending order deletes from the bottom so
                // lower indices stay valid. For 3,4,4,5,6 the rows are removed as 6,5,4,3. The
                // NewRowIndex add-row is skipped.
                if (i != masterSpread.NewRowIndex)
                {
                    // idx行の削除
                    masterSpread.Rows.Remove(i, 1);
                }
            }
            // The change flag is set even when nothing was removed, for example when only the new
            // row was selected.
            updateMasterFlg = true;

        }
        #endregion
        /// <summary>
        /// 行単位で切り取りされた場合、キーを離した時に選択行を削除する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_KeyUp(object sender, KeyEventArgs e)
        {
            // Fires on release of any key after a row-level Ctrl+X and deletes whatever is
            // selected then. It unsubscribes at once, so each registration deletes only once.
            DeleteRowMasterSpread();
            masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
        }
        #region privateメソッド       
        /// <summary>
        /// コミット
        /// spreadからmasterDataに読み込ませるのに必要
        /// </summary>
        protected override void CommitMstData()
        {
            // The cell edit is committed before the row edit, so a value still in edit mode
            // reaches the row before the row is written to the bound data.
            this.masterSpread.CommitCellEdit(true);
            this.masterSpread.CommitRowEdit(true);
        }
        #endregion
    }
}
