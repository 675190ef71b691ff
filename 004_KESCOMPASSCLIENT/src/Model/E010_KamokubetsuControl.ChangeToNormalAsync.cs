/*
 * Takes the estimate screen out of the per-subject mode into the NORMAL processing mode, and
 * rebuilds the subject tree while editing is in progress. ChangeToNormalAsync commits any open
 * cell edit and saves pending changes. It then sends a mode change request, releases the subject
 * lock, closes the check windows, resets the panel and header to NORMAL, clears the tree and
 * spread, and reloads the estimate. LoadKamokubetsuMeisaiTreeAsync saves, fetches the tree list
 * and hands it to resetKamokubetsuTree. That method builds a single root node, picks the current
 * node and refreshes the spread through treeChangeActionAsync. Each step returns false on failure
 * and skips the steps after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別見積モード時の処理をまとめたクラス
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        #region 科目別モード遷移
        /// <summary>
        /// 科目別モード遷移
        /// </summary>
        /// <param name="requestAutoKaragyo">仮行 自動生成モードを指定のモードで処理を実行する</param>
        /// <remarks>
        /// 科目別見積モードに遷移する
        /// </remarks>
        /// <returns>処理結果</returns>
        public async Task<bool> ChangeToNormalAsync(bool requestAutoKaragyo)
        {
            //対象のスプレッド
            var selectSpread = this.Spread;

            //開いていた見積スプレッド、見積科目変更欄を編集確定
            if (selectSpread.ActiveCell != null && selectSpread.ActiveCell.IsEditing)
            {
                // Commit the cell edit before the row edit so the value still being typed reaches
                // the bound data; otherwise it would be lost when ItemsSource is cleared below.
                selectSpread.EditCommands.CommitCellEdit.Execute(null);
                selectSpread.EditCommands.CommitRowEdit.Execute(null);
            }

            //更新中は保存処理（さっきまで編集していたものの保存処理）
            if (IsUpdateFlg == true)
            {
                // The save runs only when IsUpdateFlg is true. A failed save returns false before
                // the mode change request is sent, so the screen has not been switched yet.
                if ((await WriteKamokubetsuDataAsync()) == false)
                {
                    return false;
                }
            }

            // The request carries the property number and KamokubetsuModeFlg 0, the value this
            // method uses when leaving the per-subject mode.
            WsChangeKamokubetsuModePrm prm = new WsChangeKamokubetsuModePrm();
            prm.BukenNo = Panel.BukenInfo.BUKEN_NO;
            prm.KamokubetsuModeFlg = 0;

            //科目別モードに切り替え
            if ((await ChangeKamokubetsuModeAsync(prm)) == false)
            {
                // On failure only the save above has happened; the lock, windows and screen state
                // are left as they were.
                return false;
            }

            //科目単位の排他を開放
            await KamokuHaitaUnLockAsync();

            // 配賦排他をOFFにセット
            Panel.IsKamokuHaitaOn = false;
            // Both the panel flag and HAITA_MODE_KBN in the property info are reset, after the
            // unlock call has completed.
            Panel.BukenInfo.HAITA_MODE_KBN = 0;

            //単価チェックウィンドウの閉じる処理
            if (winTankaCheck != null)
            {
                // Close only windows that are still loaded; the field is nulled either way, so no
                // stale window reference survives the mode change.
                if (winTankaCheck.IsLoaded == true)
                {
                    winTankaCheck.Close();
                }
                winTankaCheck = null;
            }

            //数量チェックウィンドウの閉じる処理
            if (winSuryoCheck != null)
            {
                if (winSuryoCheck.IsLoaded == true)
                {
                    winSuryoCheck.Close();
                }
                winSuryoCheck = null;
            }

            //固定枠配置の更新
            freeFixedBorder();

            //見積No、科目の見積に切り替え
            Panel.ShoriMode = E010_MitsumoriCommon.SHORI_MODE.NORMAL;

            //科目ヘッダの見積科目移動領域及び備考領域の表示時の設定
            Panel.ChangeKamokubetsuHeaderSetting();
            //見積物件画面の変動部の表示状態を見積科目モードに設定する
            Panel.ChangeModeVisibility();
            //ヘッダの表示状態を見積科目モードに設定する
            changeHeader(E010_MitsumoriCommon.SHORI_MODE.NORMAL);

            //科目tree、科目別見積をクリア
            Tree.ItemsSource = null;
            // Clearing ItemsSource alone leaves rows and columns in the grid, so RowCount and
            // Columns are reset as well.
            Spread.ItemsSource = null;
            //スプレッドの値が残ているのでクリア
            Spread.RowCount = 0;
            Spread.Columns.Clear();

            //ヘッダー値をクリア
            clearHeaderValue();

            // With option code KESCO_KOJI, RefreshMitsumori_OP5 is called and receives
            // requestAutoKaragyo; for every other option code the parameter is not used.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.KESCO_KOJI)
            {
                if (!(await Panel.RefreshMitsumori_OP5(requestAutoKaragyo)))
                {
                    return false;
                }
            }
            else
            {
                if (!(await Panel.RefreshMitsumori()))
                {
                    return false;
                }
            }

            //ステータスパスの再表示
            Win.ResetStatusPath();
            // CanExecute is called with TRANSITION and its return value is discarded.
            if (this.Panel.ViewModel.CmdKamokubetsuFunc != null)
            {
                this.Panel.ViewModel.CmdKamokubetsuFunc.CanExecute(E010_MitsumoriCommon.KAMOKUBETSU_FUNC.TRANSITION);
            }

            return true;
        }
        #endregion

        #region 科目木読込
        /// <summary>
        /// 科目木読込処理
        /// </summary>
        /// <remarks>
        /// 更新中の場合、編集内容を保存して科目別ツリーを再取得する
        /// </remarks>
        /// <returns>処理完了:true 失敗:false</returns>
        public async Task<bool> LoadKamokubetsuMeisaiTreeAsync()
        {
            // 更新中でなければ処理なし
            if (IsUpdateFlg == false)
            {
                // When not updating there is nothing to save or reload, and this counts as
                // success.
                return true;
            }

            try
            {
                // Panel and tree are disabled during save and reload; the finally block re-enables
                // them on every exit, including the early false returns and exceptions.
                Panel.IsEnabled = false;
                Tree.IsEnabled = false;

                // 見積スプレッド、見積科目変更欄を編集確定
                var selectSpread = this.Spread;
                if (selectSpread.ActiveCell != null && selectSpread.ActiveCell.IsEditing)
                {
                    selectSpread.EditCommands.CommitCellEdit.Execute(null);
                    selectSpread.EditCommands.CommitRowEdit.Execute(null);
                }

                // 保存処理
                if ((await WriteKamokubetsuDataAsync()) == false)
                {
                    return false;
                }

                // ツリーのリストの値を取得
                IEnumerable<UdtKamokubetsuMeisaiTreeRet> treeList = await getKamokubetsuMeisaiTreeAsync();
                // A null list means the fetch failed. The error dialog is shown and false
                // returned, although the save above has already been written.
                if (treeList == null)
                {
                    MessageBox.Show(Win, Resource.Message.EZ999_011,
                        Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // ツリーの再作成
                await resetKamokubetsuTree(treeList);

                return true;
            }
            finally
            {
                Tree.IsEnabled = true;
                Panel.IsEnabled = true;
            }
        }

        /// <summary>
        /// 科目別ツリー再作成
        /// </summary>
        /// <param name="treeList">科目ツリーリスト</param>
        private async Task<bool> resetKamokubetsuTree(IEnumerable<UdtKamokubetsuMeisaiTreeRet> treeList)
        {
            //見積科目ツリー作成
            try
            {
                //作成中はツリーの選択変更イベントを止める
                this.Tree.SelectedItemChanged -= this.KamokubetsuTree_SelectedItemChanged;

                //ツリーの第一ノードを作成
                //第一ノードに建物情報はない
                UdtKamokubetsuMeisaiTreeRet kamokubetsuNameTree = new UdtKamokubetsuMeisaiTreeRet();
                // The root node's name joins BUKEN_NM_1 and BUKEN_NM_2 with no separator, and its
                // code is TOP_NODE_STRING.
                kamokubetsuNameTree.KAMOKU_NM = string.Format("{0}{1}"
                                                              , this.Panel.BukenInfo.BUKEN_NM_1
                                                              , this.Panel.BukenInfo.BUKEN_NM_2);
                //コードは固定値
                kamokubetsuNameTree.KAMOKU_CD = TOP_NODE_STRING;

                VmTree<UdtKamokubetsuMeisaiTreeRet> kamokubetsuNode = new VmTree<UdtKamokubetsuMeisaiTreeRet>(kamokubetsuNameTree);
                kamokubetsuNode.IsExpanded = true;
                kamokubetsuNode.IsSelected = false;

                //ノードの子(科目ツリー)を追加
                //科目名ブランクの場合は、名称なしの固定文言を設定する
                IEnumerable<UdtKamokubetsuMeisaiTreeRet> targetTree =
                    treeList.Where(t => t.KAMOKU_NM == null || t.KAMOKU_NM.Equals(""))
                            .ToList();

                // Blank names are replaced on the same objects held by treeList, so the children
                // built below show the fixed no-name text.
                foreach (UdtKamokubetsuMeisaiTreeRet vi in targetTree)
                {
                    //固定値指定
                    vi.KAMOKU_NM = Resource.Display.TXT_NO_NAME; 
                }

                //科目コード順に表示
                kamokubetsuNode.Children = new ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>>(
                                               treeList
                                               .OrderBy(o => o.KAMOKU_CD)
                                               .ThenBy(o => o.REPORT_DAY)
                                               .Select(kamoku => new VmTree<UdtKamokubetsuMeisaiTreeRet>(kamoku))
                                               .ToList());

                // Children are sorted by KAMOKU_CD, then REPORT_DAY for equal codes, so two
                // entries with the same code appear in date order under the single root node.
                this.TreeData = new ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>>();
                this.TreeData.Add(kamokubetsuNode);

                // Tree ItemSource設定
                this.Tree.ItemsSource = this.TreeData;

                // The handler is reattached only after ItemsSource is set, so building the tree
                // raises no selection handling.
                this.Tree.SelectedItemChanged += this.KamokubetsuTree_SelectedItemChanged;

                // If the previous current node is a leaf (no children), the first child is chosen
                // that is not a common subject and not one of the two special building codes; in
                // any other case the root is used.
                if (this.CurrentNode != null && this.CurrentNode.Children == null)
                {
                    // 以下を除く最初の科目を選択
                    // 共通科目
                    // 科目別建物分類
                    // 科目別建物名称
                    ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> children =
                        this.TreeData.First().Children;

                    VmTree<UdtKamokubetsuMeisaiTreeRet> initFocusedTabNode =
                        children.Where(t => t.Tree.KYOUTSUU_KAMOKU_FLG == 0
                            && t.Tree.KAMOKU_CD != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.CONST_SPECIAL_CD_TATEMONO_BUNRUI
                            && t.Tree.KAMOKU_CD != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.CONST_SPECIAL_CD_TATEMONO_MEISHOU)
                        .DefaultIfEmpty(null)
                        .First();
                    // DefaultIfEmpty(null).First() yields null when no child qualifies, which
                    // falls back to the root node.
                    if (initFocusedTabNode == null)
                    {
                        this.CurrentNode = kamokubetsuNode;
                    }
                    else
                    {
                        this.CurrentNode = initFocusedTabNode;
                    }
                }
                else
                {
                    this.CurrentNode = kamokubetsuNode;
                }

                // 見積科目ノード選択状態でない場合は
                // 見積科目ノードを選択状態に遷移する
                if (this.CurrentNode.IsSelected == false)
                {
                    // For an unselected node, SelectedCancel is called on the tree with the node,
                    // then the spread is refreshed; that refresh result is ignored and true is
                    // returned. For an already selected node the refresh result itself is
                    // returned.
                    this.Tree.SelectedCancel(this.CurrentNode);
                    await treeChangeActionAsync(this.CurrentNode, this.CurrentNode);
                }
                else
                {
                    // 見積科目画面スプレッド部を最新情報で更新
                    return await treeChangeActionAsync(this.CurrentNode, this.CurrentNode);
                }

                return true;
            }
            finally
            {
                // Removing and then adding leaves one subscription whether the try block exited
                // before or after the handler was reattached.
                this.Tree.SelectedItemChanged -= this.KamokubetsuTree_SelectedItemChanged;
                this.Tree.SelectedItemChanged += this.KamokubetsuTree_SelectedItemChanged;
            }
        }
        #endregion
    }
}
