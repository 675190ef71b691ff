// Other version: members of K0E0_031 written against another product's framework (its Metro dialogs
// ShowPutoriMessage/MessageBoxShowErrorAsync, a web API at api/Master/..., WebAPIUserService, the
// ImportMasterPayloadService and record-number services, direct SQL through conn/getWhereClauseList, the
// CatchCore/EarthConst loaders on the panel). The program's own versions do the job: SelectedDataIdChanged,
// panel_ItemChange and refreshSelectInfo (.RefreshSelectInfo.cs), OnPreviewMouseLeftButtonDown (.OnPreviewMouseLeftButtonDown.xaml.cs), the loaders
// getHanyoNameMaster/getSedaiAsync/getMstBuzaiDetail/getMstBuzaiTanka (.GetHanyoNameMaster.cs), GetMstTani/GetMstMeishoBunrui/
// GetMstChotatsuBunrui/GetBunyaDaiChuShoSaiBunruiTree/GetMstBuzaiMeisho/GetMstBuzaiTekiyo (.GetMstData.cs),
// LoadTeiKakeritsuAsync/LoadHasuKbnAsync/LoadKosuShubetsuAsync (.LoadHasuKbnAsync.xaml.cs), getBuzaiKaisoTreeInfo,
// setBuzaiIchiranInfo and importBuzaiMaster (.ImportBuzaiMaster.xaml.cs), the saves KOE0RegistMstBuzai (.KOE0RegistMstBuzai.cs),
// conditionOkButtonEvent (.ConditionOkButtonEvent.xaml.cs), saveDataList/saveTankaList (.SaveDataList.cs). The editBuzai* writers, the
// GetMasterData steps, UpdateMasterData and ImportMasterDataMain are written against the K0E0_MstBuzai
// service in K0E0_031_BuzaiMasterMaintenance.Members.cs. Out of the build.
using BRATEFEN;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using K_BH_CLIENT;
using K_BH_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using Newtonsoft.Json;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_031_BuzaiMasterMaintenance
    {
		/// <summary>
		/// Loads the screen's reference lists, reacts to tree and tab selection while edits are
		/// pending, reads the buzai tree and buzai list, and writes meisho, detail, tekiyo and
		/// tanka rows. Each loader calls one panel method, shows a load-error dialog when it
		/// returns false, and still returns true. setBuzaiMeishoSpread snapshots node names into
		/// orglBuzaiMeishoDic, and the tree handler restores them when the user answers No or
		/// Cancel; both selection handlers check updateMasterFlg first. ImportMasterDataMain locks,
		/// reads and writes the sheets in a fixed order and unlocks in finally. UpdateMasterData
		/// validates, asks for confirmation, then runs three table updates together.
		/// </summary>
		private async Task<bool> getAllHanyoNameListAsync() {
			if (!await panel.GetAllHanyoNameListAsync(EarthConst.SOUKO_CD)) await CatchCore.ShowDbGetErrDialog("汎用名称");
			return true;
		}
		private async Task<bool> getMstSedaiListAsync() {
			if (!await panel.GetMstSedaiListAsync(EarthConst.SOUKO_CD)) await CatchCore.ShowDbGetErrDialog("世代");
			return true;
		}
		/// <summary>
		/// Between the two panel calls allBuzaiTree is replaced by a new tree whose root holds an
		/// empty UdtReadBuzaiTreeRet. A failure in either call only shows the error dialog, and the
		/// method still returns true.
		/// </summary>
		private async Task<bool> getTreeDataAsync() {
			// 「分野/大分類/中分類/部材名」ツリーの取得
			if (!await panel.GetBunyaDaiChuShoBunruiListAsync()) await CatchCore.ShowDbGetErrDialog(K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_K0E0001);

			// エスコンパス全部材をツリービュー表示
			allBuzaiTree = new VmTree<UdtReadBuzaiTreeRet>(new UdtReadBuzaiTreeRet());

			if (!await panel.GetAllBuzaiMeishoListAsync("101", "2000")) await CatchCore.ShowDbGetErrDialog(K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_K0E0001);
			return true;
		}
		private async Task<bool> getMstTaniListAsync() {
			if (await panel.GetMstTaniListAsync() == false) await CatchCore.ShowDbGetErrDialog("単位");

			return true;
		}
		private async Task<bool> getMstMeishoBunruiListAsync() {
			if (!await panel.GetMstMeishoBunruiListAsync()) await CatchCore.ShowDbGetErrDialog("名称分類");

			return true;
		}
		private async Task<bool> getMstChotatsuBunruiListAsync() {
			if (!await panel.GetMstChotatsuBunruiListAsync()) await CatchCore.ShowDbGetErrDialog("調達分類");

			return true;
		}
		private async Task<bool> getMstTeiKakeRtListAsync() {
			if (!await panel.GetMstTeiKakeRtListAsync()) await CatchCore.ShowDbGetErrDialog("丁掛率");

			return true;
		}
		private async Task<bool> getMstHasuChoseiListAsync() {
			if (!await panel.GetMstHasuChoseiListAsync()) await CatchCore.ShowDbGetErrDialog("端数調整");

			return true;
		}
		private async Task<bool> getMstKosuShubetsuListAsync() {
			if (!await panel.GetMstKosuShubetsuListAsync()) await CatchCore.ShowDbGetErrDialog("個数種別");

			return true;
		}

        /// <summary>
        /// The name-node map is read before any prompt, so the No and Cancel branches restore
        /// exactly the nodes that exist at this moment. With no pending edits, control goes
        /// straight to setBuzaiMeishoSpread at the end.
        /// </summary>
        private async void bunyaTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
            // 部材名称
            var buzaiMeishoData = allBuzaiTree.GetTreeDict(RepatBuzaiTreeNode.MEISHO);

            // While edits are pending the user must choose Yes (save), No (discard and move) or
            // Cancel (discard and stay on the old node) before the spread is rebuilt.
            if (updateMasterFlg) {
                CustomDialog returnDialog = this.ShowPutoriMessage();
                var result = await returnDialog.WaitForButtonPressedAsync();

                await this.HideMetroDialogAsync(returnDialog);

                // On Yes the tree is validated first, and a failed validation returns with nothing
                // saved. setBuzaiMeishoSpread is handed to Save as its callback, so the spread is
                // rebuilt after the save instead of here.
                if (result == PutoriDialogResult.yes) {
                    if (!this.IsValid(this.bunyaTree)) {
                        return;
                    }
                    ShowIndicator();
                    this.Save(true, (DummyFunc)(() => setBuzaiMeishoSpread()));
                    return;
                } else if (result == PutoriDialogResult.no) {
                    // 元の部材名称にunDoする
                    for (int i = 0; i < buzaiMeishoData.Values.Count; i++) {
                        // Every node's BUZAI_MEISHO must be a key in orglBuzaiMeishoDic, which
                        // setBuzaiMeishoSpread builds from the same GetTreeDict call; a node
                        // missing from it makes the indexer throw KeyNotFoundException.
                        UdtReadBuzaiTreeRet buzaiTree = buzaiMeishoData.Values.ElementAt(i).Tree;
                        buzaiTree.BUZAI_MEISHO.MEISHO = orglBuzaiMeishoDic[buzaiTree.BUZAI_MEISHO];
                    }
                    // After the names are put back, the flag is cleared and control falls through
                    // to setBuzaiMeishoSpread, so the newly selected node is shown.
                    updateMasterFlg = false;
                } else if (result == PutoriDialogResult.cancel) {
                    // 還元する
                    this.bunyaTree.SelectedItemChanged -= this.bunyaTree_SelectedItemChanged;

                    // 元の部材名称にunDoする
                    for (int i = 0; i < buzaiMeishoData.Values.Count; i++) {
                        UdtReadBuzaiTreeRet buzaiTree = buzaiMeishoData.Values.ElementAt(i).Tree;
                        buzaiTree.BUZAI_MEISHO.MEISHO = orglBuzaiMeishoDic[buzaiTree.BUZAI_MEISHO];
                    }
                    updateMasterFlg = false;
                    // The handler was detached just above, so clearing the selection and putting
                    // selectedBuzaiTree back to e.OldValue does not raise this handler again and
                    // reopen the dialog.
                    bunyaTree.ClearSelectedValue(selectedBuzaiTree);
                    selectedBuzaiTree = (VmTree<UdtReadBuzaiTreeRet>)e.OldValue;
                    // The loop deselects the tree item the user clicked, stopping at the first
                    // item equal to e.NewValue, so the old node stays the visible selection.
                    foreach (var item in bunyaTree.GetTreeViewItems()) {
                        if (item.Equals(e.NewValue)) {
                            item.IsSelected = false;
                            break;
                        }
                    }
                    // The handler is attached again only after every programmatic selection change
                    // is done, which keeps later user clicks prompting as before.
                    bunyaTree.SelectedItemChanged += this.bunyaTree_SelectedItemChanged;
                    return;
                }
            }

            // Reached when there were no pending edits, or after No discarded them.
            setBuzaiMeishoSpread();
        }
        /// <summary>
        /// Rebuilds the meisho spread for the node selected in the tree and restores a usable
        /// active cell. It then hooks change tracking on the bound rows and takes a fresh name
        /// snapshot for later undo. No awaits run in it, so the method completes synchronously even
        /// though it is async void.
        /// </summary>
        private async void setBuzaiMeishoSpread() {
            // The active cell is captured before the rebinding below, so the later row search
            // starts from the row the user was on, or from TOP_LEFT_CELL if no cell was active.
            CellPosition activeCell = (this.panel.buzaiMeishoSpread.ActiveCellPosition != CellPosition.Empty) ? this.panel.buzaiMeishoSpread.ActiveCellPosition : TOP_LEFT_CELL;

            // 選択された部材
            var selectedBuzai = bunyaTree.SelectedItem as VmTree<UdtBunyaDaiChuShoBunruiTree>;

            // 分野コード
            string bunyaCd = selectedBuzai.Tree.BUNYA_CD;
            // 大分類コード
            string daibunruiCd = selectedBuzai.Tree.DAIBUNRUI_CD;
            // 中分類コード
            string chubunruiCd = selectedBuzai.Tree.CHUBUNRUI_CD;
            // 小分類コード
            string shobunruiCd = "";
            // The shobunrui code is taken only for a node with KAISO_NO 5; a node at any other
            // level keeps the empty string.
            if (selectedBuzai.Tree.KAISO_NO == 5) {
                shobunruiCd = selectedBuzai.Tree.SHOBUNRUI_CD;
            }

            // 選ばれたツリーの部材リスト
            boundBuzaiMeishoList = new ObservableCollection<UdtMstBuzaiMeisho>(allBuzaiDetailList
                .Where(b => boundBuzaiMeishoList.Any(a => a.MEISHO_CD == b.MEISHO_CD))
                .OrderBy(y => y.TEKIYO_CD).OrderBy(x => x.MEISHO_CD)
                .Select(buzaiDetail => buzaiDetail.BUZAI_MEISHO).ToList());

            // The new list keeps detail entries whose MEISHO_CD already appears in
            // boundBuzaiMeishoList. The second OrderBy becomes the main sort key, and because
            // OrderBy is stable TEKIYO_CD only breaks ties: (M1,T2),(M1,T1),(M0,T5) comes out as
            // (M0,T5),(M1,T1),(M1,T2). DataContext is set to null first so the bindings drop the
            // old collection before the new one is attached.
            spBuzaiMeishoList.DataContext = null;
            spBuzaiMeishoList.DataContext = boundBuzaiMeishoList;
            this.panel.buzaiMeishoSpread.ItemsSource = boundBuzaiMeishoList;

            // If rebinding left the spread with no active cell, it is placed on TOP_LEFT_CELL so
            // the row search below always has a cell to move.
            if (this.panel.buzaiMeishoSpread.ActiveCellPosition == CellPosition.Empty) {
                this.panel.buzaiMeishoSpread.ActiveCellPosition = TOP_LEFT_CELL;
            }

            // offCell starts one row below the saved cell and prevCell one row above it. The loop
            // moves each one while it sits on a filtered row, and it ends only when both rows are
            // unfiltered. For example, with saved row 3, row 4 filtered and rows 2 and 5 shown,
            // the first pass moves offCell to 5 and prevCell to 3, and the next check exits.
            CellPosition offCell = new CellPosition(activeCell.RowIndex + 1, activeCell.ColumnIndex);
            CellPosition prevCell = new CellPosition(activeCell.RowIndex - 1, activeCell.ColumnIndex);
            while (this.panel.buzaiMeishoSpread.IsRowFiltered(offCell.RowIndex) || this.panel.buzaiMeishoSpread.IsRowFiltered(prevCell.RowIndex)) {
                if (this.panel.buzaiMeishoSpread.IsRowFiltered(offCell.RowIndex)) {
                    offCell = new CellPosition(offCell.RowIndex + 1, activeCell.ColumnIndex);
                } else {
                    offCell = new CellPosition(offCell.RowIndex - 1, activeCell.ColumnIndex);
                }

                if (this.panel.buzaiMeishoSpread.IsRowFiltered(prevCell.RowIndex)) {
                    prevCell = new CellPosition(prevCell.RowIndex - 1, activeCell.ColumnIndex);
                } else {
                    prevCell = new CellPosition(prevCell.RowIndex + 1, activeCell.ColumnIndex);
                }
            }

            // The row below wins if it is not past spBuzaiMeishoList.NewRowIndex; otherwise the
            // row above is used if it is not negative; otherwise the active cell is left where it
            // is. With saved row 9 and NewRowIndex 9, offCell is row 10, so prevCell at row 8
            // becomes active.
            if (offCell.RowIndex <= spBuzaiMeishoList.NewRowIndex) {
                this.panel.buzaiMeishoSpread.ActiveCellPosition = offCell;
            } else if (prevCell.RowIndex >= 0) {
                this.panel.buzaiMeishoSpread.ActiveCellPosition = prevCell;
            }

            // Focus is returned to the spread so keyboard input goes to the restored cell after
            // the tree click.
            this.panel.buzaiMeishoSpread.Focus();

            var buzaiMeishoData = allBuzaiTree.GetTreeDict(RepatBuzaiTreeNode.MEISHO);

            // Removing the handler before adding it keeps exactly one subscription per row, even
            // for rows already hooked by an earlier rebuild; removing a handler that is not
            // attached does nothing.
            foreach (var buzaiMeisho in boundBuzaiMeishoList) {
                buzaiMeisho.PropertyChanged -= new PropertyChangedEventHandler(this.buzaiMeisho_PropertyChanged);

                buzaiMeisho.PropertyChanged += new PropertyChangedEventHandler(this.buzaiMeisho_PropertyChanged);
            }
                // Line breaks in every node name are replaced by spaces before the snapshot, so
                // "A" + NewLine + "B" is stored and later restored as "A B".
                foreach (var item in buzaiMeishoData.Values) {
                    UdtReadBuzaiTreeRet buzaiTree = item.Tree;
                    buzaiTree.BUZAI_MEISHO.MEISHO = buzaiTree.BUZAI_MEISHO.MEISHO.Replace(System.Environment.NewLine, " ");
                }
            // The snapshot is keyed by each node's BUZAI_MEISHO object and holds the flattened
            // name, which is the value the tree handler writes back on No or Cancel. ToDictionary
            // throws ArgumentException if two nodes produce equal keys.
            orglBuzaiMeishoDic = buzaiMeishoData.ToDictionary(x => x.Value.Tree.BUZAI_MEISHO, x => x.Value.Tree.BUZAI_MEISHO.MEISHO);

        }
        /// <summary>
        /// Guards tab switches on the buzai tab control. Clicks on the tekiyo and tanka tabs are
        /// ignored when logicalTekiyoCd is empty, and pending edits must be saved or discarded
        /// before another tab is selected.
        /// </summary>
        private async void buzaiTabItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            TabItem currentItem = sender as TabItem;

            // 選択した摘要に紐づく部材があるかどうか
            if ((currentItem == this.panel.buzaiTekiyo ||
                 currentItem == this.panel.buzaiTanka) &&
                (String.IsNullOrEmpty(logicalTekiyoCd))) {
                return;
            }

            // Clicking a tab that is already selected only marks the click as handled; the prompt
            // appears only for an unselected tab while updateMasterFlg is set.
            if (!currentItem.IsSelected) {
                if (updateMasterFlg) {
                    // Handled is set before the first await, while the click is still routed;
                    // Yes and No below select the tab themselves, and Cancel keeps the current one.
                    e.Handled = true;
                    CustomDialog returnDialog = this.ShowPutoriMessage();
                    var result = await returnDialog.WaitForButtonPressedAsync();

                    await this.HideMetroDialogAsync(returnDialog);

                    // On Yes, buzaiTab must pass validation before anything is saved. The tab is
                    // selected from Save's callback, so the switch happens only after the save
                    // runs.
                    if (result == PutoriDialogResult.yes) {
                        if (!this.IsValid(panel.buzaiTab)) {
                            e.Handled = true;

                            return;
                        }

                        this.Save(true, (DummyFunc)(() => currentItem.IsSelected = true));
                        return;
                    }
                    // No only clears the flag and selects the tab. Unlike the tree handler, this
                    // path restores no names.
                    if (result == PutoriDialogResult.no) {
                        updateMasterFlg = false;
                        currentItem.IsSelected = true;

                    } else if (result == PutoriDialogResult.cancel) {
                        // Cancel leaves the click handled, so the current tab stays selected with
                        // its edits.
                        e.Handled = true;

                        return;
                    }
                }
            } else {
                // An already selected tab swallows the click.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds buzaiTree from MST_BUZAI rows ordered by DISP_NO. narrow is 1 when
        /// getWhereClauseList adds no clauses and 0 otherwise, and it picks the connection name
        /// from CommonSTR.BZ_CONTROL_NAME; for example, an empty clause list reads through
        /// BZ_CONTROL_NAME[1]. The extra clauses are appended to the WHERE, separated by spaces.
        /// </summary>
        private async Task<bool> getBuzaiTreeAsync()
        {
            var narrow = (uint)(getWhereClauseList("BZ", "SQL_BUZAI_TREE").Count <= 0 ? 1 : 0);
            var sql = @"
SELECT BM.*
FROM MST_BUZAI AS BM
WHERE BM.DELETE_FLG = @DELETE_FLG@"
                + getWhereClauseList("BZ", "SQL_BUZAI_TREE").Join(" ")
                + " ORDER BY BM.DISP_NO";
            // The tree is cleared before the read, so if the read throws, the screen is left with
            // an empty tree.
            buzaiTree.BuzaiTree.Clear();
            var ret = (await conn.ReadDataTableAsync<UdtReadBuzaiTreeRet>(CommonSTR.BZ_CONTROL_NAME[narrow], sql))
                .ToList();
            // ルートノードの取得
            var rootNode = ret.Where(row => row.BUZAI_OYA_KAISO_NO == null).OrderBy(t => t.DISP_NO);
            // Roots are the rows with a null BUZAI_OYA_KAISO_NO, taken in DISP_NO order.
            // setTreeViewItem then attaches the descendants of each root.
            foreach (var node in rootNode)
            {
                // ツリーの作成
                var rootTree = new VmTree<UdtReadBuzaiTreeRet>(node);
                // ツリーにルートノードを追加
                buzaiTree.BuzaiTree.Add(rootTree);
                // ルートノード配下のノードを再起的に探してツリーに追加
                setTreeViewItem(rootTree);
            }
            // The flat row list is kept in buzaiTreeData next to the tree, and the method returns
            // true whenever the read does not throw.
            buzaiTreeData = ret.ToList();
            return true;
        }
        /// <summary>
        /// 部材リスト取得処理
        /// </summary>
        /// <param name="ksno">取得条件用の改装番号リスト</param>
        private async Task<bool> getBuzaiListAsync(
            List<UdtReadBuzaiTreeRet> ksno
            )
        {
            // Same connection choice as getBuzaiTreeAsync, here based on the SQL_BUZAI_LIST
            // clauses. The IN list is filled from the ksno rows through the BUZAI_KAISO_NO
            // parameter, and DELETE_FLG is bound to CommonConst.FLG_OFF.
            var narrow = (uint)(getWhereClauseList("BZ", "SQL_BUZAI_LIST").Count <= 0 ? 1 : 0);
            var sql = @"
SELECT BM.*
FROM MST_BUZAI AS BM
WHERE BM.DELETE_FLG = @DELETE_FLG@
AND BM.BUZAI_KAISO_NO IN (@BUZAI_KAISO_NO@)"
                + getWhereClauseList("BZ", "SQL_BUZAI_LIST").Join(" ");
            /*パラメータ*/
            var para = new
            {
                DELETE_FLG = CommonConst.FLG_OFF,
                BUZAI_KAISO_NO = ksno
            };

            var ret = (await conn.ReadDataTableAsync<UdtReadBuzaiListRet>(
                CommonSTR.BZ_CONTROL_NAME[narrow],
                sql,
                para
                ))
                .ToList();
            if (ret == null)
            {
                // ConnectSQLクラス内でメッセージ表示しているため,ここではメッセージ表示しない
                return false;
            }
            // With no rows, createInitData runs and processing continues, so the lists below are
            // still cleared and the spread is refreshed.
            if (ret.Count == 0)
            {
                createInitData();
            }

            // The SEDAI_NO and NAIGAI_KBN of initMstBuzaiTanka are converted once and stamped on
            // every kept row in the loop below.
            var initnjsSedai = Convert.ToDecimal(initMstBuzaiTanka.SEDAI_NO);
            var initnjsNaigai = Convert.ToDecimal(initMstBuzaiTanka.NAIGAI_KBN);
            // 先に名称1,原価名称リストを選択して、対象のコンボボックスを自動選択する必要がある。
            this.buzaiList.Clear();

            // Only rows whose MEISHO_CD matches the selected node are kept. TOP_FLG marks the row
            // whose BUZAI_KAISO_NO is the selected node's own, so it sorts first in bzmeisho.
            foreach (UdtReadBuzaiListRet i in ret)
            {
                if (i.MEISHO_CD != selectedNode.Tree.MEISHO_CD)
                {
                    continue;
                }
                i.TOP_FLG = (i.BUZAI_KAISO_NO == selectedNode.Tree.BUZAI_KAISO_NO) ?
                    true : false;
                i.SEDAI_NO = initnjsSedai;
                i.NAIGAI_KBN = initnjsNaigai;
                this.buzaiList.Add(i);
            }

            // The GroupJoin with DefaultIfEmpty is a left join, and the Where drops unmatched
            // names, so the result has one meisho entry per matching buzaiList row: TOP_FLG rows
            // first, then by MEISHO_CD. A name with two rows appears twice. The query is deferred
            // and runs when FirstOrDefault reads it below, against buzaiList as filled above.
            var bzmeisho = this.allBuzaiMeishoList
                .GroupJoin(
                this.buzaiList,
                item => item.MEISHO_CD,
                i => i.MEISHO_CD, (item, i) => new { item, i = i.DefaultIfEmpty() })
                .SelectMany(@t => @t.i, (@t, o) => new { @t = @t, o = o })
                .Where(@t => @t.o != null)
                .OrderByDescending(@t => @t.o.TOP_FLG)
                .ThenBy(@t => @t.@t.item.MEISHO_CD)
                .Select(@t => @t.@t.item);

            // All four display lists are emptied first, so rows from an earlier selection never
            // mix with the new ones.
            this.buzaiDetailList.Clear();
            this.buzaiTekiyoList.Clear();
            this.buzaiMeishoList.Clear();
            this.buzaiTankaOrigList.Clear();

            //画面表示用にソートしておく
            foreach (UdtReadBuzaiListRet i in ret.OrderBy(i => i.MEISHO_CD))
            {
                // Every matching row goes to buzaiTankaOrigList. buzaiDetailList gets at most one
                // meisho per MEISHO_CD, because a code already present is skipped at the next
                // check.
                if (i.MEISHO_CD != selectedNode.Tree.MEISHO_CD)
                {
                    continue;
                }
                this.buzaiTankaOrigList.Add(i);
                var temp = this.buzaiDetailList.FirstOrDefault(t => t.MEISHO_CD == i.MEISHO_CD);
                if (temp != null)
                {
                    continue;
                }
                // A code with no entry in bzmeisho adds nothing to buzaiDetailList, although its
                // row is already in buzaiTankaOrigList.
                var mei = bzmeisho.FirstOrDefault(t => t.MEISHO_CD == i.MEISHO_CD);
                if (mei == null)
                {
                    continue;
                }
                this.buzaiDetailList.Add(mei);
            }

            //明細SPREADのデータソース更新
            setTreeSpread();
            return true;
        }

        /// <summary>
        /// 部材適用テーブルを更新
        /// </summary>
        /// <param name="buzaiTekiyoList">部材適用リスト</param>
        /// <returns>成功成否</returns>
        private async Task<bool> editBuzaiTekiyo(IEnumerable<UdtMstBuzaiTekiyo> buzaiTekiyoList)
        {
            // Splits the rows on UPDATE_CD: rows marked DBKeywords.UPDATE_CD_DELETE go to the
            // delete list untouched. Every other row gets both its CRE_ and UPD_ stamps set to the
            // current time and login data, so existing rows have their creation stamps overwritten
            // as well.
            WebAPIUserService userService = new WebAPIUserService();
            UserAuthData loginInfo = userService.GetLoginInfo();
            var deleteList = buzaiTekiyoList.Where(item => item.UPDATE_CD == DBKeywords.UPDATE_CD_DELETE).ToList();
            var existList = buzaiTekiyoList.Where(item => item.UPDATE_CD != DBKeywords.UPDATE_CD_DELETE).ToList();
            foreach (var data in existList)
            {
                data.CRE_DATE = (short)SystemProperty.SystemNowYMD;
                data.CRE_TIME = SystemProperty.SystemNowTime;
                data.CRE_APP_ID = loginInfo.AppId;
                data.CRE_USER_ID = loginInfo.UserId;
                data.CRE_PC_ID = loginInfo.ClientIp;
                data.UPD_DATE = (short)SystemProperty.SystemNowYMD;
                data.UPD_TIME = SystemProperty.SystemNowTime;
                data.UPD_APP_ID = loginInfo.AppId;
                data.UPD_USER_ID = loginInfo.UserId;
                data.UPD_PC_ID = loginInfo.ClientIp;
            }

            // A null result from ImportBuzaiTekiyo means failure; any non-null result counts as
            // success.
            var result = await ImportMasterPayloadService.ImportBuzaiTekiyo(deleteList, existList);
            if (result == null)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 部材単価テーブルを更新
        /// </summary>
        /// <returns>成功成否</returns>
        private async Task<bool> updateBuzaiTanka()
        {
            // Does the same split and stamping as editBuzaiTekiyo, but reads the
            // boundBuzaiTankaList field rather than a parameter. ImportMasterDataMain calls it
            // after the record numbers on that list are set.
            WebAPIUserService userService = new WebAPIUserService();
            UserAuthData loginInfo = userService.GetLoginInfo();

            var deleteList = boundBuzaiTankaList.Where(item => item.UPDATE_CD == DBKeywords.UPDATE_CD_DELETE).ToList();

            var existList = boundBuzaiTankaList.Where(item => item.UPDATE_CD != DBKeywords.UPDATE_CD_DELETE).ToList();
            foreach (var data in existList)
            {
                data.CRE_DATE = (short)SystemProperty.SystemNowYMD;
                data.CRE_TIME = SystemProperty.SystemNowTime;
                data.CRE_APP_ID = loginInfo.AppId;
                data.CRE_USER_ID = loginInfo.UserId;
                data.CRE_PC_ID = loginInfo.ClientIp;
                data.UPD_DATE = (short)SystemProperty.SystemNowYMD;
                data.UPD_TIME = SystemProperty.SystemNowTime;
                data.UPD_APP_ID = loginInfo.AppId;
                data.UPD_USER_ID = loginInfo.UserId;
                data.UPD_PC_ID = loginInfo.ClientIp;
            }

            var result = await ImportMasterPayloadService.ImportBuzaiTanka(deleteList, existList);
            if (result == null)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 部材単価テーブルを更新
        /// </summary>
        /// <param name="buzaiTankaList">部材単価リスト</param>
        /// <returns>成功成否</returns>
        private async Task<bool> editBuzaiTanka(IEnumerable<UdtMstBuzaiTanka> buzaiTankaList)
        {
            // Same as updateBuzaiTanka, but it stamps and sends the list it is given.
            WebAPIUserService userService = new WebAPIUserService();
            UserAuthData loginInfo = userService.GetLoginInfo();
            var deleteList = buzaiTankaList.Where(item => item.UPDATE_CD == DBKeywords.UPDATE_CD_DELETE).ToList();
            var existList = buzaiTankaList.Where(item => item.UPDATE_CD != DBKeywords.UPDATE_CD_DELETE).ToList();
            foreach (var data in existList)
            {
                data.CRE_DATE = (short)SystemProperty.SystemNowYMD;
                data.CRE_TIME = SystemProperty.SystemNowTime;
                data.CRE_APP_ID = loginInfo.AppId;
                data.CRE_USER_ID = loginInfo.UserId;
                data.CRE_PC_ID = loginInfo.ClientIp;

                data.UPD_DATE = (short)SystemProperty.SystemNowYMD;
                data.UPD_TIME = SystemProperty.SystemNowTime;
                data.UPD_APP_ID = loginInfo.AppId;
                data.UPD_USER_ID = loginInfo.UserId;
                data.UPD_PC_ID = loginInfo.ClientIp;
            }

            var result = await ImportMasterPayloadService.ImportBuzaiTanka(deleteList, existList);
            if (result == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// インポートボタン処理
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Steps run in order, and the first failure returns false: lock check, meisho sheet,
            // import lock, meisho import, tekiyo sheet, its key check and write, tanka sheet, its
            // key and required checks, three record-number passes, then the tanka write. The two
            // returns before try happen before the lock is taken, so they do not unlock.
            if (!await getPassLockInfo())
            {
                return false;
            }

            var topData = importBuzaiMeishoSheet();
            if (topData == null)
            {
                return false;
            }
            var uidt = topData;

            try
            {
                //インポート排他
                if (await importLockMaster(EnumTable.MST_BUZAI_MEISHO.ToCode(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty) == -1)
                {
                    return false;
                }

                //インポート部材名称
                if (!await importBuzaiMeisho(uidt))
                {
                    return false;
                }

                //インポート部材適用
                //シート0行目チェック
                if (excelCreator.SheetAt < 1)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.E5E0014);
                    return false;
                }

                var buzaiTekiyoList = importBuzaiTekiyoSheet();
                if (buzaiTekiyoList == null)
                {
                    return false;
                }

                //主キーチェック
                var checkTekiyoPK = checkBuzaiTekiyoPrimaryKey(buzaiTekiyoList);
                // A non-null result is a row with a repeated key. Its MEISHO_CD, TEKIYO_CD and
                // DISP_NO are shown after EK000_006, and nothing is written for the tekiyo table.
                if (checkTekiyoPK != null)
                {
                    MessageBox.Show(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_006 +
                        K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkTekiyoPK.MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkTekiyoPK.TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_DISP_NO + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkTekiyoPK.DISP_NO);
                    return false;
                }

                bool tekiyoResult = await editBuzaiTekiyo(buzaiTekiyoList);
                if (!tekiyoResult)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHORI_SIPPAI,
                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                //インポート部材単価シート読込
                IEnumerable<UdtMstBuzaiTanka> buzaiTankaList = importBuzaiTankaSheet();
                // An unreadable or empty tanka sheet both stop the import with W000039, after the
                // tekiyo rows have already been written.
                if (buzaiTankaList == null || buzaiTankaList.Count() == 0)
                {
                    MessageBox.Show(INFO.W000039);
                    return false;
                }

                //主キーチェック
                var checkPK = checkBuzaiTankaPrimaryKey(buzaiTankaList);
                if (checkPK != null)
                {
                    MessageBox.Show(
                        E.E000003 +
                        T.TXT_SEDAI_NO + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkPK.SEDAI_NO + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE +
                        T.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkPK.MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE +
                        T.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkPK.TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE +
                        T.TXT_NAIGAI_KBN + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkPK.NAIGAI_KBN + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE +
                        T.TXT_BUI_CD + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + checkPK.BUI_CD
                        );
                    return false;
                }

                //必須チェック
                var numberCapital = checkBuzaiTankaNotNull();
                // checkBuzaiTankaNotNull takes no argument and returns a count of rows; any count
                // above zero is shown in the warning and stops the import.
                if (numberCapital > 0)
                {
                    MessageBox.Show(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002 + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE +
                        K_ESCOMPASS_CLIENT.Resource.Display.TXT_DATA_COUNT + K_ESCOMPASS_CLIENT.Resource.Display.TXT_COLON + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + numberCapital,
                        K_ESCOMPASS_CLIENT.Resource.MstDisplay.DLG_IMPORT_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }

                // 共通：レコード番号を設定
                var ansTanka3 = await RecordNoSetService.UpdateBuzaiTanka(this.boundBuzaiTankaList.ToList(), EnumRecordNoSetType.Required);
                if (ansTanka3 != EnumResult.OK)
                {
                    return false;
                }
                var ansTanka2 = await RecordNoSetService.UpdateBuzaiTanka(this.boundBuzaiTankaList.ToList(), EnumRecordNoSetType.All);
                if (ansTanka2 != EnumResult.OK)
                {
                    return false;
                }
                var ansTanka = await RecordNoSetService.UpdateBuzaiTanka(this.boundBuzaiTankaList.ToList(), EnumRecordNoSetType.IgnoreMasterDelete);
                if (ansTanka != EnumResult.OK)
                {
                    return false;
                }

                // インポート部材単価
                bool buzaiTankaResult = await updateBuzaiTanka();
                if (!buzaiTankaResult)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHORI_SIPPAI,
                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            finally
            {
                //インポート排他解除
                await importUnLockMaster(EnumTable.MST_BUZAI_MEISHO.ToCode(), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            }
            return true;
        }

        /// <summary>
        /// 部材名称・部材明細・部材摘要テーブルの更新
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // Validation runs per table: meisho required fields then keys, detail required fields
            // then keys, and tekiyo required fields. isPK重複 and errPKmes keep the last duplicate
            // found, so a detail duplicate replaces a meisho one.
            bool result = true;
            // バリデーションチェック
            bool errFlg = false;
            bool isPK重複 = false;
            string errPKmes = "";

            // 部材名称
            var buzaiMeishoNotNullCount = this.checkBuzaiMeishoNotNull();
            if (this.checkBuzaiMeishoNotNull() != 0)
            {
                errFlg = true;
            }
            else
            {
                isPK重複 = false;
                // 重複チェック
                var tmp_buzaiMeishoPkNameList = this.checkBuzaiMeishoPrimaryKey(this.boundBuzaiMeishoList);
                if (tmp_buzaiMeishoPkNameList != null)
                {
                    // PK重複エラー用
                    errFlg = true;
                    isPK重複 = true;
                    errPKmes = tmp_buzaiMeishoPkNameList.MEISHO_CD;
                }
            }

            // 部材明細
            var buzaiDetailNotNullCount = this.checkBuzaiDetailNotNull();
            if (this.checkBuzaiDetailNotNull() != 0)
            {
                errFlg = true;
            }
            else
            {
                // 重複チェック
                var tmpBuzaiDetailPkList = this.checkBuzaiDetailPrimaryKey(this.boundBuzaiDetailList);
                if (tmpBuzaiDetailPkList != null)
                {
                    // PK重複エラー用
                    errFlg = true;
                    isPK重複 = true;
                    errPKmes = tmpBuzaiDetailPkList.MEISHO_CD;
                }
            }

            // 部材摘要
            var buzaiTekiyoNotNullCount = this.checkBuzaiTekiyoNotNull();
            if (this.checkBuzaiTekiyoNotNull() != 0)
            {
                errFlg = true;
            }

            // Message choice: a meisho required-field error shows INFO_020 for the detail table;
            // otherwise a key duplicate shows INFO_024 with errPKmes. When only detail or tekiyo
            // required fields fail, neither inner condition in the last branch holds, so false is
            // returned with no dialog.
            if (errFlg)
            {
                if (buzaiMeishoNotNullCount > 0)
                {
                    await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_020.Replace("{REC}", "部材明細テーブル"), "");
                }
                else if (isPK重複)
                {
                    if (buzaiMeishoNotNullCount > 0)
                    {
                        await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_020.Replace("{REC}", "部材明細テーブル"), "");
                    }
                    else
                    {
                        await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_024.Replace("{REC}", "部材明細テーブル の" + errPKmes + ""), "");
                    }
                }
                else
                {
                    if (buzaiMeishoNotNullCount > 0)
                    {
                        await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_020.Replace("{REC}", "部材摘要テーブル"), "");
                    }
                    else if (isPK重複)
                    {
                        if (buzaiMeishoNotNullCount > 0)
                        {
                            await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_020.Replace("{REC}", "部材摘要テーブル"), "");
                        }
                        else
                        {
                            await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_024.Replace("{REC}", "部材摘要テーブル の" + errPKmes + ""), "");
                        }
                    }
                }
                return false;
            }
            //更新メッセージ
            var result_msg = await this.DialogBoxShowYesNoAsync(KCommonTools.GetMessage("mes1061", strMasterNm[11]), "mes1061");
            // Only No stops here. Yes, and any other result, fall through to the update.
            switch (result_msg)
            {
                case MessageBoxResult.Yes:
                    break;
                case MessageBoxResult.No:
                    return false;
            }
            using (new SYMETEC_CLIENT_CUSTOM.KCursor())
            {
                result = true;
                // 編集対象があれば確定
                this.activeSpread.CommitCellEdit(true);
                this.activeSpread.CommitRowEdit(true);

                // All three updates start as the array is built and interleave at their awaits. A
                // failure in one does not stop the others.
                Task<bool>[] tasks = new Task<bool>[]
                    {
                        this.updateBuzaiMeisho(),
                        this.updateBuzaiDetail(),
                        this.updateBuzaiTekiyo()
                    };

                await Task.WhenAll(tasks);

                // After WhenAll every task is complete, so only the returned values decide whether
                // the success messages appear and the screen closes.
                result = tasks.All(t => t.IsCompleted && t.Result);
                if (result)
                {
                    // The two info dialogs appear only when all three updates returned true.
                    await this.DialogBoxShowInfoAsync(K_ESCOMPASS_COMMON_LIB.Resource.Message.Info.INFO_028.Replace("{REC}", "部材明細テーブル"), "");

                    await this.DialogBoxShowInfoAsync(K_ESCOMPASS_COMMON_LIB.Resource.Message.Info.INFO_028.Replace("{REC}", "部材摘要テーブル"), "");
                }
            }

            // 終了処理
            if (result)
            {
                // The screen closes only when every table update succeeded; on failure it stays
                // open with the edits, and false goes back to the caller.
                this.Close();
            }

            return result;
        }
        /// <summary>
        /// 部材名称テーブルの登録・更新
        /// </summary>
        /// <param name="buzaiMeishoList"></param>
        /// <returns></returns>
        private async Task<bool> editBuzaiMeisho(IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoList)
        {
            // Groups the rows by MEISHO_CD. With duplicates, the lowest-DISP_NO row among the
            // duplicated codes is reported and scrolled to. For example, A at DISP_NO 3, B at 1
            // and A at 2 report A at row 2. Otherwise the list is posted to the server.
            bool result = false;
            try
            {
                // 部材名称CDごとの件数を集計する
                var array = buzaiMeishoList.GroupBy(
                                buzaiMeisho => buzaiMeisho.MEISHO_CD).Select
                                (g => new { key = g.Key, count = g.Count() });
                if (array.Any(item => item.count > 1))
                {
                    // 部材名称CDが属する行を取得（2件以上同じやつがでてくるので、最初のやつをとってくるのみ）
                    var err = from errKey in array
                              join item in buzaiMeishoList
                              on errKey.key equals item.MEISHO_CD
                              orderby item.DISP_NO ascending
                              where errKey.count > 1
                              select item;

                    UdtMstBuzaiMeisho testbuzaimeisho = err.First();

                    // 重複エラー
                    // [データを確認して、該当箇所を修正してください。、 (   )行目の (MEISHO_CD = ) が一意制約に違反しています]
                    await this.MessageBoxShowErrorAsync(KCommonTools.GetMessage("mes1047",
                        testbuzaimeisho.DISP_NO.ToString(),
                        "MEISHO_CD = " + testbuzaimeisho.MEISHO_CD));
                    // The duplicate path sets result to true and sends nothing.
                    result = true;

                    // 行移動
                    var index = this.boundBuzaiMeishoList.IndexOf(testbuzaimeisho);
                    this.panel.buzaiMeishoSpread.ScrollIntoView(index, 0);
                }
                else
                {
                    // エンティティを作成
                    List<UdtMstBuzaiMeisho> sendData = new List<UdtMstBuzaiMeisho>(buzaiMeishoList);
                    // このリクエストのBODYを作成する。
                    BuzaiMeishoInsertUpdateRequest helper = new BuzaiMeishoInsertUpdateRequest()
                    {
                        data = JsonConvert.SerializeObject(sendData)
                    };

                    // リクエストを作成する。
                    var request = new HttpRequestMessage(HttpMethod.Post, "api/Master/BuzaiMeishoMaster")
                    {
                        Content = new StringContent(JsonConvert.SerializeObject(helper), Encoding.UTF8, "application/json")
                    };

                    // リクエストをデータベースに送信して、その結果を取得する(※ 身勝手なデータベース直接操作の防止のために、サーバーを介する必要がある。専用アクションを実行する)
                    using (var response = await Request.Client.SendAsync(request))
                    {
                        // HTTPリクエストが失敗していた場合
                        if (!response.IsSuccessStatusCode)
                        {
                            // A non-success status raises KServerException, which is then handled
                            // by whichever catch clause below matches its type.
                            throw new KServerException(response);
                        }

                        // HTTPリクエストが成功していた場合は、DBからの処理結果を受け取る。
                        var responseContent = await response.Content.ReadAsStringAsync();

                        // データベースの更新確定後に、疎通確認を再実行することで、キャッシュを更新する
                        await App.ClientData.TaskConnectCheck;
                    }

                    // 最終処理
                    this.ReSetRowNo(this.panel.buzaiMeishoSpread, ((UdtMstBuzaiMeisho)this.boundBuzaiMeishoList.First()).GetType(), new string[] { "MEISHO_CD" });
                    result = true;
                }
            }
            catch (KFaildResponseException)
            {
                // A KFaildResponseException returns false with no dialog or log. The catches are
                // ordered from specific to general, so Exception handles only what the first two
                // do not.
                result = false;
                return result;
            }
            catch (ERR_002_UPDATE)
            {
                result = false;
                await this.DialogBoxShowInfoAsync(Resource.Message.Info.INFO_006);
            }
            catch (Exception ex)
            {
                result = false;
                Debug.WriteLine(ex.StackTrace);
                this.LoggingManagerDebug("例外発生：" + ex.Message);
                this.LoggingManagerError(ex.Message, this.ApplicationTitle, ex);
                await this.MessageBoxShowErrorAsync(Message.Error.ERROR_012.Replace("{0}", ex.Message));
            }
            return result;
        }
        /// <summary>
        /// 部材明細マスタ登録・更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> updateBuzaiDetail()
        {
            bool result = false;
            // The do-while(false) body runs exactly once. deleteRow counts rows with no UPDATE_CD
            // but an INSERT_CD, that is, rows read from the database but no longer marked for
            // update.
            do
            {
                try
                {
                    // データの削除用データ抽出
                    var deleteRow = (from item in this.boundBuzaiDetailList
                                     where Utilities.IsNull(item.UPDATE_CD) && (!Utilities.IsNull(item.INSERT_CD))
                                     // 減少データのみが対象、UPDATE_CDがNULL、更新日は入っている
                                     select item).Count();

                    // 入力されたデータ抽出
                    var selectedData = from x in this.boundBuzaiDetailList
                                       where !Utilities.IsNull(x.UPDATE_CD) || (!Utilities.IsNull(x.INSERT_CD) && !Utilities.IsNull(x.DELETE_FLG) && x.DELETE_FLG == 1)
                                       select x;

                    // 新規入力行のデータを取得して、削除行のフラグを調整する
                    var addData = selectedData.Where(x => x.WORK_KANRI_CD == null && x.INSERT_CD == null && x.INSERT_DBTS == null && x.UPDATE_CD == null && x.UPDATE_DBTS == null && x.DELETE_FLG != 1).Count();
                    // selectedData is a deferred query. Each later enumeration re-applies its
                    // filter to the current field values, so once this loop resets DELETE_FLG to
                    // 0, a row kept only by DELETE_FLG == 1 drops out of selectedData and
                    // validDatas. addData was counted before the reset.
                    foreach (var item in selectedData)
                    {
                        item.DELETE_FLG = 0;
                    }
                    for (int i = 0; i < addData; i++)
                    {
                        selectedData.ElementAt(i).DELETE_FLG = 1;
                    }

                    // 既存で削除した行と、新規で追加して削除した行は除外
                    var validDatas = selectedData.Where(x => x.WORK_KANRI_CD != null || x.INSERT_CD != null || x.INSERT_DBTS != null || x.UPDATE_CD != null || x.UPDATE_DBTS != null || x.DELETE_FLG == 1);

                    // 削除対象データ
                    var deleteData = this.boundBuzaiDetailList.Where(x => x.DELETE_FLG == 2);

                    // 重複データの確認
                    var editBuzaiDetailResult = await this.editBuzaiDetail(validDatas);
                    // 削除対象データがなかった場合、処理は完了となる
                    if (deleteRow == 0 && deleteData.Count() == 0)
                    {
                        // With nothing to delete, the result is editBuzaiDetail's result alone.
                        // Otherwise DeleteMasterData on selectedData must also return true, or
                        // result stays false.
                        result = editBuzaiDetailResult;
                    }
                    else
                    {
                        // 削除対象データ
                        if (this.DeleteMasterData(selectedData, this.strMasterNm[8]))
                        {
                            result = editBuzaiDetailResult && true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one raised inside editBuzaiDetail or
                    // DeleteMasterData, ends with false and an ERROR_012 dialog.
                    result = false;
                    this.LoggingManagerError(ex.Message, this.ApplicationTitle, ex);
                    await this.MessageBoxShowErrorAsync(Message.Error.ERROR_012.Replace("{0}", ex.Message));
                }
            } while (false);
            return result;
        }
        /// <summary>
        /// 部材明細マスタ登録・更新処理
        /// </summary>
        /// <returns>成功した場合はtrue</returns>
        private async Task<bool> editBuzaiDetail(IEnumerable<UdtMstBuzaiDetail> buzaiDetailList)
        {
            // Same flow as editBuzaiMeisho, keyed by the MEISHO_CD and TEKIYO_CD pair.
            // Anonymous-type keys compare by member values, so rows (A,1),(A,1),(A,2) group into
            // (A,1) with count 2 and (A,2) with count 1. The join matches on the same pair because
            // both sides use the same member names in the same order.
            bool result = false;
            try
            {

                // 部材名称CD・部材摘要CDごとの件数を集計する
                var array = buzaiDetailList.GroupBy(
                                buzaiMeisho => new { buzaiMeisho.MEISHO_CD, buzaiMeisho.TEKIYO_CD }).Select
                                (g => new { key = g.Key, count = g.Count() });
                if (array.Any(item => item.count > 1))
                {
                    // 部材名称CDと部材適用CDが属する行を取得（2件以上同じやつがでてくるので、最初のやつをとってくるのみ）
                    var err = from errKey in array
                              join item in buzaiDetailList
                              on new { errKey.key.MEISHO_CD, errKey.key.TEKIYO_CD } equals new { item.MEISHO_CD, item.TEKIYO_CD }
                              orderby item.DISP_NO ascending
                              where errKey.count > 1
                              select item;

                    UdtMstBuzaiDetail testbuzaimeisho = err.First();

                    // 重複エラー
                    await this.MessageBoxShowErrorAsync(KCommonTools.GetMessage("mes1047",
                        testbuzaimeisho.DISP_NO.ToString(),
                        "MEISHO_CD = " + testbuzaimeisho.MEISHO_CD + ", TEKIYO_CD =" + testbuzaimeisho.TEKIYO_CD));
                    // As with meisho, the duplicate path returns true without sending anything.
                    result = true;

                    // 行移動
                    var index = this.boundBuzaiDetailList.IndexOf(testbuzaimeisho);
                    this.panel.buzaiDetailSpread.ScrollIntoView(index, 0);
                }
                else
                {
                    // エンティティを作成
                    List<UdtMstBuzaiDetail> sendData = new List<UdtMstBuzaiDetail>(buzaiDetailList);
                    // このリクエストのBODYを作成する。
                    BuzaiDetailInsertUpdateRequest helper = new BuzaiDetailInsertUpdateRequest()
                    {
                        data = JsonConvert.SerializeObject(sendData)
                    };

                    // リクエストを作成する。
                    var request = new HttpRequestMessage(HttpMethod.Post, "api/Master/BuzaiDetailMaster")
                    {
                        Content = new StringContent(JsonConvert.SerializeObject(helper), Encoding.UTF8, "application/json")
                    };
                    using (var response = await Request.Client.SendAsync(request))
                    {
                        // HTTPリクエストが失敗していた場合
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new KServerException(response);
                        }

                        // HTTPリクエストが成功していた場合は、DBからの処理結果を受け取る。
                        var responseContent = await response.Content.ReadAsStringAsync();

                        // データベースの更新確定後に、疎通確認を再実行することで、キャッシュを更新する
                        await App.ClientData.TaskConnectCheck;
                    }

                    // Row numbers are reset on the detail spread with the type of the first bound
                    // detail row, and an empty list throws into the general catch.
                    this.ReSetRowNo(this.panel.buzaiDetailSpread, ((UdtMstBuzaiDetail)this.boundBuzaiDetailList.First()).GetType(), new string[] { "MEISHO_CD" });
                    result = true;
                }
            }
            catch (KFaildResponseException)
            {
                result = false;
                return result;
            }
            catch (ERR_002_UPDATE)
            {
                result = false;
                await this.DialogBoxShowInfoAsync(Resource.Message.Info.INFO_006);
            }
            catch (Exception ex)
            {
                result = false;
                Debug.WriteLine(ex.StackTrace);
                this.LoggingManagerDebug("例外発生：" + ex.Message);
                this.LoggingManagerError(ex.Message, this.ApplicationTitle, ex);
                await this.MessageBoxShowErrorAsync(Message.Error.ERROR_012.Replace("{0}", ex.Message));
            }
            return result;
        }
        /// <summary>
        /// 部材摘要テーブルの登録・更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> updateBuzaiTekiyo()
        {
            // Runs once inside do-while(false). It pads codes, flags rows for deletion, writes the
            // remaining rows through editBuzaiTekiyo, and then may call DeleteMasterData.
            bool result = false;
            do
            {
                try
                {
                    // 入力補正を行う
                    foreach (UdtMstBuzaiTekiyo buzaiTekiyo in this.boundBuzaiTekiyoList)
                    {
                        // A one-character code after trimming gets a leading zero in its _STR
                        // field: MEISHO_CD "5" gives MEISHO_CD_STR "05". Longer codes are left as
                        // they are.
                        if (KCommonTools.Trim(buzaiTekiyo.MEISHO_CD).Length == 1)
                        {
                            buzaiTekiyo.MEISHO_CD_STR = "0" + buzaiTekiyo.MEISHO_CD;
                        }
                        if (KCommonTools.Trim(buzaiTekiyo.TEKIYO_CD).Length == 1)
                        {
                            buzaiTekiyo.TEKIYO_CD_STR = "0" + buzaiTekiyo.TEKIYO_CD;
                        }
                    }

                    // データの削除用データ抽出(DBにデータはあったが更新日は空かどうか、削除フラグでデリートされたデータは明細テーブルから消える)
                    var deleteBuzaiTekiyoList = from item in this.boundBuzaiTekiyoList
                                                where Utilities.IsNull(item.UPDATE_CD) && (!Utilities.IsNull(item.INSERT_CD))
                                                select item;

                    // Rows with an INSERT_CD but no UPDATE_CD get UPDATE_FLG 2. The query is
                    // deferred, so the filter is applied as this loop runs.
                    foreach (UdtMstBuzaiTekiyo buzaiTekiyo in deleteBuzaiTekiyoList)
                    {
                        buzaiTekiyo.UPDATE_FLG = 2;
                    }

                    // 入力されたデータ抽出
                    var selectedBuzaiTekiyoList = from x in this.boundBuzaiTekiyoList
                                                  where !Utilities.IsNull(x.UPDATE_CD) || (!Utilities.IsNull(x.INSERT_CD) && !Utilities.IsNull(x.DELETE_FLG) && x.DELETE_FLG == 1)
                                                  select x;

                    // 新規入力行のデータを取得して、削除行のフラグを調整する
                    var addData = selectedBuzaiTekiyoList.Where(x => x.INSERT_CD == null && x.DELETE_FLG != 1).Count();
                    // selectedBuzaiTekiyoList is deferred too. After every DELETE_FLG is reset to
                    // 0, rows kept only by DELETE_FLG == 1 no longer match, and ElementAt in the
                    // next loop indexes the re-evaluated sequence, flagging its first addData rows
                    // in list order.
                    foreach (var item in selectedBuzaiTekiyoList)
                    {
                        // 新規行の場合は1、削除行(画面から削除、DB未登録)の場合は0、
                        // 削除行(画面から削除、DB登録行)は行削除が必要なので2にしておく。
                        item.DELETE_FLG = 0;
                    }
                    for (int i = 0; i < addData; i++)
                    {
                        selectedBuzaiTekiyoList.ElementAt(i).DELETE_FLG = 1;
                    }

                    // エラーチェック用
                    var validBuzaiTekiyoList = selectedBuzaiTekiyoList.Where(x => x.DELETE_FLG < 2);

                    // 重複データの確認
                    if (validBuzaiTekiyoList.Count() > 0)
                    {
                        // editBuzaiTekiyo runs only when at least one row remains. With none,
                        // result is still false here.
                        result = await this.editBuzaiTekiyo(validBuzaiTekiyoList);
                    }

                    // 削除対象データがなかった場合、処理は完了となる
                    if ((selectedBuzaiTekiyoList.Count() == 0) || (result && this.errFlg == 3 && this.cancelErrFlg))
                    {
                        result = true;
                    }
                    else
                    {
                        // The non-short-circuit & always calls DeleteMasterData, even when result
                        // is already false, and the final value is true only if both are true.
                        result = result & this.DeleteMasterData(selectedBuzaiTekiyoList, this.strMasterNm[10]);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends with false and an ERROR_012 dialog, and UpdateMasterData
                    // then keeps the screen open.
                    result = false;
                    this.LoggingManagerError(ex.Message, this.ApplicationTitle, ex);
                    await this.MessageBoxShowErrorAsync(Message.Error.ERROR_012.Replace("{0}", ex.Message));
                }
            } while (false);
            return result;
        }

    }
}
