/*
 * Gathers the panel operations that the estimate screen, its model and its commands call:
 * spreadsheet selection, clearing and filter marks, tab header text and header focus, moving
 * through the detail tree, server reads, dialogs, recalculation and saving. Selection state is
 * shared through savedSelectRanges, which saveSelectRange fills before a tree switch and
 * setSelectRange consumes once afterwards. MitsumoriCalc.UpdateFlg is the shared unsaved-changes
 * flag: ReCalcMitsumori sets it, and CheckTabChange and SaveForRenewAsync read it to decide
 * whether anything needs saving. Server reads send a request through EsHttpClient, parse the
 * returned status text into the matching enum, and read the response object only on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 見積入力画面・モデル・コマンドから呼ばれる操作
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>ツリー切替前に記憶した選択範囲</summary>
        private List<CellRange> savedSelectRanges;

        #region スプレッド
        /// <summary>
        /// 明細の表示行（開始行から行数分）にスタイルを設定する
        /// </summary>
        /// <param name="rowIndex">開始行</param>
        /// <param name="rowCount">行数</param>
        public void SetSpreadStyleMeisai(int? rowIndex, int rowCount)
        {
            // A null start row means there is nothing to style, so no rows are touched.
            if (rowIndex == null)
            {
                return;
            }
            // Skip/Take clamp at the end of the row list, so a count that runs past the last row
            // styles only the rows that exist; for example, start 8, count 5 on 10 rows styles
            // rows 8 and 9.
            this.setSpreadStyleMeisai(this.spread.Rows.Skip(rowIndex.Value).Take(rowCount).ToList(), null);
        }

        /// <summary>
        /// 現在の選択範囲を記憶する
        /// </summary>
        private void saveSelectRange()
        {
            // The selection is copied into a list, so later changes to the grid's selection do not
            // alter what is restored.
            this.savedSelectRanges = this.spread.SelectedRanges.ToList();
        }

        /// <summary>
        /// 記憶した選択範囲を戻す
        /// </summary>
        /// <returns>戻した時 true</returns>
        private bool setSelectRange()
        {
            var ranges = this.savedSelectRanges;
            // The field is cleared before restoring, so a saved selection is applied at most once
            // and a second call returns false.
            this.savedSelectRanges = null;
            if (ranges == null || ranges.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < ranges.Count; i++)
            {
                // The first range replaces the current selection and every later range is added to
                // it; with three saved ranges the result is New, Add, Add, so exactly the saved
                // ranges end up selected.
                this.spread.Select(ranges[i], i == 0 ? SelectionType.New : SelectionType.Add);
            }
            return true;
        }

        /// <summary>
        /// スプレッドの先頭セルを選択する
        /// </summary>
        private void spreadSelectRange(KSpreadGrid sp)
        {
            // An empty grid has no cell (0, 0), so the call is skipped when there are no rows or
            // no columns.
            if (sp.Rows.Count == 0 || sp.Columns.Count == 0)
            {
                return;
            }
            sp.SetActiveCell(0, 0, true);
        }

        /// <summary>
        /// 内訳No・明細Noの行を選択する
        /// </summary>
        /// <param name="no">内訳No・明細No（仮No）</param>
        /// <returns>行があった時 true</returns>
        private bool selectRow(long? no)
        {
            // GetRowIdx maps the saved or provisional number to a grid row; null means the number
            // is not shown, and the selection stays as it is.
            int? rowIdx = this.DataControl.GetRowIdx(no);
            if (rowIdx == null)
            {
                return false;
            }
            // The current column is kept; when no column is active (index below 0), column 0 is
            // used instead.
            this.spread.SetActiveCell(rowIdx.Value, Math.Max(this.spread.ActiveColumnIndex, 0), true);
            return true;
        }

        /// <summary>
        /// スプレッドの列のフィルタリスト生成が完了時の処理（null の項目を「空白」にして数値順に並べる）
        /// </summary>
        private async void ItemsPresenter_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var panel = sender as GrapeCity.Windows.SpreadGrid.Presenters.AutoFilterPanel;
            if (panel == null)
            {
                return;
            }
            // The result is copied into a list before Items is cleared, so the sequence is fully
            // read before the source collection changes.
            var sorted = (await this.retFilterList(panel.Items)).ToList();
            panel.Items.Clear();
            foreach (var item in sorted)
            {
                panel.Items.Add(item);
            }
        }

        /// <summary>
        /// スプレッドのフィルター再抽出後、フィルター中の列の印を付け直す
        /// </summary>
        private void spread_FilteringRefreshDataList(object sender, EventArgs e)
        {
            // Re-extraction can change which columns are filtered, so the header marks are rebuilt
            // each time.
            this.setFilterImage();
        }

        /// <summary>
        /// フィルター中の列の見出しにフィルターの印を付け直す
        /// </summary>
        private void setFilterImage()
        {
            // Every mark is removed first, so a column that is no longer in filterColumns loses
            // its mark and only the filtered columns get one back.
            this.removeAllFilterImage();
            foreach (var colname in this.filterColumns)
            {
                this.setColFilterImage(colname);
            }
        }

        /// <summary>
        /// 選択範囲の行の内訳ビュー
        /// </summary>
        private IEnumerable<VmUchiwakeView> GetUchiwakeViewsOfRange(CellRange range)
        {
            // Passing false for the last argument leaves the new-entry row out of the result.
            return this.DataControl.GetUchiwakeViewList(range.Row, range.RowCount, false);
        }

        /// <summary>
        /// 選択範囲の行の明細ビュー
        /// </summary>
        private IEnumerable<VmMeisaiView> GetMeisaiViewsOfRange(CellRange range)
        {
            return this.DataControl.GetMeisaiViewList(range.Row, range.RowCount, false);
        }

        /// <summary>
        /// スプレッドの行範囲の内訳ビュー
        /// </summary>
        private IEnumerable<VmUchiwakeView> GetUchiwakeViewModelInRange(KSpreadGrid kSpread, int rowIdx, int rowCount, bool withNewRow)
        {
            // Only the row index, row count and new-row flag reach DataControl; the grid argument
            // is not used to pick rows.
            return this.DataControl.GetUchiwakeViewList(rowIdx, rowCount, withNewRow);
        }

        /// <summary>
        /// スプレッドの行範囲の明細ビュー
        /// </summary>
        private IEnumerable<VmMeisaiView> GetMeisaiViewModelInRange(KSpreadGrid kSpread, int rowIdx, int rowCount, bool withNewRow)
        {
            return this.DataControl.GetMeisaiViewList(rowIdx, rowCount, withNewRow);
        }

        /// <summary>
        /// 選択範囲のセル（ロックされていないもの）の値を消す
        /// </summary>
        /// <param name="isHistory">元に戻す履歴に積むか</param>
        /// <param name="isReselect">消した後に選択し直すか（選択はそのまま残る）</param>
        /// <param name="isCut">切り取りの後始末か</param>
        public Task ClearCell(bool isHistory, bool isReselect, bool isCut = false)
        {
            GC_CLIENT_CUSTOM.KSpreadGrid kSpread = this.Spread;
            if (isHistory)
            {
                // The undo snapshot is taken before any cell is cleared, so undoing brings back
                // the values as they were before the clear.
                this.PushUndo();
            }
            // The selected ranges are copied first so that clearing values while looping cannot
            // change the collection being walked.
            foreach (var range in kSpread.SelectedRanges.ToList())
            {
                // A negative start row or column is treated as 0.
                int firstRow = Math.Max(range.Row, 0);
                // A negative count extends the range to the last row or column; for example, Row
                // -1 with RowCount -1 on a 20-row grid clears rows 0 through 19.
                int lastRow = range.RowCount < 0 ? kSpread.Rows.Count - 1 : range.Row + range.RowCount - 1;
                int firstCol = Math.Max(range.Column, 0);
                int lastCol = range.ColumnCount < 0 ? kSpread.Columns.Count - 1 : range.Column + range.ColumnCount - 1;
                for (int row = firstRow; row <= lastRow; row++)
                {
                    for (int col = firstCol; col <= lastCol; col++)
                    {
                        var cell = kSpread.Cells[row, col];
                        // Locked cells keep their values, so a range that covers calculated or
                        // read-only columns clears only the editable cells in it.
                        if (!cell.Locked)
                        {
                            cell.Value = null;
                        }
                    }
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// 記憶したアクティブセルの位置を戻す（getActiveCellPosition の対）
        /// </summary>
        private void setActiveCellPosition(KSpreadGrid kSpread, DObjPosition position)
        {
            // The saved position is clamped to the current grid size, so a row that no longer
            // exists becomes the last row; an empty grid gives -1 and nothing is selected.
            int rowIdx = Math.Min(position.RowNo.Value, kSpread.Rows.Count - 1);
            int columnIdx = Math.Min(position.ColumnNo.Value, kSpread.Columns.Count - 1);
            if (rowIdx < 0 || columnIdx < 0)
            {
                return;
            }
            kSpread.SetActiveCell(rowIdx, columnIdx, true);
        }

        /// <summary>列を名前で比べる（選択列の和集合用）</summary>
        private class SpreadColumnComparer : IEqualityComparer<Column>
        {
            public bool Equals(Column x, Column y)
            {
                // Two columns count as equal when their names match, whatever their instances or
                // positions.
                return x.Name == y.Name;
            }

            public int GetHashCode(Column obj)
            {
                // A null name hashes to 0, which agrees with Equals treating two unnamed columns
                // as equal.
                return obj.Name == null ? 0 : obj.Name.GetHashCode();
            }
        }
        #endregion

        #region パネル一覧
        /// <summary>
        /// 見積入力画面で表示しているパネルか
        /// </summary>
        private bool IsDisplayPanel(DObjMitsumoriPanel panel)
        {
            // A panel counts as displayed only when its view is valid and it has not been closed.
            return panel.IsValidView && !panel.IsClosed;
        }

        /// <summary>
        /// 排他の対象になるパネル（表示中で参照用でないもの）か
        /// </summary>
        private bool IsHaitaTargetPanel(DObjMitsumoriPanel panel)
        {
            // The check is != true, so a panel whose IsReadOnly is null is still an exclusion
            // target; only an explicit true leaves it out.
            return this.IsDisplayPanel(panel) && panel.IsReadOnly != true;
        }
        #endregion

        #region ヘッダー
        /// <summary>
        /// パネルを載せているタブの見出しを物件名にする（参照パネルは「参照」を付ける）
        /// </summary>
        public void SetContentPaneHeader()
        {
            // The header can only be set when the panel sits directly in a ContentPane and
            // property information is loaded; in any other case the header is left as it is.
            var pane = this.Parent as ContentPane;
            if (pane == null || this.BukenInfo == null)
            {
                return;
            }
            // The prefix is added only for a read-only panel, then both name parts are joined with
            // no separator; for example, names "A" and "B" on a read-only panel give the
            // TXT_SANSHO text followed by "AB", which then passes through EscapeAccessKey.
            pane.Header = EsClientUtility.EscapeAccessKey((this.IsReadOnly ? Display.TXT_SANSHO : string.Empty) + this.BukenInfo.BUKEN_NM_1 + this.BukenInfo.BUKEN_NM_2);
        }

        /// <summary>
        /// ヘッダーで入力中のコントロールを記憶し、フォーカスを外して入力を確定する
        /// </summary>
        public void FixHeaderControl()
        {
            var focused = Keyboard.FocusedElement as Control;
            // Only a control inside normalHeader is remembered, so focus in the grid or elsewhere
            // leaves headerControl unchanged.
            if (focused == null || !this.normalHeader.IsAncestorOf(focused))
            {
                return;
            }
            this.headerControl = focused;
            // Moving focus to the hidden text box makes the header control lose focus, which is
            // where WPF commits an edit bound on LostFocus.
            this.txtDummy.Focus();
        }

        /// <summary>
        /// 記憶したヘッダーのコントロールにフォーカスを戻す
        /// </summary>
        private void SetHeaderControlFocusIn()
        {
            // headerControl must have been set by FixHeaderControl first; it is cleared
            // afterwards, so each remembered control gets its focus back only once.
            this.headerControl.Focus();
            this.headerControl = null;
        }
        #endregion

        #region 明細の階層・ツリー
        /// <summary>
        /// 親明細の下位明細を表示する
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <returns>true:表示できた</returns>
        public async Task<bool> ShowMeisaiChildAsync(UdtIOMeisaiInf oyaMeisai)
        {
            this.OyaMeisaiNo = oyaMeisai.MEISAI_NO;
            // A saved detail is identified by MEISAI_NO alone; only an unsaved one, whose
            // MEISAI_NO is null, is identified by KARI_MEISAI_NO, so exactly one of the two keys
            // is set.
            this.OyaKariMeisaiNo = oyaMeisai.MEISAI_NO == null ? oyaMeisai.KARI_MEISAI_NO : null;
            return await this.RenewCurrentNodeAsync();
        }

        /// <summary>
        /// 親明細（OyaMeisaiNo）の下に子明細を1行追加する
        /// </summary>
        /// <returns>true:追加できた</returns>
        public async Task<bool> AddMeisaiChildAsync()
        {
            // The child row is added only after the current node has been redisplayed
            // successfully; on failure nothing is added and false is returned.
            if (!await this.RenewCurrentNodeAsync())
            {
                return false;
            }
            this.AddMeisaiNewRow(0, 1, 0, 0);
            return true;
        }

        /// <summary>
        /// ツリー切替前に、変更があれば保存するか聞いて保存する
        /// </summary>
        /// <param name="oldValue">切替前のノード</param>
        /// <returns>true:続けてよい（変更なし・保存済み）、false:保存しない・保存失敗</returns>
        private async Task<bool> SaveForRenewAsync(object oldValue)
        {
            // With no unsaved changes the switch goes ahead without asking the user.
            if (!this.MitsumoriCalc.UpdateFlg)
            {
                return true;
            }
            var result = System.Windows.MessageBox.Show(this.Win, Message.QE010_002, Display.DLG_SAVE_CHECK, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.Yes);
            if (result != System.Windows.MessageBoxResult.Yes)
            {
                // Answering No stops the switch altogether; it does not switch away and discard
                // the changes.
                return false;
            }
            // The save does not confirm the estimate, and its result decides whether the switch
            // continues.
            return await this.UpdateMitsumoriAsync(false);
        }

        /// <summary>
        /// 切替前の内訳に戻して見積を再表示する
        /// </summary>
        /// <param name="uchiwakeNo">戻す内訳No（null は見積全体）</param>
        private async Task<bool> RefreshMitsumoriForRecover(long? uchiwakeNo)
        {
            // CurrentNode is replaced before RefreshMitsumori runs, so the refresh starts from the
            // node that is being returned to.
            this.CurrentNode = this.DataControl.GetBeshiOyaTreeNode(uchiwakeNo);
            return await this.RefreshMitsumori();
        }

        /// <summary>
        /// ツリーのみ再取得する
        /// </summary>
        /// <returns>true:成功</returns>
        private async Task<bool> refreshTreeForSeparate()
        {
            return await this.getMitsumoriTree();
        }
        #endregion

        #region サーバー
        /// <summary>
        /// 内訳データを取得する
        /// </summary>
        /// <param name="selUchiwake">内訳の取得条件</param>
        /// <returns>内訳データ（失敗時 null）</returns>
        private async Task<WsUchiwakeData> getUchiwakeDataAsync(WsUchiwakeSelect selUchiwake)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.E010_MITSUMORI_GET_UCHIWAKE_DATA, selUchiwake);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws when the status text is not a member name, so only a recognised
            // status other than SUCCESS yields null here.
            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA), status) != ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.SUCCESS)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<WsUchiwakeData>(response);
        }

        /// <summary>
        /// 階層明細のデータを一括で取得する
        /// </summary>
        /// <param name="info">明細の取得条件</param>
        /// <returns>明細データ（失敗時 null）</returns>
        private async Task<WsMeisaiData> getMeisaiKaiDataAsync(WsMeisaiSelect info)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.E010_MITSUMORI_GET_MEISAI_KAI_DATA, info);
            var status = ServiceUtility.GetStatus(response);
            // As with the breakdown read, any parsed status other than SUCCESS returns null and
            // the response body is not read.
            if ((ServiceStatusConstant.E010_GET_MEISAI_KAI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_KAI_DATA), status) != ServiceStatusConstant.E010_GET_MEISAI_KAI_DATA.SUCCESS)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<WsMeisaiData>(response);
        }
        /// <summary>
        /// 物件初期データを取り直し、協力業者一覧を入れ替える
        /// </summary>
        public async Task RefreshKyouryokuGyoushaList()
        {
            // The whole initial data set is fetched again, but only the cooperating contractor
            // list is taken from it; on failure the current list is kept.
            var data = await this.getBukenInitializeData();
            if (data == null)
            {
                return;
            }
            this.BukenInitData.KyouryokuGyoushaList = data.KyouryokuGyoushaList;
        }

        /// <summary>
        /// 物件初期データを取り直し、単位一覧を入れ替える
        /// </summary>
        public async Task RefreshTaniList()
        {
            var data = await this.getBukenInitializeData();
            if (data == null)
            {
                return;
            }
            // Only the unit list is replaced; everything else in BukenInitData keeps its earlier
            // values.
            this.BukenInitData.TaniList = data.TaniList;
        }

        /// <summary>
        /// 物件初期データを取り直し、端数の設定を入れ替える
        /// </summary>
        public async Task RefreshHasuInfo()
        {
            var data = await this.getBukenInitializeData();
            if (data == null)
            {
                return;
            }
            // The three rounding lists are taken from the same response, so they always come from
            // a single read and are never mixed with older values.
            this.BukenInitData.HasuKbnList = data.HasuKbnList;
            this.BukenInitData.HasuKbnDetailList = data.HasuKbnDetailList;
            this.BukenInitData.KaisoHasuList = data.KaisoHasuList;
        }

        /// <summary>
        /// 物件初期データを取り直し、物件設定を入れ替える
        /// </summary>
        public async Task RefreshBukenSeteiAsync()
        {
            var data = await this.getBukenInitializeData();
            if (data == null)
            {
                return;
            }
            // When the read fails, the previous property settings stay in place.
            this.BukenInitData.BukenSetei = data.BukenSetei;
        }
        /// <summary>
        /// 内訳の最大階層数を取得する。WebServiceのReadMaxUchiwakeKaisoをコールします。
        /// </summary>
        /// <returns>階層数（キーがない時 0、失敗時 null）</returns>
        private async Task<int?> ReadMaxUchiwakeKaisoAsync(IEnumerable<UdtKeyBukenUchiwakePrm> prmList)
        {
            // An empty key list returns 0 without any request, so callers can tell "no keys" (0)
            // apart from a failed read (null).
            if (prmList.Count() == 0)
            {
                return 0;
            }
            var response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.E010_READ_MAX_UCHIWAKE_KAISO, prmList);
            var status = ServiceUtility.GetStatus(response);
            // Success is the enum's default (zero) member; any other parsed status shows an error
            // dialog and returns null.
            if ((ServiceStatusConstant.E010_READ_MAX_UCHIWAKE_KAISO)Enum.Parse(typeof(ServiceStatusConstant.E010_READ_MAX_UCHIWAKE_KAISO), status) != default(ServiceStatusConstant.E010_READ_MAX_UCHIWAKE_KAISO))
            {
                System.Windows.MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return null;
            }
            return ServiceUtility.GetResponseObject<UdtKaisoSuRet>(response).KAISO_SU;
        }
        #endregion

        #region 画面
        /// <summary>
        /// 番号マスタ画面を開く
        /// </summary>
        public Task showBangoMaster()
        {
            // The dialog is modal, so the returned task is already complete when the user has
            // closed it.
            var editWin = new B010_019_BangoMasterMaintenance(this.ProjectBukenInf.BUKEN_NO);
            editWin.Owner = this.Win;
            editWin.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            editWin.ShowDialog();
            return Task.CompletedTask;
        }

        /// <summary>
        /// 表紙鏡画面を開く
        /// </summary>
        /// <returns>1:確定して閉じた、0:それ以外</returns>
        public Task<int> showHyoshiKagami()
        {
            var editWin = new C031_010_HyoShiKagami(this.ProjectBukenInf);
            editWin.Owner = this.Win;
            editWin.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            // ShowDialog returns a nullable bool; only true maps to 1, while false or null map to
            // 0.
            return Task.FromResult(editWin.ShowDialog() == true ? 1 : 0);
        }

        /// <summary>
        /// パネル自身（パネルの文脈）を返す
        /// </summary>
        public E010_MitsumoriPanel GetPanelContext()
        {
            return this;
        }
        #endregion

        #region 計算・保存
        /// <summary>
        /// 見積全体を再計算する（消費税・現場管理費・諸経費・縦計）
        /// </summary>
        /// <returns>true:成功</returns>
        public Task<bool> ReCalcMitsumori()
        {
            // The totals are recalculated in this fixed order, ending with the vertical totals of
            // the breakdowns and then of the details.
            this.MitsumoriCalc.ShohizeiKeisanAll();
            this.MitsumoriCalc.GenbaKanriKeisanAll();
            this.MitsumoriCalc.ShokeihiKeisanAll();
            this.MitsumoriCalc.TateKeisanAllUchiwake();
            this.MitsumoriCalc.TateKeisanAllMeisai();
            // UpdateFlg is set even when no value changed, so afterwards CheckTabChange reports
            // unsaved changes and SaveForRenewAsync asks before a tree switch.
            this.MitsumoriCalc.UpdateFlg = true;
            return Task.FromResult(true);
        }

        /// <summary>
        /// 変更保存ボタンと同じ保存を行う
        /// </summary>
        /// <returns>true:保存成功</returns>
        public async Task<bool> BLEstimateSaveClick()
        {
            // Passing false saves without confirming the estimate.
            return await this.UpdateMitsumoriAsync(false);
        }

        /// <summary>
        /// 未保存の変更があるか
        /// </summary>
        public Task<bool> CheckTabChange()
        {
            // The value reports whether MitsumoriCalc.UpdateFlg is set at the moment of the call.
            return Task.FromResult(this.MitsumoriCalc.UpdateFlg);
        }

        /// <summary>
        /// 保存前の入力チェック
        /// </summary>
        public Task<bool> CheckInput()
        {
            return Task.FromResult(this.checkBeforeSaveCommon());
        }

        /// <summary>
        /// 見積全体を保存する
        /// </summary>
        /// <param name="isConfirm">確定するか</param>
        public async Task<bool> SaveMitsumoriAll(bool isConfirm)
        {
            return await this.UpdateMitsumoriAsync(isConfirm);
        }

        /// <summary>
        /// パネルを閉じる時の保存前チェック
        /// </summary>
        /// <param name="isUpdate">保存するか</param>
        /// <returns>true:閉じてよい</returns>
        public bool UpdateCheckByPanelClose(bool isUpdate)
        {
            // When the panel closes without saving, no input check runs and closing is allowed.
            return !isUpdate || this.checkBeforeSaveCommon();
        }

        /// <summary>
        /// パネルを閉じる時に保存する
        /// </summary>
        public async Task UpdateMitsumoriByPanelCloseAsync()
        {
            await this.UpdateMitsumoriAsync(false);
        }

        /// <summary>
        /// 背景で行っている表示処理（再表示）を取り消す
        /// </summary>
        public void bgSettingViewCancel()
        {
            if (this.bgSettingViewCTS != null)
            {
                // The token source is cleared after Cancel, so a second call finds null and does
                // nothing.
                this.bgSettingViewCTS.Cancel();
                this.bgSettingViewCTS = null;
            }
        }

        /// <summary>
        /// 処理をパネルの画面スレッドで実行し、その結果を返す
        /// </summary>
        private async Task<T> InvokeAsync<T>(Func<Task<T>> func)
        {
            // Dispatcher.InvokeAsync starts the function on the panel's UI thread and yields its
            // Task; the first await waits for the dispatch and the second for that task's result.
            return await await this.Dispatcher.InvokeAsync(func);
        }

        /// <summary>
        /// 処理を背景で実行する
        /// </summary>
        public async Task executeTask(Action action)
        {
            // The action runs on the thread pool, so it must not touch WPF controls directly.
            await Task.Run(action);
        }

        /// <summary>
        /// 処理を順に背景で実行する
        /// </summary>
        public async Task executeTask(IEnumerable<Action> actions)
        {
            foreach (var action in actions)
            {
                // Each action starts only after the one before it has finished; an exception ends
                // the loop and the remaining actions do not run.
                await Task.Run(action);
            }
        }
        #endregion

        #region 保存・再表示
        /// <summary>
        /// 下見積の変更を保存する
        /// </summary>
        /// <returns>保存結果</returns>
        public async Task<bool> WriteShitaMitsumoriAsync()
        {
            // The write parameters are built from the panel's current state at the moment of the
            // call and then passed to the write.
            return await this.writeShitaMitsumoriAsync(this.createShitaMitsumoriWritePrm());
        }

        /// <summary>
        /// 見積の内訳ツリーを読み直す
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> RefreshMitsumoriTree()
        {
            return await this.RefreshTree();
        }
        #endregion

        #region 科目別
        /// <summary>
        /// 科目別スプレッドのセルが属する枠の番号（1から）を返す。列名の「_MEISAI_KG」に続く2桁が枠の番号で、枠の列でなければnull
        /// </summary>
        /// <param name="row">行番号</param>
        /// <param name="column">列番号</param>
        public int? FindFrameNoOnCell(int row, int column)
        {
            // A column index outside the grid returns null before any column is read.
            KSpreadGrid grid = this.KamokubetsuSpread;
            if (column < 0 || column >= grid.ColumnCount)
            {
                return null;
            }
            // A null column name is matched as an empty string, so it gives no match instead of an
            // exception.
            var match = System.Text.RegularExpressions.Regex.Match(grid.Columns[column].Name ?? string.Empty, @"_MEISAI_KG(\d{2})__");
            if (!match.Success)
            {
                return null;
            }
            // The two captured digits become the frame number; for example, a column named
            // "X_MEISAI_KG03__Y" gives 3.
            return int.Parse(match.Groups[1].Value);
        }
        #endregion

        #region 行ドラッグ
        /// <summary>
        /// 読込みが終わった後で行ドラッグを使えるようにする（使えない状態のときは使えないまま）
        /// </summary>
        private void rowDragModoOn()
        {
            // All the work is delegated to resetRowDrag, which decides the drag state after
            // loading.
            this.resetRowDrag();
        }
        #endregion

        #region 端数調整
        /// <summary>
        /// 端数調整ウィンドウで選んだ数量の丸めと単価の端数コードを、選択中の内訳・明細に設定する（通常モード）
        /// </summary>
        /// <param name="targetData">端数調整ウィンドウのViewModel</param>
        private void CloseHasuChosei(VmHasuChosei targetData)
        {
            if (targetData == null) return;
            string hasuCode = null;
            // hasuCode stays null when either choice is empty, and then the code is left as it is.
            TransKbnToHasuCode(targetData.TN_marumeKbn, targetData.TN_digit, ref hasuCode);
            // Quantity rounding changes only when both the rounding type and the digit count were
            // chosen; with only one of them chosen, the quantity settings stay as they are.
            bool isSuChange = targetData.SU_marumeKbn != null && targetData.SU_digit != null;
            // DataKbn decides whether breakdowns or details are updated; for any other value
            // nothing is changed.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (targetData.UchiwakeNoList == null) return;
                    // Only rows whose number is in the window's list are updated; a null list ends
                    // the method before any change is made.
                    foreach (var inf in this.UchiwakeData.UchiwakeList.Where(x => targetData.UchiwakeNoList.Contains(x.UCHIWAKE_NO)))
                    {
                        if (isSuChange)
                        {
                            inf.UCHIWAKE_SU_MARUME_KBN = targetData.SU_marumeKbn;
                            inf.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN = targetData.SU_digit;
                        }
                        if (hasuCode != null) inf.UCHIWAKE_TN_HASU_CHOSEI_CD = hasuCode;
                        // The update code changes only when a value was actually set; a row
                        // already marked "I" keeps that mark, and any other row gets "U". For
                        // example, a quantity type with no digit count and an empty unit-price
                        // choice changes nothing, so UPDATE_CD is left alone.
                        if ((isSuChange || hasuCode != null) && inf.UPDATE_CD != "I") inf.UPDATE_CD = "U";
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (targetData.MeisaiNoList == null) return;
                    // Details are matched by MEISAI_NO, so a detail whose MEISAI_NO is null can
                    // match only a null entry in MeisaiNoList.
                    foreach (var inf in this.MeisaiData.MeisaiList.Where(x => targetData.MeisaiNoList.Contains(x.MEISAI_NO)))
                    {
                        if (isSuChange)
                        {
                            inf.MEISAI_SU_MARUME_KBN = targetData.SU_marumeKbn;
                            inf.MEISAI_SU_MARUME_SHOSU_KETA_KBN = targetData.SU_digit;
                        }
                        if (hasuCode != null) inf.HASU_CHOSEI_CD = hasuCode;
                        // The same marking applies to details: "I" is kept, and any other detail
                        // that received a value becomes "U".
                        if ((isSuChange || hasuCode != null) && inf.UPDATE_CD != "I") inf.UPDATE_CD = "U";
                    }
                    break;
            }
        }
        #endregion

        #region マイナス変換
        /// <summary>
        /// 内訳のマイナス変換を行う（選択範囲の内訳数量）
        /// </summary>
        /// <returns>処理成否</returns>
        private async Task<bool> minusConvUchiwake()
        {
            // The conversion itself happens in minusUchiwakeSu, and its success flag is returned
            // unchanged.
            return await this.minusUchiwakeSu();
        }
        #endregion

        #region 改頁
        /// <summary>
        /// 見積書のExcelから改頁位置を取得し、改頁の点線を引き直す
        /// </summary>
        private async Task<bool> getDashedKaiPage()
        {
            // The Excel print setup has to succeed before page breaks can be read; when it fails,
            // the dashed lines are not redrawn and false is returned.
            if (!await initializeKaiPagePrint())
            {
                return false;
            }
            return await setKaiPageFromExcel();
        }
        #endregion
    }
}
