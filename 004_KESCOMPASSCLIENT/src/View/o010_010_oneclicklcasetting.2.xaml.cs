using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Threading.Tasks;

using Infragistics.Windows.Ribbon;

using GrapeCity.Windows.SpreadGrid;

using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;

using BRATEFEN;
using SYMETEC_COMMON_LIB;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;


using K_ESCOMPASS_CLIENT_USER;

using System.Collections.ObjectModel;
using System.Windows.Data;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// LCA個別設定
    /// </summary>
    public partial class O010_010_OneClickLCASetting : KXamRibbonWindow
    {
        /// <summary>
        /// LCA設定部品マスター解除
        /// </summary>
        public async Task<bool> KamokuHaitaUnLockAsync()
        {
            //共通項目取得
            UdtKamokuHaitaSikibetsu kh = new UdtKamokuHaitaSikibetsu
            {
                CLIENT_CD = commonData.tbl_Client.CLIENT_CD,
                KYOTEN_ID = currentHeader.KyotenId,
                KOJI_ID = currentHeader.KojiId,
                BUNRUI_CD = currentHeader.BunruiCd,
                EXTEND_FUNCTION_CD = commonData.tbl_Client.EXTEND_FUNCTION_CD,
            };

            KamokuHaitaUnLock kamokuHaitaUnLock = new KamokuHaitaUnLock(this);
            // Sends the client, site, project and category codes of the current header so that the
            // lock taken for this item set is the one released; the result is passed straight back
            // to the caller.
            bool ret = await kamokuHaitaUnLock.ProcAsync(kh);
            return ret;
        }

        /// <summary>
        /// 科目別明細データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtKamokubetsuMeisaiTreeRet>> getKamokubetsuMeisaiTreeAsync()
        {
            IEnumerable<UdtKamokubetsuMeisaiTreeRet> ret = null;

            UdtKamokubetsuMeisaiTree treeData = new UdtKamokubetsuMeisaiTree
            {
                CLIENT_CD = commonData.tbl_Client.CLIENT_CD,
                KYOTEN_ID = currentHeader.KyotenId,
                KOJI_ID = currentHeader.KojiId,
                BUNRUI_CD = currentHeader.BunruiCd,
                HEADER_KOSHO_ID = currentHeader.KoshoId,
                HEADER_ZUMEN_KOSHO_ID = currentHeader.GekiBuruiKoshoId,
                PARTS_KOSHO_ID = currentHeader.KoshoId,
                SSKB = GlobalVariable.SSKB,
                SINGEN_KB = 1,
                GEKI_BURUI_KOSHO_ID = skip,
                KYOTEN_NM = commonData.tbl_Client.KYOTEN_NM,
                KOJI_NM = commonData.tbl_Client.KOJI_NM,
                KOJI_KAISHA_NM = commonData.tbl_Client.KOJI_KAISHA_NM1,
				KOJI_SYOZAI_CD = commonData.tbl_collectionHeader.KOJI_SYOZAI_CD,
                EXTEND_FUNCTION_CD = commonData.tbl_Client.EXTEND_FUNCTION_CD
            };

            //科目別明細編集クラスのインスタンスを取得
            Simulation timelineEdit = new Simulation(this);
            timelineEdit.UdtTree = treeData;
            // The tree request is handed to the Simulation helper through its UdtTree property, so
            // that property has to be set before the call is made.
            ret = await timelineEdit.getKamokubetsuMeisaiTreeAsync();
            return ret;
        }

        /// <summary>
        /// あいまい検索ですので、選択した科目の大類見つかったら（下位も含む）、その後見つかったツリーのノードで、一致値のノード探して、親ごと展開します
        /// 部品マスターから科目名の変更のために使うんです
        /// </summary>
        /// <param name="udtTree"></param>
        public async Task<bool> showKamokubetsuData(UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            return await Task.Run(() =>
            {

                // This runs inside Task.Run, so the status bar is updated from a thread-pool
                // thread rather than from the UI thread.
                SetStatus(statusPath, _pathBase + PATH_SETTEI, string.Empty);

                try
                {
                    if (udtTree != null)
                    {
                        // The child nodes are searched in parallel, so FindKamokubetsuData can run
                        // on several threads at once and must not depend on the order in which
                        // nodes are visited.
                        CurrentNode.Children.AsParallel().ForAll(A =>
                          {
                              FindKamokubetsuData(A, udtTree);
                          });
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during the search is reported as a general error and the method
                    // returns false, which tells the caller that the tree was not expanded.
                    DisplayMessage(commonData.GetErrMsg(), GlobalMethod.GetCurrentMethod(), SystemDefine.SYS_CONFIRM_ERROR);
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// 集計データ表示処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showShukeiDataAsync()
        {
            try
            {
                // If the fetch returns false because no aggregate rows were found, that false is
                // passed on without showing a message; only exceptions show the error and clear
                // the status path.
                if (!await getShukeiDataAsync()) return false;
            }
            catch (Exception e)
            {
                DisplayMessage(SystemDefine.SYS_ERR_MSG, SystemDefine.SYS_CONFIRM_ERROR, ex: e);
                SetStatus(statusPath, string.Empty);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 集計部品色付配置
        /// </summary>
        private void SetShukeiRowColor()
        {
            int i = 0;
            // The index i counts items in MeisaiLCACollection order, so this colouring only lines
            // up with the grid when the rows are shown in that same order with no filter or sort
            // applied.
            foreach (UdtOneClickLCASetting lca in vmLCA.MeisaiLCACollection)
            {
                //集計部品処理
                if (lca.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_SHUKEI_KAISO)
                {
                    Spread.Rows[i].Background = new SolidColorBrush(System.Windows.Media.Colors.YellowGreen);
                    // The aggregate row's name is spread over ten cells starting at column 1, so
                    // those ten cells show one label instead of their separate values.
                    Spread.Cells[i, 1].ColumnSpan = 10;
                    Spread.Cells[i, 1].Value = lca.MEISAI_NM;
                }
                i++;
            }
        }

        /// <summary>
        /// 集計部品取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getShukeiDataAsync()
        {
            // The item filter is cleared before fetching, so the view shows every aggregate row
            // rather than a subset left over from the previous filter.
            vmLCA.LCAItemFilter = null;
            IEnumerable<UdtOneClickLCASetting> ret = null;

            UdtOneClickLCASetting tbl_WLCAHeader = new UdtOneClickLCASetting
            {
                CLIENT_CD = commonData.tbl_Client.CLIENT_CD,
                KYOTEN_ID = commonData.tbl_collectionHeader.KYOTEN_ID,
                KOJI_ID = commonData.tbl_collectionHeader.KOJI_ID,
                BUNRUI_CD = commonData.tbl_collectionHeader.BUNRUI_CD,
                HEADER_KOSHO_ID = commonData.tbl_collectionHeader.KOSHO_ID,
                GEKI_BURUI_KOSHO_ID = skip,
                SHUMOKU_CD = vmOneClickLCASetting.ShumokuCode,
                KAMOKU_CD = vmOneClickLCASetting.KamokuCode
            };

            ret = vmLCA.GetOneClickLCAShukei(tbl_WLCAHeader);

            // An empty result returns false before the view is refreshed, so the grid keeps
            // whatever rows it showed before.
            if (ret.Count() == 0)
            {
                return false;
            }

            vmLCA.MeisaiLCAView.Refresh();

            // デザインシートのコード埋め込み
            // Viewへ書かないと集計列を選択するとUIスレッド処理でExceptionエラーになるため
            await setOneClickLCAShukeiCode();

            return true;
        }

        /// <summary>
        /// 集計部品行ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The hit test is taken from the mouse position, while cellDoubleClickActionAsync
            // works from the active cell, so the two can point to different cells.
            CellHitTestInfo cellInfo = Spread.HitTest(e.GetPosition(Spread));

            // 集計リンク行ダブルクリックはスキップ
            if (!await cellDoubleClickActionAsync(cellInfo)) return;

            // 計画一致マスター出力項目へ連動処理
            if (cellInfo.Column == col.FUKA_KAGEN && int.TryParse(Convert.ToString(statusPath.Content), out int gakuNo))
            {
                // 編集イベント発火
                (sender as GcSpreadGrid).CommandToCell(e.GetPosition(Spread), Commands.BeginEdit);
                return;
            }

            // Only the ATSU_CHANGE column gets past this point.
            if (cellInfo.Column != col.ATSU_CHANGE) return;

            (Spread.Rows[cellInfo.Row].Cells[col.ATSU_CHANGE.Index]
                as CheckBoxCell).SetBinding(CheckBoxCell.IsCheckedProperty, new Binding()
                {
                    Source = vmLCA.MeisaiLCAView.CurrentItem,
                    Path = new System.Windows.PropertyPath(nameof(UdtOneClickLCASetting.ATSU_CHANGE_FLG)),
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    Delay = 0
                });
            // 添え木変更行ダブルクリック（編集モードへ）
            Spread.BeginEdit(cellInfo.Position);
        }

        /// <summary>
        /// セルダブルクリックイベント処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> cellDoubleClickActionAsync(CellHitTestInfo cellInf = null)
        {
            Cell activeCell = Spread.ActiveCell;
            // With no active cell the double-click is allowed to continue, so the caller goes on
            // to its column checks.
            if (activeCell == null) return true;

            if (Spread.CommandToCell(activeCell.Position, Commands.BeginEdit))
            {
                // Part-name cells on rows whose LCA_KAISO_KB is not 1 open the part detail sheet,
                // and the method returns false so the caller does nothing further.
                if (activeCell.Column == col.PARTS_NM && (vmLCA.MeisaiLCAView.CurrentItem as UdtOneClickLCASetting).LCA_KAISO_KB != 1)
                {
                    // 部品連絡票表示
                    await showDetailWindow();
                    return false;
                }
            }
            else
            {
                // 集計部品行ダブルクリック
                if (getCurrentLCAData().LCA_KAISO_KB == 1)
                {
                    int rowIndex = 0;
                    // セルに変更あり
                    if (vmLCA.MeisaiLCAView.EditItem != null)
                    {
                        rowIndex = GetMatchingCellsCount(0, activeCell.Position.Row,
                            Spread.ModifiedRows.Contains(Spread.Rows[activeCell.Position.Row]), ColorChange)[0];
                    }
                    // セルに変更なし
                    else
                    {
                        rowIndex = GetMatchingCellsCount(0, activeCell.Position.Row,
                            Spread.ModifiedRows.Contains(Spread.Rows[activeCell.Position.Row]), ColorDefault)[0];
                    }

                    // 集計リンクの上から２行下へ
                    int getFlgLinkCount = 2;
                    // The loop walks down from rowIndex only while the IPPAN_FLG value sorts below
                    // zero, and it stops at the end of the grid.
                    for (int i = 0; Spread.Rows.Count > rowIndex + i && 0 > SortMeisaiColumnValue(Spread.Rows[rowIndex + i].Cells[col.IPPAN_FLG.Index].Value); i++)
                    {
                        SortMeisaiColumnValue(Spread.Rows[rowIndex + i].Cells[col.LCA_KAISO_KB.Index].Value);
                        UdtOneClickLCASetting getFlgLink = getOneClickLCAByDataSource(rowIndex + i);
                        if (getFlgLink != null && getFlgLink.SHUKEI_NO == SystemDefine.SYS_ON)
                        {
                            // 集計リンクフラグONの行へ
                            vmLCA.MeisaiLCAView.MoveCurrentToPosition(rowIndex + i);
                            // The counter starts at 2, so the method returns false on the second
                            // linked row whose SHUKEI_NO is on, leaving that row as the current
                            // one. With only one such row the current row stays on it and the
                            // method returns true.
                            getFlgLinkCount--;
                            if (getFlgLinkCount == 0)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }
        #region 部品連絡票の表示

        /// <summary>
        /// 部品連絡票作成
        /// </summary>
        private async Task<bool> showDetailWindow()
        {
            // The detail window is created only once and then reused on every later call.
            if (detailWin == null) detailWin = new O010_020_OneClickLCASettingDetail(this);
            try
            {
                // データソースビューへのバインディング
                if (!detailWin.bindingTableData()) return false;
            }
            catch (Exception)
            {

            }

            if (!detailWin.IsVisible)
            {
                detailWin.Owner = this;
                // The Closing handler is removed and the window is made fully transparent before
                // Show, so it opens out of sight while its data is bound. Both are restored below
                // on the detail window's dispatcher.
                detailWin.Closing -= detailWin.KXamRibbonWindow_Closing;
                detailWin.Opacity = 0;
                detailWin.Show();
            }

            // すでに編集モードの場合抜ける
            if (!detailWin.IsEnabled) return false;

            // The detail window appears only if it is still enabled. When it is already editing,
            // the method returns early and the window stays transparent with no Closing handler
            // attached.
            await detailWin.Dispatcher.InvokeAsync(() =>
            {
                detailWin.Closing += detailWin.KXamRibbonWindow_Closing;
                detailWin.Opacity = 1;
            });

            return true;
        }
        #endregion
        /// <summary>
        /// 学習マスターから部品の検索
        /// </summary>
        private async Task<bool> getMatchedLcaDataByLearningMaster()
        {
            IEnumerable<UdtOneClickLCASetting> matchedEnumerable = await lcaManager.GetSearchChachedLcaGakushuAsync(vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);

            // 学習マスタにデータがありません。
            if (matchedEnumerable == null || !matchedEnumerable.Any())
            {
                // An empty or null result from the learning master shows a message and leaves the
                // grid as it is.
                MessageBox.Show(SystemDefine.MSG_KSESSION_HAITACODE_NONE_DATA + @" 『工事情報マスター問い合わせ』で抽出方法を変え学習してください。");
                return false;
            }
            // 学習マスタを集計で集約して表示
            GetOneClickLCAShukeiMemory(matchedEnumerable);

            // The refresh has to happen before the rows are coloured, because SetShukeiRowColor
            // works on the grid's current row order.
            vmLCA.MeisaiLCAView.Refresh();
            // 集計リンクタグ変更、集計部品行へ着色
            SetShukeiRowColor();
            // 行が増えた時の罫線ずれるのを解消
            Spread.UpdateSpanRowLayouts();

            return true;
        }

        /// <summary>
        /// LCA部品選択項目をExcel出力
        /// </summary>
        private async Task<bool> outputLcaGakushuDataToExcel()
        {
            // パス作成 科目部品学習マスタ一覧
            string xlsFile = string.Format(SystemDefine.SYS_LCA_GAKUSHU_FILENAME,
            vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);
            IEnumerable<UdtOneClickLCASetting> udtLcaGakushu = await lcaManager.GetSearchChachedLcaGakushuAsync(
                vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);
            if (udtLcaGakushu == null || !udtLcaGakushu.Any())
            {
                // Choosing OK on the no-data message returns false and choosing Cancel returns
                // true; in both cases nothing is exported.
                if (ShowMessage(SystemDefine.MSG_KSESSION_NONE_TARGET_DATA, SystemDefine.SYS_CONFIRM_ERROR, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    return false;
                }
                return true;
            }
            // パス作成
            StatusMessage = SystemDefine.MSG_KSESSION_OUTPUT_EXC;
            SetStatus(statusPath, statusOutPutExc, StatusMessage);

            // Excel出力選択フォルダ指定用
            xlsFile = await setExcelFilePath(xlsFile);
            // When no path is chosen the method returns true without writing a file.
            if (string.IsNullOrEmpty(xlsFile)) return true;

            // 科目部品学習マスタ一覧 
            lcaManager.CreateXlsxGakushuFromTemplate(udtLcaGakushu, xlsFile);

            return true;
        }

        #region 科目部品（LCA）学習マスター
        #endregion

        /// <summary>
        /// ヘッダーダブルクリック
        /// 部品マスターから
        /// あいまい検索ですので、選択した科目の大類見つかったら（下位も含む）、その後見つかったツリーのノードで、一致値のノード探して、親ごと展開します
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool rowHeaderDoubleClickAction(Cell cell)
        {
            if (CurrentNode.Children == null) return false;

            VmKamokubetsuShukeiView vmView = (Spread.Rows[cell.Position.Row].Tag as VmKamokubetsuShukeiView);
            if (vmView == null) return false;

            // This assumes TreeData has at least one root; First throws if the tree is empty.
            VmTree<UdtKamokubetsuMeisaiTreeRet> parentTree = TreeData.First();
            // Only the root's direct children are searched for the matching category code and item
            // code; deeper nodes are not searched.
            VmTree<UdtKamokubetsuMeisaiTreeRet> currentTree =
                parentTree.Children.Where(A => A.Tree.SHUMOKU_CD == vmView.ShumokuCode && A.Tree.KAMOKU_CD == vmView.KamokuCode)
                .DefaultIfEmpty(null).First();

            if (currentTree == null) return false;

            currentTree.IsSelected = true;
            Tree.TreeNodeIntoView(currentTree);
            return true;
        }

        #region コピー・貼付・削除処理
        /// <summary>
        /// 選択行をコピー
        /// </summary>
        private void copySelectedItems()
        {
            // Only the selected rows are copied, in the order the grid reports its selection.
            vmLCA.CopySelectedItems(Spread.SelectedItems.Cast<UdtOneClickLCASetting>().ToArray());
        }

        /// <summary>
        /// コピー行を貼り付け
        /// </summary>
        private void pasteItems()
        {
            vmLCA.PasteItems(Spread.ActiveRowIndex);
            // After a paste or a delete, the detail window's ATSU columns are recalculated so that
            // they stay consistent with the grid.
            if (detailWin != null) detailWin.SetAllAtsuColumns();
        }

        /// <summary>
        /// 選択行を削除
        /// </summary>
        private void clearSelectedItems()
        {
            foreach (UdtOneClickLCASetting lca in Spread.SelectedItems.Cast<UdtOneClickLCASetting>())
            {
                vmLCA.DeleteLcaDetails(lca, true);
            }
            if (detailWin != null)
            {
                // If the detail grid has nothing selected after the delete, cell range 0,0 to 1,1
                // is selected.
                if (detailWin.lcaSpread.SelectedItem == null) detailWin.lcaSpread.Select(new CellRange(0, 0, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Addition);
                detailWin.SetAllAtsuColumns();
            }
        }
        #endregion

        #region 部品連絡票
        /// <summary>
        /// 部品連絡票
        /// </summary>
        public O010_020_OneClickLCASettingDetail detailWin { get; set; }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 保存ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void save_Click(object sender, RoutedEventArgs e)
        {
            await this.ActionAsync(() =>
            {
                //保存前の不具合チェック
                if (vmLCA.IsCheckErr())
                {
                    ShowMessage(SystemDefine.MSG_KSESSION_CHECK, SystemDefine.SYS_CONFIRM_ERROR, MessageBoxButton.OKCancel);
                }

                //画面上のデータのUpdateSQL生成
                StringBuilder sqlmsg = new StringBuilder();

                var current = viewModel.MeisaiLCACollection.CurrentItem as UdtOneClickLCASetting;
                // With no current item, nothing is written and the save reports success.
                if (current == null) return true;


                vmLCA.SetEditItem(current, false);

                //UPDATE_CDの入力
                foreach (UdtOneClickLCASetting lca in viewModel.MeisaiLCACollection)
                {
                    // A row is marked for update only when the view model has a matching row for
                    // it. Rows being updated are switched to the manual-link LCA update code.
                    lca.UPDATE_CD = viewModel.GetLcaRow(lca) != null ?
                        VmOneClickLCASetting.UPDATE_CD_YES : VmOneClickLCASetting.UPDATE_CD_NO;

                    // 更新コード1(移動リンク：空白)->2(手動リンク)
                    if (lca.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_YES)
                        lca.UPDATE_CD_LCA = VmOneClickLCASetting.UPDATE_CD_LCA_MANUALLY;
                }

                //集計コードの更新フラグ
                int idCount = vmLCA.MeisaiLCACollection.Cast<UdtOneClickLCASetting>().Where(A => A.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_NO).Count();
                // The current row is set back to "no update" when it is marked for update and no
                // other row is marked "no update".
                if (current.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_YES)
                {
                    if (idCount == 0)
                        current.UPDATE_CD = VmOneClickLCASetting.UPDATE_CD_NO;
                }

                //SQLフォーマットの取得
                //基本行の行頭のアップデートSQLがstringBuilderに代入する
                UdtOneClickLCASetting userCLCASetting = viewModel.GetUpdateSetting();
                // The header update SQL is written into the builder first; the DELETE and IF
                // statements are appended to it afterwards.
                wLcaManager.CreateLCAUpdateSql(userCLCASetting, sqlmsg);

                VmOneClickLCASetting testVmOneClickLCASetting = new VmOneClickLCASetting();
                testVmOneClickLCASetting.MeisaiLCACollection = new ObservableCollection<UdtOneClickLCASetting>
                    (viewModel.MeisaiLCACollection.Cast<UdtOneClickLCASetting>().AsParallel().Where(A => A.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_YES));

                //スライド入力がある場合は、科目の貼り替えフラグをオンにする
                if (viewModel.MeisaiLCACollection.Cast<UdtOneClickLCASetting>().AsParallel().Where(A => A.SLIDE_FLG == 1).Count() > 0)
                {
                    KamokuHaitaTempHelper kamokuHaitaTempHelper = new KamokuHaitaTempHelper(this);
                    kamokuHaitaTempHelper.UpdateBigginingKamokuSerial(commonData.tbl_collectionHeader);
                }

                //DELETE文とIF文生成
                testVmOneClickLCASetting.getSQLString(vmLCA.MeisaiLCACollection.Cast<UdtOneClickLCASetting>().AsParallel().Where(A => A.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_YES)
                                                      , vmLCA.MeisaiLCACollection, sqlmsg);

                //行頭のストアドを実行
                if (!udtLCACollection.DeleteAndInsertForOneClickLCA(sqlmsg.ToString()))
                {
                    ShowMessage(SystemDefine.MSG_KSESSION_ERROR_SAME_TRAN_ADD, SystemDefine.SYS_CONFIRM_ERROR);

                    return false;
                }

                return true;
            });
        }
        #endregion

        #region KXamRibbonWindow継承イベント
        /// <summary>
        /// KXamRibbonWindowクローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            await this.ActionAsync(() =>
            {
                // The close is cancelled here before preClosing runs. Because preClosing is not
                // awaited, the window has already gone ahead with the cancelled close by the time
                // preClosing clears the flag.
                e.Cancel = true;
                vmOneClickLCASetting.KoujiSbtRef = true;
                preClosing(sender, e);
                return true;
            });
        }

        /// <summary>
        /// キーダウンイベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            await ActionAsync(() =>
            {
                sendKeyDown(e);
                return true;
            });
        }
        #endregion
        #region 手動Excel出力処理

        /// <summary>
        /// 科目部品 選択項目Excel出力
        /// 科目と一致値抽出条件から、保存された出力データのExcel出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void outputGakushuMst_Click(object sender, RoutedEventArgs e)
        {
            // パス作成 科目部品学習マスタ一覧
            string xlsFile = string.Format(SystemDefine.SYS_LCA_GAKUSHU_FILENAME,
                vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);
            IEnumerable<UdtOneClickLCASetting> udtLcaGakushu = await lcaManager.GetSearchChachedLcaGakushuAsync(
                vmOneClickLCASetting.ShumokuCode, vmOneClickLCASetting.KamokuCode);

            if (udtLcaGakushu == null || !udtLcaGakushu.Any())
            {
                DisplayMessage(SystemDefine.MSG_KSESSION_NONE_TARGET_DATA, SystemDefine.SYS_CONFIRM_ERROR);
                return;
            }

            // メッセージ、ステータスバーにパスを表示
            SetStatus(statusPath, statusOutPutExc, SystemDefine.MSG_KSESSION_OUTPUT_EXC);

            // Excel出力選択フォルダ指定用
            xlsFile = await setExcelFilePath(xlsFile);
            if (string.IsNullOrEmpty(xlsFile)) return;

            // 科目部品学習マスタ一覧 
            await ActionAsync(() =>
            {
                lcaManager.CreateXlsxGakushuFromTemplate(udtLcaGakushu, xlsFile);
                return true;
            });
        }
        #endregion
        #region 初期画面処理

        /// <summary>
        /// 学習マスタを走査、今回取得で登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void inputGakushuMst_Click(object sender, RoutedEventArgs e)
        {
            await ActionAsync(async () =>
            {
                // The previous learning-master state is reset before the new match, so the match
                // uses data fetched this time round.
                lcaManager.ResetLastMstLcaGakushuAsync();
                await getMatchedLcaDataByLearningMaster();
                return true;
            });
        }
        #endregion

        #region 工事停止の確認
        /// <summary>
        /// 閉じたあとに無条件に、工事停止解除を呼び出す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KXamRibbonWindow_Closed(object sender, EventArgs e)
        {
            _panel.IsOpendOneClickLCA = false;
            // The lock release is started without being awaited, so the window finishes closing
            // without waiting for it and any failure is not observed here.
            _ = KamokuHaitaUnLockAsync();
        }
        #endregion

        #region 画面レイアウト
        internal VmOneClickLCASetting vmLCA;
        internal KStatusBar statusBar;
        internal System.Windows.Controls.Primitives.StatusBarItem statusPath;
        internal RibbonTabItem editTab;
        internal RibbonGroup grpClose;
        internal ButtonTool close;
        internal ButtonTool save;
        internal RibbonGroup output;
        internal ButtonTool outputExcel;
        internal ButtonTool setTemplateExcel;
        internal RibbonGroup edit;
        internal ButtonTool copy;
        internal ButtonTool paste;
        internal ButtonTool buzaiClear;
        internal ButtonTool matchGakushuMaster;
        internal ButtonTool buzaiDetail;
        internal ButtonTool outputGakushuMst;
        internal ButtonTool inputGakushuMst;
        internal System.Windows.Controls.ColumnDefinition wsimuTree;
        internal KExpander simulationTreeHyoji;
        internal KLabel uchiwakeLabel;
        internal KTreeView kamokubetsuTree;
        internal KGridSplitter splitter;
        internal KSpreadGrid Spread;
        internal GrapeCity.Windows.SpreadGrid.Column lcaCheck;
        internal GrapeCity.Windows.SpreadGrid.Column lcaBui;
        internal GrapeCity.Windows.SpreadGrid.Column lcaBuzai;
        internal GrapeCity.Windows.SpreadGrid.Column lca単位;
        internal GrapeCity.Windows.SpreadGrid.Column lcaAtsuChange;
        internal GrapeCity.Windows.SpreadGrid.Column lcaTaniKansanKeisu;
        internal GrapeCity.Windows.SpreadGrid.Column bui;
        internal GrapeCity.Windows.SpreadGrid.Column meisho;
        internal GrapeCity.Windows.SpreadGrid.Column kikaku;
        internal GrapeCity.Windows.SpreadGrid.Column suryo;
        internal GrapeCity.Windows.SpreadGrid.Column tani;

        /// <summary>
        /// 画面レイアウト作成
        /// </summary>
        public void InitializeComponent()
        {
            // ウィンドウイベント
            Closing += KXamRibbonWindow_Closing;
            PreviewKeyDown += KXamRibbonWindow_PreviewKeyDown;
            Closed += KXamRibbonWindow_Closed;

            vmLCA = new VmOneClickLCASetting();
            DataContext = vmLCA;

            // ステータスバー
            statusBar = new KStatusBar();
            statusPath = new System.Windows.Controls.Primitives.StatusBarItem();
            statusBar.Items.Add(statusPath);

            // リボン
            close = new ButtonTool();
            close.Click += close_Click;
            save = new ButtonTool();
            save.Click += save_Click;
            grpClose = new RibbonGroup();
            grpClose.Items.Add(close);
            grpClose.Items.Add(save);

            outputExcel = new ButtonTool();
            setTemplateExcel = new ButtonTool();
            output = new RibbonGroup();
            output.Items.Add(outputExcel);
            output.Items.Add(setTemplateExcel);

            copy = new ButtonTool();
            paste = new ButtonTool();
            buzaiClear = new ButtonTool();
            matchGakushuMaster = new ButtonTool();
            buzaiDetail = new ButtonTool();
            outputGakushuMst = new ButtonTool();
            outputGakushuMst.Click += outputGakushuMst_Click;
            inputGakushuMst = new ButtonTool();
            inputGakushuMst.Click += inputGakushuMst_Click;
            edit = new RibbonGroup();
            edit.Items.Add(copy);
            edit.Items.Add(paste);
            edit.Items.Add(buzaiClear);
            edit.Items.Add(matchGakushuMaster);
            edit.Items.Add(buzaiDetail);
            edit.Items.Add(outputGakushuMst);
            edit.Items.Add(inputGakushuMst);

            editTab = new RibbonTabItem();
            editTab.RibbonGroups.Add(grpClose);
            editTab.RibbonGroups.Add(output);
            editTab.RibbonGroups.Add(edit);

            XamRibbon ribbon = new XamRibbon();
            ribbon.Tabs.Add(editTab);

            // 科目ツリー
            Grid mainGrid = new Grid();
            wsimuTree = new System.Windows.Controls.ColumnDefinition();
            mainGrid.ColumnDefinitions.Add(wsimuTree);
            mainGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = GridLength.Auto });
            mainGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition());

            uchiwakeLabel = new KLabel();
            kamokubetsuTree = new KTreeView();
            DockPanel treePanel = new DockPanel();
            DockPanel.SetDock(uchiwakeLabel, Dock.Top);
            treePanel.Children.Add(uchiwakeLabel);
            treePanel.Children.Add(kamokubetsuTree);

            simulationTreeHyoji = new KExpander();
            simulationTreeHyoji.Content = treePanel;
            Grid.SetColumn(simulationTreeHyoji, 0);
            mainGrid.Children.Add(simulationTreeHyoji);

            splitter = new KGridSplitter();
            Grid.SetColumn(splitter, 1);
            mainGrid.Children.Add(splitter);

            // 明細スプレッド
            Spread = new KSpreadGrid();
            Spread.PreviewMouseDoubleClick += Spread_PreviewMouseDoubleClick;
            Spread.SelectionChanged += Spread_SelectionChanged;

            lcaCheck = new GrapeCity.Windows.SpreadGrid.Column();
            lcaBui = new GrapeCity.Windows.SpreadGrid.Column();
            lcaBuzai = new GrapeCity.Windows.SpreadGrid.Column();
            lca単位 = new GrapeCity.Windows.SpreadGrid.Column();
            lcaAtsuChange = new GrapeCity.Windows.SpreadGrid.Column();
            lcaTaniKansanKeisu = new GrapeCity.Windows.SpreadGrid.Column();
            bui = new GrapeCity.Windows.SpreadGrid.Column();
            meisho = new GrapeCity.Windows.SpreadGrid.Column();
            kikaku = new GrapeCity.Windows.SpreadGrid.Column();
            suryo = new GrapeCity.Windows.SpreadGrid.Column();
            tani = new GrapeCity.Windows.SpreadGrid.Column();
            Spread.Columns.Add(lcaCheck);
            Spread.Columns.Add(lcaBui);
            Spread.Columns.Add(lcaBuzai);
            Spread.Columns.Add(lca単位);
            Spread.Columns.Add(lcaAtsuChange);
            Spread.Columns.Add(lcaTaniKansanKeisu);
            Spread.Columns.Add(bui);
            Spread.Columns.Add(meisho);
            Spread.Columns.Add(kikaku);
            Spread.Columns.Add(suryo);
            Spread.Columns.Add(tani);
            Grid.SetColumn(Spread, 2);
            mainGrid.Children.Add(Spread);

            RibbonWindowContentHost host = new RibbonWindowContentHost();
            host.Ribbon = ribbon;
            host.StatusBar = statusBar;
            host.Content = mainGrid;
            Content = host;
        }
        #endregion
    }
}
