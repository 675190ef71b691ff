/*
 * Rebuilds the estimate panel after its data changes. Several public entry points differ only in
 * the flags they pass to RefreshMitsumoriMain. That method locks the breakdown tree and the header
 * checkboxes, reloads the tree data and re-selects the node matching the previous current node. It
 * then optionally sets haita, rebuilds the grid through the option-specific refresh path, resets
 * undo and restores the selection. A second path refreshes the tree and the grid concurrently.
 * Both paths share IsTreeChanging and the tree's IsEnabled state, which are set on entry and
 * released in finally blocks.
 */
#pragma warning disable CS0108
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;
using System.Windows.Threading;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// 見積の再表示
        /// </summary>
        /// <param name="afterUseFlg">後処理の使用フラグ</param>
        /// <returns>操作の成功可否</returns>
        public async Task<bool> RefreshMitsumori(bool afterUseFlg)
        {
            // Keeps the existing columns, sets haita and sends no automatic blank-row request;
            // whether the tree is unlocked afterwards depends on afterUseFlg.
            return await RefreshMitsumoriMain(afterUseFlg, false, true, false);
        }

        /// <summary>
        /// 見積の再表示（OP5）
        /// </summary>
        /// <param name="afterUseFlg">後処理の使用フラグ</param>
        /// <param name="requestAutoKaragyo">自動空行書込み要求フラグ</param>
        /// <returns>操作の成功可否</returns>
        public async Task<bool> RefreshMitsumori_OP5(bool afterUseFlg, bool requestAutoKaragyo)
        {
            // Same as RefreshMitsumori except that the blank-row request is forwarded, and only
            // the garretia option path receives it.
            return await RefreshMitsumoriMain(afterUseFlg, false, true, requestAutoKaragyo);
        }

        /// <summary>
        /// 見積の再表示（配賦の設定有無を指定）
        /// </summary>
        /// <param name="withHaita">配賦を設定するかどうか</param>
        /// <returns>操作の成功可否</returns>
        public async Task<bool> RefreshMitsumoriWithHaita(bool withHaita)
        {
            // Always runs the post-processing in finally and lets the caller skip haita.
            return await RefreshMitsumoriMain(true, false, withHaita, false);
        }

        /// <summary>
        /// 見積の再表示（列を再作成）
        /// </summary>
        /// <returns>操作の成功可否</returns>
        public async Task<bool> RefreshMitsumoriRemakeColumn()
        {
            // The only entry point that asks the grid refresh to rebuild its columns;
            // post-processing and haita are both on.
            return await RefreshMitsumoriMain(true, true, true, false);
        }

        /// <summary>
        /// 見積の再表示の本体
        /// </summary>
        /// <param name="afterUseFlg">後処理の使用フラグ</param>
        /// <param name="isRemakeColumn">列を再作成するかどうか</param>
        /// <param name="withHaita">配賦を設定するかどうか</param>
        /// <param name="requestAutoKaragyo">自動空行書込み要求フラグ</param>
        /// <returns>操作の成功可否</returns>
        private async Task<bool> RefreshMitsumoriMain(bool afterUseFlg, bool isRemakeColumn, bool withHaita, bool requestAutoKaragyo)
        {
            try
            {
                ((UIElement)uchiwakeTree).IsEnabled = false;
                // Marks the tree as changing for the whole reload; it is reset either on the
                // failure path below or in finally.
                IsTreeChanging = true;

                //ヘッダのチェックボックスのIsEnabled属性を変更
                changeHeaderEnable(false);

                // 明細ツリーデータ取得
                if (!await getMitsumoriTree())
                {
                    // The failure path restores the tree and header itself, because finally
                    // unlocks only when afterUseFlg is true and notUsing is false.
                    MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    ((UIElement)uchiwakeTree).IsEnabled = true;
                    IsTreeChanging = false;

                    //ヘッダのチェックボックスのIsEnabled属性を変更
                    changeHeaderEnable(true);

                    return false;
                }

                KSpreadGrid targetSpread = spread;
                // The first selected range is saved before the tree and grid are rebuilt and is
                // put back by RestoreCellRange at the end; with no selection nothing is saved.
                if (((GcSpreadGrid)targetSpread).SelectedRanges.Count > 0) ReserveCellRange(((GcSpreadGrid)targetSpread).SelectedRanges[0]);

                //// 画面右側の明細ツリー表示
                setUchiwakeTree();

                // 背景設定の画面表示操作を中止
                bgSettingViewCancel();

                // 選択行の内訳の行だて
                long? selectedUchiwakeNo = CurrentNode.Tree.UCHIWAKE_NO;
                long? selectedKariUchiwakeNo = CurrentNode.Tree.KARI_UCHIWAKE_NO;
                // Looks up the node matching the previous current row by uchiwake, kari uchiwake,
                // meisai and kari meisai numbers, so the same row is selected again in the freshly
                // loaded tree.
                VmTree<UdtReadBeshiOyaTreeRet> changeNode = DataControl.GetBeshiOyaTreeNode(selectedUchiwakeNo, selectedKariUchiwakeNo, CurrentNode.Tree.MEISAI_NO, CurrentNode.Tree.KARI_MEISAI_NO);
                // 変更ノードが見つからなかった場合
                if (null == changeNode)
                {
                    // 先頭に変更
                    changeNode = DataControl.BeshiOyaTreeData.First();
                }
                CurrentNode = changeNode;

                // From here on the flag mirrors afterUseFlg: when post-processing is off, it drops
                // to false now because finally will not reset it.
                IsTreeChanging = afterUseFlg;

                // 選択内容を一時的に解除
                uchiwakeTreeSelectedCancel(CurrentNode);

                if (withHaita && !IsReadOnly)
                {
                    // Passes the newly chosen node's uchiwake number as both arguments; skipped in
                    // read-only mode.
                    await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO, false);
                }

                //// 一覧を再作成
                bool isRefreshed;
                // The garretia option uses its own refresh path, which receives both
                // isRemakeColumn and the blank-row request; other options receive only
                // isRemakeColumn.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    isRefreshed = await refreshForRenewAsync_OP5(isRemakeColumn, requestAutoKaragyo);
                }
                else
                {
                    isRefreshed = await refreshForRenewAsync(isRemakeColumn);
                }

                if (!isRefreshed)
                {
                    // Returning here skips the header, undo and selection restoration; finally
                    // still runs.
                    return false;
                }

                // パネルのヘッダーを設定
                SetContentPaneHeader();

                //表示形式によって表示列の変更可否を切り替える
                if (ViewModel.ViewType == 3)
                {
                    // View type 3 locks the displayed-column choice; every other view type allows
                    // it.
                    CanChangeHyojiretsu = false;
                }
                else
                {
                    CanChangeHyojiretsu = true;
                }

                // undoとredoの編集
                mitUndoRedo.Reset();
                // Undo history is cleared and the reloaded state is pushed as its first entry, so
                // undo cannot step back past this refresh.
                PushUndo(true);

                //明細金額の再計算フラグを更新
                Win.ActivePanel.MitsumoriCalc.IsUpdateByOneOperation = false;

                // 選択行の復元
                if (selectedNo != null)
                {
                    // 明細No指定の場合
                    if (selectRow(selectedNo))
                    {
                        // selectedNo is cleared only after the row is found; if selectRow fails,
                        // it stays set.
                        selectedNo = null;
                    }
                }
                else
                {
                    // 全行追加の場合
                    if (!setSelectRange())
                    {
                        // With no explicit number and no range restored by setSelectRange, the
                        // grid's own default selection is applied.
                        spreadSelectRange(spread);
                    }
                }

                // 再表示完了後は「表示されている見出し行」の明細情報に注視する
                LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;
                // Reapplies the range saved before the rebuild.
                RestoreCellRange(targetSpread);
                return true;
            }
            finally
            {
                // Runs on success, failure and exceptions alike. Focus goes to the main window
                // first and then to the grid matching the processing mode; other modes leave focus
                // on the window.
                if (afterUseFlg && !notUsing)
                {
                    // 後処理
                    ((UIElement)uchiwakeTree).IsEnabled = true;
                    IsTreeChanging = false;

                    //フォーカスを、メインの画面に与える。
                    ((UIElement)Win).Focus();
                    switch (ShoriMode)
                    {
                        case SHORI_MODE.NORMAL:
                            // 一覧にフォーカスを与える
                            ((UIElement)spread).Focus();
                            break;
                        case SHORI_MODE.SHITA_MITSUMORI:
                            ((UIElement)shitaSpread).Focus();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ツリーと一覧を並行して再表示する非同期メソッド
        /// </summary>
        /// <param name="requestAutoKaragyo">自動空行書込み要求フラグ</param>
        /// <returns>操作の成功可否</returns>
        public async Task<bool> refreshMitsumoriTreeAsyncWithTree(bool requestAutoKaragyo)
        {
            try
            {
                ((UIElement)uchiwakeTree).IsEnabled = false;
                IsTreeChanging = true;
                // Held true for the whole concurrent refresh and reset in finally.
                TreeSelectedItemChangeCancelFlg = true;

                //ヘッダのチェックボックスのIsEnabled属性を変更
                changeHeaderEnable(false);

                // 背景設定の画面表示操作を中止
                bgSettingViewCancel();

                Task<bool>[] task = new Task<bool>[2];
                task[0] = refreshTreeForSeparate();
                bool treeRefreshFlg = true;
                bool aglinRowsFlg = false;
                // Both tasks are started before either is awaited, so the tree refresh and the
                // grid rebuild overlap instead of running one after the other.
                task[1] = refreshForRenewMainAsync(treeRefreshFlg, aglinRowsFlg, requestAutoKaragyo);
                await Task.WhenAll(task);

                // The bool results of the two tasks are not inspected; true is returned whenever
                // neither throws.
                return true;
            }
            finally
            {
                ((UIElement)uchiwakeTree).IsEnabled = true;
                // Unlike RefreshMitsumoriMain, this finally always unlocks the tree, resets both
                // flags, restores focus and re-enables the header checkboxes.
                IsTreeChanging = false;
                TreeSelectedItemChangeCancelFlg = false;

                switch (ShoriMode)
                {
                    case SHORI_MODE.NORMAL:
                        // 一覧にフォーカスを与える
                        ((UIElement)spread).Focus();
                        break;
                    case SHORI_MODE.SHITA_MITSUMORI:
                        ((UIElement)shitaSpread).Focus();
                        break;
                }

                //ヘッダのチェックボックスのIsEnabled属性を変更
                changeHeaderEnable(true);
            }
        }

        /// <summary>
        /// ツリーのみ更新
        /// </summary>
        /// <returns>ツリー表示更新成功:true, 失敗-操作中止:false</returns>
        public async Task<bool> RefreshTree()
        {
            // Refreshes only the tree, without locking it or touching the grid.
            return await refreshTreeForSeparate();
        }


        /// <summary>
        /// 見積の再表示（後処理あり、OP5）
        /// </summary>
        /// <param name="requestAutoKaragyo">自動空行書込み要求フラグ</param>
        /// <returns>操作の成功可否</returns>
        public async Task<bool> RefreshMitsumori_OP5(bool requestAutoKaragyo)
        {
            // Fixes afterUseFlg to true, so the finally block of RefreshMitsumoriMain unlocks the
            // tree and restores focus unless notUsing is set.
            return await RefreshMitsumori_OP5(true, requestAutoKaragyo);
        }

    }
}

#pragma warning restore CS0108
