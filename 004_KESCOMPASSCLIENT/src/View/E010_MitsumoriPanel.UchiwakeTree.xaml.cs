/*
 * Manages the estimate panel's breakdown tree and the navigation around it. The tree is rebuilt
 * from treeDataList under one level-0 root while keeping each node's expanded state, and nodes can
 * be searched for, dropped onto other nodes, or moved to (up, down, top, sibling, neighbouring
 * detail level). Moving never changes data directly: it sets IsSelected on the target node, and
 * the tree's selection handling then loads that node's details. The methods share treeData,
 * DataKbn and the UchiwakeData and MeisaiData lists. Node deletion and the choice of the spread's
 * context menu also depend on DataKbn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Collections.ObjectModel;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon;
using Infragistics.Controls.Charts;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 定数
        /// <summary>IPCエスコンパス ツリーメニューキー  内訳</summary>
        private const string CONTEXT_ESCORT_UCHIWAKE = "conMenuEscortU";
        /// <summary>IPCエスコンパス ツリーメニューキー  明細</summary>
        private const string CONTEXT_ESCORT_MEISAI = "conMenuEscortM";
        /// <summary>IPCエスコンパス ツリーメニューキー  明細_All</summary>
        private const string CONTEXT_ESCORT_MEISAI_ALL = "conMenuMeisaiAll";
        /// <summary>IPCコンパス ツリーメニューキー  内訳</summary>
        private const string CONTEXT_COMPASS_UCHIWAKE = "conMenuCompassU";
        /// <summary>IPCコンパス ツリーメニューキー  明細</summary>
        private const string CONTEXT_COMPASS_MEISAI = "conMenuCompassM";
        #endregion

        /// <summary>
        /// 内訳メニューの階層移動（上へ・下へ）: 見積入力画面の階層移動コマンド（E010_010_KaisoIdo）を実行する
        /// </summary>
        private void cMenuComUKaisoIdo_Click(object sender, RoutedEventArgs e)
        {
            // The sender's Name picks the parameter: only "cMenuComUKaisoIdoUp" gives the up
            // parameter, and any other menu item gives the down parameter.
            var vm = this.Win.MitViewModel;
            object prm = ((FrameworkElement)sender).Name == "cMenuComUKaisoIdoUp" ? vm.PrmKaisoIdoUp : vm.PrmKaisoIdoDown;
            // The command is run only when it is present and CanExecute accepts the parameter, so
            // a missing or disabled command does nothing.
            if (vm.CmdCmdKaisoIdo != null && vm.CmdCmdKaisoIdo.CanExecute(prm))
            {
                vm.CmdCmdKaisoIdo.Execute(prm);
            }
        }

        #region ツリー関連処理
        #region 内訳ツリードロップ処理
        /// <summary>
        /// 内訳ツリーのノードをドロップ先へ移動する(非同期)
        /// </summary>
        /// <param name="srcNode">移動元ノード</param>
        /// <param name="dstNode">移動先ノード</param>
        /// <returns>移動可否</returns>
        async Task<bool> dropTreeNodeAsync(VmTree<UdtReadBeshiOyaTreeRet> srcNode, VmTree<UdtReadBeshiOyaTreeRet> dstNode)
        {
            // 移動先が親に被っていないかチェック
            if (isParent(srcNode, dstNode))
            {
                // Dropping a node beneath itself is refused locally, before any destination check
                // or move is started.
                MessageBox.Show(Message.mwE010_008, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            // 移動先が有効か確認してから、内訳ツリーを移動先へ移す
            if (!await this.CheckDropDestination(srcNode, dstNode))
            {
                // CheckDropDestination runs before MoveBesiOyaTree, so an invalid destination
                // stops the drop before anything is moved.
                return false;
            }
            return await this.MoveBesiOyaTree(dstNode);
        }

        /// <summary>
        /// 子ノード判定
        /// </summary>
        /// <param name="target">移動元</param>
        /// <param name="child">移動先</param>
        /// <returns>判定結果</returns>
        private bool isParent(VmTree<UdtReadBeshiOyaTreeRet> target, VmTree<UdtReadBeshiOyaTreeRet> child)
        {
            // Only the ancestors of child are compared, not child itself; the walk goes upward
            // through OYA_UCHIWAKE_NO lookups.
            VmTree<UdtReadBeshiOyaTreeRet> cusor = child;
            while (true)
            {
                VmTree<UdtReadBeshiOyaTreeRet> parentTmp = DataControl.GetBeshiOyaTreeNode(cusor.Tree.OYA_UCHIWAKE_NO);
                // Reaching a level-0 node ends the walk, because the root is never a breakdown
                // that could be moved.
                if (parentTmp.Tree.TREE_LEVEL == 0)
                {
                    break;
                }
                else if (target.Tree.BUKEN_NO == parentTmp.Tree.BUKEN_NO && target.Tree.UCHIWAKE_NO == parentTmp.Tree.UCHIWAKE_NO && target.Tree.KARI_UCHIWAKE_NO == parentTmp.Tree.KARI_UCHIWAKE_NO)
                {
                    return true;
                }

                cusor = parentTmp;
            }
            return false;
        }
        #endregion
        #endregion
        #region ツリー関連処理
        /// <summary>
        /// 内訳ツリー中任意のノードに行くアクション
        /// </summary>
        /// <param name="uchiwakeNo">対象内訳番号</param>
        /// <returns>対象ノード</returns>
        private VmTree<UdtReadBeshiOyaTreeRet> findTreeNode(long? uchiwakeNo)
        {
            // The search starts at the first entry of treeData, which setUchiwakeTree fills with
            // the single root, so treeData must not be empty.
            return findTreeNode(uchiwakeNo, treeData.First());
        }

        /// <summary>
        /// 内訳ツリー中任意のノードに行くアクション
        /// </summary>
        /// <param name="uchiwakeNo">対象内訳番号</param>
        /// <param name="node">ノード</param>
        /// <returns>対象ノード</returns>
        private VmTree<UdtReadBeshiOyaTreeRet> findTreeNode(long? uchiwakeNo, VmTree<UdtReadBeshiOyaTreeRet> node)
        {
            // This is a depth-first, pre-order search: the node itself is checked before its
            // children, and the first match in child order wins.
            if (node.Tree.UCHIWAKE_NO == uchiwakeNo)
            {
                return node;
            }
            if (node.Children == null)
            {
                return null;
            }
            VmTree<UdtReadBeshiOyaTreeRet> down = null;
            foreach (var child in node.Children)
            {
                down = findTreeNode(uchiwakeNo, child);
                if (down != null)
                {
                    return down;
                }
            }
            return null;
        }

        #region 内訳ツリーの新規作成
        /// <summary>
        /// 内訳ツリーを作成する
        /// </summary>
        private void setUchiwakeTree()
        {
            // 変更前の展開状態
            Dictionary<long?, VmTree<UdtReadBeshiOyaTreeRet>> expandState = null;
            // On the first build treeData is still null, so no earlier state exists and nodes keep
            // the expansion CreateUchiwakeTree gives them.
            if (treeData != null)
            {
                expandState = toNodeDictionary(treeData);
            }

            // 項目名：内訳ツリー（総合）
            VmTree<UdtReadBeshiOyaTreeRet> uchiwakeAll = new VmTree<UdtReadBeshiOyaTreeRet>(new UdtReadBeshiOyaTreeRet
            {
                BUKEN_NO = BukenInfo.BUKEN_NO,
                LOGIN_ID = UserId,
                UCHIWAKE_NM = BukenInfo.BUKEN_NM_1 + BukenInfo.BUKEN_NM_2,
                UCHIWAKE_SHUBETSU_KBN = 3,
                TREE_LEVEL = 0
            });

            uchiwakeAll.IsExpanded = true;

            // A number of 1 is passed only in GYOUSHABETSU mode; every other mode passes null.
            int? sNO = null;
            if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                sNO = 1;
            }
            // The root's children come from the flat treeDataList, and Display.TXT_NO_NAME is
            // passed along for building the nodes.
            uchiwakeAll.Children = TreeUtility.CreateUchiwakeTree(treeDataList, Display.TXT_NO_NAME , sNO);

            treeData = new ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>>();
            treeData.Add(uchiwakeAll);

            // The rebuilt nodes take their expansion from the old node with the same key, and new
            // keys start expanded. The root is keyed -1 in both dictionaries, so its earlier state
            // overrides the true set above.
            if (expandState != null)
            {
                Dictionary<long?, VmTree<UdtReadBeshiOyaTreeRet>> dic = toNodeDictionary(treeData);
                foreach (var kvp in dic)
                {
                    if (expandState.ContainsKey(kvp.Key))
                    {
                        kvp.Value.IsExpanded = expandState[kvp.Key].IsExpanded;
                    }
                    else
                    {
                        kvp.Value.IsExpanded = true;
                    }
                }
            }
            
            try
            {
                // An unpinned pane has its tree grid parked in unVisibleTreeArea while ItemsSource
                // is replaced.
                if (!treeContent.IsPinned)
                {
                    treeContent.Content = null;
                    unVisibleTreeArea.Content = uchiwakeTreeGrid;
                }

                uchiwakeTree.ItemsSource = treeData;
            }
            finally
            {
                // Because this runs in finally, the grid returns to treeContent even if the
                // assignment throws. A pinned pane still holds the grid and is left as it is.
                if (treeContent.Content == null)
                {
                    unVisibleTreeArea.Content = null;
                    treeContent.Content = uchiwakeTreeGrid;
                }
            }
        }

        /// <summary>
        /// 展開状態の保持用で返すデータ（UCHIWAKE_NOで参照）
        /// 再帰関数
        /// </summary>
        /// <param name="vmTree">展開用</param>
        /// <returns>展開済みデータ</returns>
        private Dictionary<long?, VmTree<UdtReadBeshiOyaTreeRet>> toNodeDictionary(ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> vmTree)
        {
            Dictionary<long?, VmTree<UdtReadBeshiOyaTreeRet>> dicNode = new Dictionary<long?, VmTree<UdtReadBeshiOyaTreeRet>>();
            return toNodeDictionary(dicNode, vmTree);
        }

        /// <summary>
        /// 展開状態の保持用で返すデータ（UCHIWAKE_NOで参照）
        /// 再帰関数
        /// </summary>
        /// <param name="dicNode">対象辞書</param>
        /// <param name="vmTree">処理ツリー</param>
        /// <returns>展開済みデータ</returns>
        private Dictionary<long?, VmTree<UdtReadBeshiOyaTreeRet>> toNodeDictionary(Dictionary<long?, VmTree<UdtReadBeshiOyaTreeRet>> dicNode, ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> vmTree)
        {
            long? uchiwakeNo;
            foreach (var node in vmTree)
            {
                // 内訳番号の無いノードはルート以外対象外
                if (node.Tree.UCHIWAKE_NO == null && node.Tree.TREE_LEVEL != 0)
                {
                    continue;
                }

                // The root has no UCHIWAKE_NO and is stored under -1. Other nodes without a number
                // were skipped above, along with their whole subtree.
                uchiwakeNo = node.Tree.UCHIWAKE_NO != null ? node.Tree.UCHIWAKE_NO : -1;
                // When a number occurs twice, the first node found is kept and only its subtree is
                // walked; the later node and its children are ignored.
                if (!dicNode.ContainsKey(uchiwakeNo))
                {
                    dicNode.Add(uchiwakeNo, node);
                    if (node.Children != null)
                    {
                        toNodeDictionary(dicNode, node.Children);
                    }
                }
            }
            return dicNode;
        }
        #endregion
        #endregion

        #region ツリーノードの移動
        #region 移動処理プログラム
        /// <summary>
        /// 選択されている内訳ツリーを移動する
        /// TreeContext
        /// </summary>
        public async Task<bool> MoveTreeAsync(E010_MitsumoriCommon.MOVE_TREE kbn)
        {
            // 内訳ツリーの移動は、移動の種類ごとに MoveBesiOyaTreeNode が行う
            return await this.MoveBesiOyaTreeNode(kbn);
        }

        /// <summary>
        /// 内訳ツリーを移動する（上）
        /// MoveTree
        /// </summary>
        /// <param name="udtTree">対称ノード</param>
        /// <returns>移動可否</returns>
        async private Task<bool> moveUpperNode(UdtReadBeshiOyaTreeRet udtTree)
        {
            // The level move itself is E010_010_KaisoIdo's (KaisoIdo); this goes to the node above
            // and shows its details.
            try
            {
                // 親情報を設定
                VmTree<UdtReadBeshiOyaTreeRet> currentParent = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO);

                // Both lookups pass the node's own KARI_UCHIWAKE_NO along with the parent numbers.
                VmTree<UdtReadBeshiOyaTreeRet> srchNode;
                // A breakdown node goes to its parent breakdown; a detail node goes to its parent
                // detail, or to the breakdown when it has none.
                if (udtTree.MEISAI_NO == null)
                {
                    srchNode = currentParent;
                }
                else
                {
                    srchNode = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, udtTree.OYA_MEISAI_NO, udtTree.KARI_MEISAI_NO) ?? currentParent;
                }
                // A null result means neither the parent detail nor the parent breakdown was
                // found. False is then returned without a message.
                if (srchNode == null)
                {
                    return false;
                }

                // 明細再表示: selecting the node makes the tree load its details
                // (uchiwakeTree_SelectedItemChanged -> RenewCurrentNodeAsync).
                srchNode.IsSelected = true;
                return true;
            }
            catch (Exception)
            {
                // 異常事態
                MessageBox.Show(Message.mwE010_013, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                // Any exception during the lookup is reported with mwE010_013 and treated as a
                // failed move.
                return false;
            }
        }

        /// <summary>
        /// 内訳ツリーを移動する（下）
        /// MoveTree
        /// </summary>
        /// <returns>移動可否</returns>
        async private Task<bool> moveUnderNode()
        {
            // 選択中のノード
            UdtReadBeshiOyaTreeRet udtTree = (Tree.SelectedItem as VmTree<UdtReadBeshiOyaTreeRet>)?.Tree;

            // This is also null when the selected item is not a VmTree<UdtReadBeshiOyaTreeRet>.
            if (udtTree == null)
            {
                // 選択ノードが無い場合
                return false;
            }

            try
            {
                // The node below is the active row's: a breakdown row's node is selected (the tree
                // then loads its details), a detail row's lower details are loaded and shown.
                if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                {
                    // The target is read from the spread's active row rather than from the tree
                    // selection.
                    UdtIOUchiwakeInf uchiwake = DataControl.GetUMainKihon(spread, spread.ActiveRowIndex, false);
                    VmTree<UdtReadBeshiOyaTreeRet> otherNode = uchiwake == null ? null : DataControl.GetBeshiOyaTreeNode(uchiwake.UCHIWAKE_NO);
                    // This fails when the active row has no breakdown data or its number has no
                    // node in the tree.
                    if (otherNode == null)
                    {
                        return false;
                    }
                    otherNode.IsSelected = true;
                    return true;
                }

                UdtIOMeisaiInf meisai = DataControl.GetMMainKihon(spread, spread.ActiveRowIndex, false);
                // A detail row goes down only when CanHaveMeisaiChild allows child details;
                // otherwise false is returned.
                if (meisai == null || !DataControl.CanHaveMeisaiChild(meisai))
                {
                    return false;
                }
                // The result of ShowMeisaiChildAsync becomes the move result.
                return await this.ShowMeisaiChildAsync(meisai);
            }
            catch (Exception)
            {
                // 異常事態
                MessageBox.Show(Message.mwE010_014, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                // Any exception is reported with mwE010_014 and treated as a failed move.
                return false;
            }
        }

        /// <summary>
        /// 内訳ツリーを移動する（最上）
        /// MoveTree
        /// </summary>
        /// <param name="udtTree">対象ノード</param>
        private void moveTreeTop(UdtReadBeshiOyaTreeRet udtTree)
        {
            // The root is already the top, so selecting it again is skipped.
            if (udtTree.TREE_LEVEL == 0)
            {
                return;
            }
            // The first entry of treeData is the root that setUchiwakeTree creates.
            var tmp = treeData.First();
            tmp.IsSelected = true;
        }

        /// <summary>
        /// 明細の階層を移動する
        /// </summary>
        /// <param name="direction">移動方向</param>
        /// <returns>移動可否</returns>
        private async Task<bool> moveMeisaiKaiso(bool direction)
        {
            // The tree's UP case passes false and its DOWN case true. In a child detail level the
            // previous or next detail of that level that has details under it is opened
            // (SetMeisaiByOyaWsMeisaiNoAsync); with none, false lets the tree select its
            // neighbouring node. The level move is the KaisoIdo command's own.
            var oya = this.DataKbn != E010_MitsumoriCommon.DATA_KBN.MEISAI || (this.OyaMeisaiNo == null && this.OyaKariMeisaiNo == null) ? null
                : this.MeisaiData.MeisaiList.FirstOrDefault(A => A.MEISAI_NO == this.OyaMeisaiNo && A.KARI_MEISAI_NO == this.OyaKariMeisaiNo);
            // oya is found only in MEISAI mode with at least one parent detail number set, and
            // only when both MEISAI_NO and KARI_MEISAI_NO match.
            if (oya == null) { return false; }
            // Candidates are rows not marked "D" that share oya's parent numbers and have at least
            // one undeleted row under them, matched by either MEISAI_NO or KARI_MEISAI_NO.
            var siblings = this.MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == oya.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == oya.OYA_KARI_MEISAI_NO
                && this.MeisaiData.MeisaiList.Any(C => C.UPDATE_CD != "D" && ((A.MEISAI_NO != null && C.OYA_MEISAI_NO == A.MEISAI_NO) || (A.KARI_MEISAI_NO != null && C.OYA_KARI_MEISAI_NO == A.KARI_MEISAI_NO))));
            // true takes the nearest larger DISP_NO and false the nearest smaller one. With
            // siblings at 10, 20 and 30 and oya at 20, true gives 30 and false gives 10. oya
            // itself is never picked because the comparisons are strict.
            var next = direction ? siblings.Where(A => A.DISP_NO > oya.DISP_NO).OrderBy(A => A.DISP_NO).FirstOrDefault()
                : siblings.Where(A => A.DISP_NO < oya.DISP_NO).OrderByDescending(A => A.DISP_NO).FirstOrDefault();
            // When no neighbour exists, false is returned without calling
            // SetMeisaiByOyaWsMeisaiNoAsync.
            return next != null && await this.SetMeisaiByOyaWsMeisaiNoAsync(next);
        }

        /// <summary>
        /// 一つ上の兄弟ノードを選択する
        /// </summary>
        /// <param name="udtTree">対象ノード</param>
        private void moveTreeUp(UdtReadBeshiOyaTreeRet udtTree)
        {
            if (udtTree.TREE_LEVEL == 0)
            {
                return;
            }
            // The parent is looked up by OYA_UCHIWAKE_NO and KARI_UCHIWAKE_NO for every node type.
            VmTree<UdtReadBeshiOyaTreeRet> parent = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO);
            // This picks the closest sibling with a smaller DISP_NO. With siblings at 1, 3 and 5
            // and the node at 3, the sibling at 1 is selected.
            VmTree<UdtReadBeshiOyaTreeRet> prev = parent.Children.Where(A => A.Tree.DISP_NO < udtTree.DISP_NO).OrderByDescending(A => A.Tree.DISP_NO).FirstOrDefault();
            if (prev != null)
            {
                prev.IsSelected = true;
                return;
            }
            // The message is shown only when the node is already its parent's first child by
            // DISP_NO.
            MessageBox.Show(Win, Message.IE010_002, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// 一つ下の兄弟ノードを選択する
        /// </summary>
        /// <param name="udtTree">対象ノード</param>
        private void moveTreeDown(UdtReadBeshiOyaTreeRet udtTree)
        {
            if (udtTree.TREE_LEVEL == 0)
            {
                return;
            }
            VmTree<UdtReadBeshiOyaTreeRet> parent = null;
            // A breakdown node's parent is its parent breakdown. A detail node's parent is found
            // from its own UCHIWAKE_NO together with OYA_MEISAI_NO, which is its parent detail.
            if (udtTree.MEISAI_NO == null)
            {
                parent = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO);
            }
            else
            {
                parent = DataControl.GetBeshiOyaTreeNode(udtTree.UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, udtTree.OYA_MEISAI_NO, udtTree.KARI_MEISAI_NO);
            }
            // This picks the closest sibling with a larger DISP_NO. With siblings at 1, 3 and 5
            // and the node at 3, the sibling at 5 is selected.
            VmTree<UdtReadBeshiOyaTreeRet> next = parent.Children.Where(A => A.Tree.DISP_NO > udtTree.DISP_NO).OrderBy(A => A.Tree.DISP_NO).FirstOrDefault();
            if (next != null)
            {
                next.IsSelected = true;
                return;
            }
            // The message is shown only when the node is already its parent's last child by
            // DISP_NO.
            MessageBox.Show(Win, Message.IE010_003, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }


        #endregion
        #endregion

        #region ツリー右クリック

        /// <summary>
        /// 内訳ツリーノードを削除する選択がされた
        /// </summary>
        private void delTreeNode()
        {
            int count = 0;

            UdtIOUchiwakeInf udt = null;
            // The breakdown being deleted is the first entry of OyaUchiwakeList in the list that
            // DataKbn shows, so that list must not be empty.
            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                count = UchiwakeData.UchiwakeList.Select(A => A).Count();
                udt = UchiwakeData.OyaUchiwakeList.Select(A => A).First();
            }
            else
            {
                count = MeisaiData.MeisaiList.Select(A => A).Count();
                udt = MeisaiData.OyaUchiwakeList.Select(A => A).First();
            }

            // Confirmation is asked only when the shown list has rows; an empty list is marked
            // deleted with no prompt.
            if (count > 0 )
            {
                // Cancel is the default button, so pressing Enter does not delete.
                MessageBoxResult r = MessageBox.Show(Win, Message.QE010_004, Display.DLG_DELETE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                if (r != MessageBoxResult.OK)
                {
                    return;
                }
            }
            // "D" is the same deletion mark that moveMeisaiKaiso filters out; the row is only
            // flagged here, not removed from the list.
            udt.UPDATE_CD = "D";
            // Selecting the parent breakdown moves the tree off the node that was just marked
            // deleted.
            VmTree<UdtReadUchiwakeTreeRet> tree = DataControl.GetTreeNode(udt.OYA_UCHIWAKE_NO, udt.OYA_KARI_UCHIWAKE_NO);
            tree.IsSelected = true;
        }
        #endregion
        #region スプレッドコンテキストメニュー制御処理

        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private void setSpreadContextMenu()
        {
            string type = null;
            // SystemType 1 uses the escort menu keys and any other value uses the compass keys;
            // each then splits on breakdown versus detail.
            switch (SystemType)
            {
                // エスコンパス
                case 1:
                    if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        type = CONTEXT_ESCORT_UCHIWAKE;
                    }
                    else
                    {
                        type = CONTEXT_ESCORT_MEISAI;
                    }
                    break;
                default:
                    if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        type = CONTEXT_COMPASS_UCHIWAKE;
                    }
                    else
                    {
                        type = CONTEXT_COMPASS_MEISAI;
                    }
                    break;
            }
            // The key must exist in this control's Resources as a ContextMenu, or the cast fails.
            spread.ContextMenu = (ContextMenu)Resources[type];
            // The name spread always gets the detail-all menu, whatever SystemType and DataKbn
            // are.
            spreadMeisho.ContextMenu = (ContextMenu)Resources[CONTEXT_ESCORT_MEISAI_ALL];
        }
        #endregion
    }
}
