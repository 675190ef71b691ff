/*
 * Handles a change of selection in the account-item tree and reloads the spreadsheet to match. It
 * also saves pending edits and switches the sheet back to summary data. Each of the three
 * selection handlers sets CurrentNode and disables the panel, the tree and both groups inside a
 * try block whose finally re-enables them. It then loads summary data for a node with children, or
 * detail data for a leaf. If the load fails, the tree selection and CurrentNode roll back to the
 * old node; if it succeeds, the status path and DataKbn are set, the sheet is locked when
 * read-only or without the placement lock, and the undo history restarts. Only the first handler
 * requests that lock through KamokuHaitaLockAsync, and StoreAndReloadData commits edits, writes
 * changes and rebinds the sheet to a fresh summary view.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Design;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Resources;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別内訳書コントロールクラス
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目TreeViewのノードが選択された。
        /// </summary>
        /// <param name="newNode">新しく選択されたノード</param>
        /// <param name="oldNode">元々選択されていたノード</param>
        public async System.Threading.Tasks.Task<bool> ChangedTreeViewSelectedNode(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {
            // ret becomes true only after the undo history is reset; every early return passes
            // false, and an exception propagates without returning a value.
            bool ret = false;

            // 先にコントロールを切り替えておく。
            this.CurrentNode = newNode;
            // 他端末のロックを解除する
            this.Panel.IsKamokuHaitaOn = false;

            // The finally block re-enables the controls and leaves the high-load state on every
            // exit, including the early returns after a failed load and any exception.
            try
            {
                //高負荷状態突入
                changeScreenStateOnHighLoadProc(false);

                // Disabling the tree and panel while the awaits run keeps the user from picking
                // another node or editing before this load finishes.
                this.Panel.IsEnabled = false;
                this.Tree.IsEnabled = false;
                this.Panel.GrpKamoku_1.IsEnabled = false;
                this.Panel.GrpKamoku_2.IsEnabled = false;

                // A null Children collection marks a leaf (detail item); any non-null collection,
                // even an empty one, is treated as a summary level.
                if (CurrentNode.Children == null)
                {
                    // 内訳選択状態
                    UdtKamokubetsuMeisaiListRet listData = new UdtKamokubetsuMeisaiListRet();
                    listData.BUKEN_NO = Panel.BukenInfo.BUKEN_NO;
                    listData.SHUMOKU_CD = CurrentNode.Tree.SHUMOKU_CD;
                    listData.KAMOKU_CD = CurrentNode.Tree.KAMOKU_CD;
                    // The stored lock result decides further down whether the sheet stays
                    // editable.
                    Panel.IsKamokuHaitaOn = await KamokuHaitaLockAsync(listData, true);

                    if (!this.Panel.IsKamokuHaitaOn)
                    {
                        // 科目配置情報解除(全科目非選択)
                        listData.KAMOKU_CD = TOP_NODE_STRING;
                        // When the item lock is refused, the request is repeated with
                        // TOP_NODE_STRING as the item code and its result is discarded, so
                        // IsKamokuHaitaOn stays false and the sheet ends up locked.
                        await KamokuHaitaLockAsync(listData, true);
                    }
                }
                else
                {
                    // 科目階層非選択 明細モードのみで使用
                    UdtKamokubetsuMeisaiListRet listData = new UdtKamokubetsuMeisaiListRet();
                    listData.BUKEN_NO = Panel.BukenInfo.BUKEN_NO;
                    listData.SHUMOKU_CD = CurrentNode.Tree.SHUMOKU_CD;
                    listData.KAMOKU_CD = TOP_NODE_STRING;
                    // A summary node requests the lock with TOP_NODE_STRING in place of a real
                    // item code, and that result alone decides whether the sheet is editable.
                    Panel.IsKamokuHaitaOn = await KamokuHaitaLockAsync(listData, true);
                }

                // ステータスバーの文字列
                string path = null;

                if (CurrentNode.Children != null) // 集計データを取得して表示
                {
                    // A failed load returns early, skipping the status path, DataKbn, sheet lock
                    // and undo reset, so those keep their values from the previous selection while
                    // finally still re-enables the controls.
                    if (await showShukeiDataAsync() == false)
                    {
                        // 項目の表示取得に失敗したら戻す
                        this.Tree.SelectedCancel(oldNode);
                        // Restoring CurrentNode after SelectedCancel keeps the field in step with
                        // the selection the tree shows again.
                        this.CurrentNode = oldNode;
                        ret = false;
                        return ret;
                    }
                    // A summary node named "A" shows "/A" in the status bar.
                    path = string.Format("/{0}", CurrentNode.Tree.KAMOKU_NM);
                    this.Win.SetStatusPath(path);
                    // 内訳として使用
                    this.Panel.DataKbn = E010_MitsumoriCommon.DATA_KBN.UCHIWAKE;
                }
                else // 明細データを取得して表示
                {
                    if (await showKamokubetsuData(CurrentNode.Tree) == false)
                    {
                        // 項目の表示取得に失敗したら戻す
                        this.Tree.SelectedCancel(oldNode);
                        this.CurrentNode = oldNode;
                        ret = false;
                        return ret;
                    }
                    // The prefix is the name of the first root in TreeData, not the leaf's own
                    // parent; a leaf "B" with first root "A" gives "/A/B". First() throws if
                    // TreeData is empty.
                    path = string.Format("/{0}/{1}",TreeData.First().Tree.KAMOKU_NM,CurrentNode.Tree.KAMOKU_NM);
                    this.Win.SetStatusPath(path);
                    // 明細として使用
                    this.Panel.DataKbn = E010_MitsumoriCommon.DATA_KBN.MEISAI;
                }

                // 条件より配置ロックする
                if (this.Panel.IsReadOnly || this.Panel.IsKamokuHaitaOn == false)
                {
                    // This method only ever sets Locked to true and never clears it, so on the
                    // editable path the lock state left by the load call stands.
                    this.Spread.Locked = true;
                }
                // UNDO/REDO をリセットする
                this.kamokuUndoRedo.Reset();
                // Resetting first and then pushing a snapshot makes the freshly loaded data the
                // base of the undo history, so undo cannot step back into another node's data.
                this.PushUndo(true);

                ret = true;

            }
            finally
            {
                this.Panel.GrpKamoku_1.IsEnabled = true;
                this.Panel.GrpKamoku_2.IsEnabled = true;
                this.Tree.IsEnabled = true;
                this.Panel.IsEnabled = true;
                //高負荷状態脱出
                changeScreenStateOnHighLoadProc(true);
            }
            return ret;
        }

        /// <summary>
        /// 科目TreeViewのノードが選択された。
        /// </summary>
        /// <param name="newNode">新しく選択されたノード</param>
        /// <param name="oldNode">元々選択されていたノード</param>
        public async System.Threading.Tasks.Task<bool> ChangedTreeViewSelectedNodeSimulation(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {
            // Follows the same flow as ChangedTreeViewSelectedNode but uses the simulation loaders
            // and never requests a placement lock.
            bool ret = false;

            // 先にコントロールを切り替えておく。
            this.CurrentNode = newNode;
            // 他端末のロックを解除する
            this.Panel.IsKamokuHaitaOn = false;

            try
            {
                //高負荷状態突入
                changeScreenStateOnHighLoadProc(false);

                this.Panel.IsEnabled = false;
                this.Tree.IsEnabled = false;
                this.Panel.GrpKamoku_1.IsEnabled = false;
                this.Panel.GrpKamoku_2.IsEnabled = false;

                // ステータスバーの文字列
                string path = null;

                if (CurrentNode.Children != null) // 集計データを取得して表示
                {
                    // DataKbn is set before the load here, unlike the first handler, so it stays
                    // changed even when the load fails and the selection is rolled back.
                    this.Panel.DataKbn = E010_MitsumoriCommon.DATA_KBN.UCHIWAKE;
                    if (await showSimShukeiDataAsync() == false)
                    {
                        // 項目の表示取得に失敗したら戻す
                        this.Tree.SelectedCancel(oldNode);
                        this.CurrentNode = oldNode;
                        ret = false;
                        return ret;
                    }
                    path = string.Format("/{0}", CurrentNode.Tree.KAMOKU_NM);
                    this.Win.SetStatusPath(path);
                }
                else // 明細データを取得して表示
                {
                    this.Panel.DataKbn = E010_MitsumoriCommon.DATA_KBN.MEISAI;
                    if (await showSimKamokubetsuData(CurrentNode.Tree) == false)
                    {
                        // 項目の表示取得に失敗したら戻す
                        this.Tree.SelectedCancel(oldNode);
                        this.CurrentNode = oldNode;
                        ret = false;
                        return ret;
                    }
                    path = string.Format("/{0}/{1}", TreeData.First().Tree.KAMOKU_NM, CurrentNode.Tree.KAMOKU_NM);
                    this.Win.SetStatusPath(path);
                }

                // 条件より配置ロックする
                if (this.Panel.IsReadOnly || this.Panel.IsKamokuHaitaOn == false)
                {
                    // Since this handler requested no lock and cleared IsKamokuHaitaOn at its
                    // start, the sheet ends locked unless the flag is set to true during the
                    // awaited load.
                    this.Spread.Locked = true;
                }
                // UNDO/REDO をリセットする
                this.kamokuUndoRedo.Reset();
                this.PushUndo(true);

                ret = true;

            }
            finally
            {
                this.Panel.GrpKamoku_1.IsEnabled = true;
                this.Panel.GrpKamoku_2.IsEnabled = true;
                this.Tree.IsEnabled = true;
                this.Panel.IsEnabled = true;
                //高負荷状態脱出
                changeScreenStateOnHighLoadProc(true);
            }
            return ret;
        }

        /// <summary>
        /// 科目TreeViewのノードが選択された。
        /// </summary>
        /// <param name="newNode">新しく選択されたノード</param>
        /// <param name="oldNode">元々選択されていたノード</param>
        public async System.Threading.Tasks.Task<bool> ChangedTreeViewSelectedNodeShita(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {
            // Same flow as ChangedTreeViewSelectedNodeSimulation, differing only in the Shita
            // loaders it awaits.
            bool ret = false;

            // 先にコントロールを切り替えておく。
            this.CurrentNode = newNode;
            // 他端末のロックを解除する
            this.Panel.IsKamokuHaitaOn = false;

            try
            {
                //高負荷状態突入
                changeScreenStateOnHighLoadProc(false);

                this.Panel.IsEnabled = false;
                this.Tree.IsEnabled = false;
                this.Panel.GrpKamoku_1.IsEnabled = false;
                this.Panel.GrpKamoku_2.IsEnabled = false;

                // ステータスバーの文字列
                string path = null;

                if (CurrentNode.Children != null) // 集計データを取得して表示
                {
                    this.Panel.DataKbn = E010_MitsumoriCommon.DATA_KBN.UCHIWAKE;
                    if (await showShitaShukeiDataAsync() == false)
                    {
                        // 項目の表示取得に失敗したら戻す
                        this.Tree.SelectedCancel(oldNode);
                        this.CurrentNode = oldNode;
                        ret = false;
                        return ret;
                    }
                    path = string.Format("/{0}", CurrentNode.Tree.KAMOKU_NM);
                    this.Win.SetStatusPath(path);
                }
                else // 明細データを取得して表示
                {
                    this.Panel.DataKbn = E010_MitsumoriCommon.DATA_KBN.MEISAI;
                    if (await showShitaKamokubetsuData(CurrentNode.Tree) == false)
                    {
                        // 項目の表示取得に失敗したら戻す
                        this.Tree.SelectedCancel(oldNode);
                        this.CurrentNode = oldNode;
                        ret = false;
                        return ret;
                    }
                    path = string.Format("/{0}/{1}", TreeData.First().Tree.KAMOKU_NM, CurrentNode.Tree.KAMOKU_NM);
                    this.Win.SetStatusPath(path);
                }

                // 条件より配置ロックする
                if (this.Panel.IsReadOnly || this.Panel.IsKamokuHaitaOn == false)
                {
                    this.Spread.Locked = true;
                }
                // UNDO/REDO をリセットする
                this.kamokuUndoRedo.Reset();
                this.PushUndo(true);

                ret = true;

            }
            finally
            {
                this.Panel.GrpKamoku_1.IsEnabled = true;
                this.Panel.GrpKamoku_2.IsEnabled = true;
                this.Tree.IsEnabled = true;
                this.Panel.IsEnabled = true;
                //高負荷状態脱出
                changeScreenStateOnHighLoadProc(true);
            }
            return ret;
        }

        /// <summary>
        /// Spreadのデータを保存し集計データを取得し表示する
        /// 見積モードにて使用
        /// </summary>
        public async System.Threading.Tasks.Task<bool> StoreAndReloadData()
        {
            // The local alias and this.Spread refer to the same grid; later lines use both.
            GC_CLIENT_CUSTOM.KSpreadGrid spread = this.Spread;

            if (spread.ActiveCell != null)
            {
                // The cell edit is committed before the row edit, so the typed value reaches the
                // bound row before the write below reads the data.
                if (spread.ActiveCell.IsEditing == true)
                {
                    // 編集状態なら確定。
                    spread.EditCommands.CommitCellEdit.Execute(null);
                    spread.EditCommands.CommitRowEdit.Execute(null);
                }
            }

            if (this.IsUpdateFlg == true)
            {
                // If the write fails, the method returns false with the sheet still bound to its
                // current view and data.
                if (await WriteKamokubetsuDataAsync() == false)
                {
                    return false;
                }
            }
            // Summary data is fetched only when none is held; existing ShukeiData is reused as it
            // is.
            if (this.ShukeiData == null)
            {
                if ((await getShukeiDataAsync()) == false)
                {
                    return false;
                }
            }

            // The summary view is always locked, unlike the selection handlers, which check the
            // read-only and placement-lock state.
            spread.Locked = true;

            freeFixedBorder();

            this.setShukeiColumn();

            // Clearing the detail data and view after the write leaves only the summary view bound
            // from here on.
            this.MeisaiData = null;    // 明細内部データを破棄する。
            this.MeisaiView = null;    // 明細ビューを破棄する。
            this.ShukeiView = this.MakeShukeiView();

            // ビューを集計データに切り替え。
            this.Spread.ItemsSource = this.ShukeiView;

            // アクティブセルだけ更新しないといけないので、とりあえず下記を追加
            if (this.Spread.ActiveCell != null)
            {
                // After ItemsSource is swapped, the active cell is scrolled into view with nearest
                // positioning, so it stays visible in the new view.
                this.Spread.ShowCell(Spread.ActiveRowIndex, Spread.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }

            // 編集ボタンの状態更新
            this.setHeaderValue(this.Panel.SelKamokuKbn_1);
            // Both header groups are refreshed, one for each selected item class.
            this.setHeaderValue(this.Panel.SelKamokuKbn_2);

            // true is returned only after the write, the fetch and the view switch have all
            // finished.
            return true;
        }
    }
}
