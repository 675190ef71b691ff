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
using static SYMETEC_CLIENT_CUSTOM.Common.Util;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon;
using static SYMETEC_CLIENT_CUSTOM.Component.KuroganeDataGrid;
using static K_ESCOMPASS_CLIENT.Utility.Util;
using Infragistics.Controls.Charts;
using SYMETEC_COMMON_LIB.Utility;
using static SYMETEC_CLIENT_CUSTOM.Component.KuroganeDataGrid.KFileImport;
using static SYMETEC_COMMON_LIB.Const.SymetecFileType;
using K_ESCOMPASS_CLIENT.Utility;
using System.Windows.Threading;
using static K_ESCOMPASS_CLIENT.Utility.Util.KExcel;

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
            if (isParent(dstNode, srcNode))
            {
                MessageBox.Show(Message.mwE010_008, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            // 移動ルール依存関係チェック
            int chk = await DataControl.checkMovementAsync(srcNode, dstNode);

            // checkMovementAsync returns 0 when the move is allowed; -1 and -2 each have their own
            // message, and any other non-zero value is rejected without a message.
            if(chk != 0)
            {
                if(chk == -1)
                {
                    MessageBox.Show(Message.mwE010_015, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                }else if(chk == -2)
                {
                    MessageBox.Show(Message.mwE010_016, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                return false;
            }

            List<UdtSouz> souzList = new List<UdtSouz>();

            try
            {
                // Undo用
                if (dstNode.Tree.MEISAI_NO != null)
                {
                    souzList = await DataControl.downloadMeisaiAsync(dstNode.Tree.UCHIWAKE_NO, dstNode.Tree.KARI_UCHIWAKE_NO);
                }

                // SrcNodeの親情報を設定

                VmTree<UdtReadBeshiOyaTreeRet> srcNodeParent = DataControl.GetBeshiOyaTreeNode(srcNode.Tree.OYA_UCHIWAKE_NO, srcNode.Tree.KARI_UCHIWAKE_NO);

                List<KBLExec.ProgramHub.SMethodParameters> parameters = new List<KBLExec.ProgramHub.SMethodParameters>();
                ProgramHub hub = new ProgramHub();

                // Re-parent the source under the destination by copying the destination's keys;
                // UPDATE_CD "U" marks the record as an update.
                srcNode.Tree.OYA_UCHIWAKE_NO = dstNode.Tree.UCHIWAKE_NO;
                srcNode.Tree.OYA_MEISAI_NO = dstNode.Tree.MEISAI_NO;
                srcNode.Tree.KARI_UCHIWAKE_NO = dstNode.Tree.KARI_UCHIWAKE_NO;
                srcNode.Tree.KARI_MEISAI_NO = dstNode.Tree.KARI_MEISAI_NO;

                srcNode.Tree.UPDATE_CD = "U";


                // 移動を実行
                KBLExec.ProgramHub.SMethodParameters param1 = new KBLExec.ProgramHub.SMethodParameters();
                param1.methodName = KBLConst.KBL_FUNC_TRRELANGE;
                param1.Obj.Add(identifierTRRELANGE, DataControl.updTreeRecordSetAsync(srcNode));


                parameters.Add(param1);


                // When the node is moved out of a detail (MEISAI) parent, that parent's header
                // totals are recalculated, because the moved row no longer counts toward them.
                if (srcNodeParent.Tree.MEISAI_NO != null)
                {
                    // 明細ヘッダ再計算
                    VmTree<UdtReadBeshiOyaTreeRet> pairUchiwakeNode = DataControl.GetBeshiOyaTreeNode(srcNodeParent.Tree.KARI_UCHIWAKE_NO, null);

                    KBLExec.ProgramHub.SMethodParameters param3 = new KBLExec.ProgramHub.SMethodParameters();
                    param3.methodName = KBLConst.KBL_FUNC_CALCMEISAIHD;
                    param3.Obj.Add(identifierCALCMEISAIHD, (long)pairUchiwakeNode.Tree.KARI_UCHIWAKE_NO);

                    parameters.Add(param3);


                    await DataControl.CalcCommonControl(pairUchiwakeNode.Tree.KARI_UCHIWAKE_NO, false);

                }

                // When the drop target is a detail node, its header is recalculated as well so it
                // includes the moved row.
                if (dstNode.Tree.MEISAI_NO != null)
                {
                    // 明細ヘッダ再計算
                    KBLExec.ProgramHub.SMethodParameters param2 = new KBLExec.ProgramHub.SMethodParameters();
                    param2.methodName = KBLConst.KBL_FUNC_CALCMEISAIHD;
                    param2.Obj.Add(identifierCALCMEISAIHD ,(long)dstNode.Tree.KARI_UCHIWAKE_NO);
                    parameters.Add(param2);


                    await DataControl.CalcCommonControl(dstNode.Tree.KARI_UCHIWAKE_NO, false);
                }

                // All queued hub functions (rearrange plus any header recalcs) run in one
                // ExecFunctions call, in the order they were added.
                hub.ExecFunctions(parameters);


                // 画面反映
                setUchiwakeTree();
                // Flags this project as changed so the main window knows there are unsaved
                // database updates.
                MainWindow.DatabaseUpdate[Win.mitumoriHeader.HEADER.BUKEN_NO] = true;
                return true;
            }
            catch (Exception ex)
            {
                // 異常事態
                MessageBox.Show(Message.mwE010_009, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);

                //ロールバック
                DataControl.Rollback();

                return false;
            }
        }

        /// <summary>
        /// 子ノード判定
        /// </summary>
        /// <param name="target">移動元</param>
        /// <param name="child">移動先</param>
        /// <returns>判定結果</returns>
        private bool isParent(VmTree<UdtReadBeshiOyaTreeRet> target, VmTree<UdtReadBeshiOyaTreeRet> child)
        {
            // Walks up from child through OYA_UCHIWAKE_NO until a level-0 node is reached; returns
            // true if target appears as an ancestor on the way, comparing BUKEN_NO, UCHIWAKE_NO
            // and KARI_UCHIWAKE_NO together.
            VmTree<UdtReadBeshiOyaTreeRet> cusor = child;
            while (true)
            {
                VmTree<UdtReadBeshiOyaTreeRet> parentTmp = DataControl.GetBeshiOyaTreeNode(cusor.Tree.OYA_UCHIWAKE_NO);
                // The level-0 root ends the walk, so the root itself is never reported as a match.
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
            // Searches from the single root element; treeData must already be built and non-empty,
            // or First throws.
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
            // Depth-first, pre-order search: the first node whose UCHIWAKE_NO matches is returned,
            // so on duplicate numbers the earliest one in sibling order wins. Returns null when
            // nothing matches.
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

            int? sNO = null;
            // Only GYOUSHABETSU mode passes 1 as the third argument to CreateUchiwakeTree; every
            // other mode passes null.
            if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                sNO = 1;
            }
            uchiwakeAll.Children = TreeUtility.CreateUchiwakeTree(treeDataList, Display.TXT_NO_NAME , sNO);

            treeData = new ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>>();
            treeData.Add(uchiwakeAll);

            // Nodes that existed before keep their old expanded flag; nodes new since the last
            // build (such as a moved node's new position) open expanded.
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
                // While the pane is unpinned the grid is parked in unVisibleTreeArea during the
                // ItemsSource swap.
                if (!treeContent.IsPinned)
                {
                    treeContent.Content = null;
                    unVisibleTreeArea.Content = uchiwakeTreeGrid;
                }

                uchiwakeTree.ItemsSource = treeData;
            }
            finally
            {
                // The finally block always returns the grid to treeContent, even if the
                // ItemsSource assignment throws, so the pane is never left empty.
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

                // A null UCHIWAKE_NO only reaches here on the level-0 root, which is stored under
                // key -1.
                uchiwakeNo = node.Tree.UCHIWAKE_NO != null ? node.Tree.UCHIWAKE_NO : -1;
                // On a duplicate UCHIWAKE_NO the first node found wins and its subtree is not
                // walked again; this also stops a repeated node from being descended twice.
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
            VmTree<UdtReadBeshiOyaTreeRet> node = Tree.SelectedItem as VmTree<UdtReadBeshiOyaTreeRet>;
            if (node == null)
            {
                return false;
            }
            UdtReadBeshiOyaTreeRet udtTree = node.Tree;

            // The level-0 root is synthetic and cannot be moved or deleted.
            if (udtTree.TREE_LEVEL == 0)
            {
                return false;
            }
            // Every move and delete kind is only allowed in TSUJOU and TOKUBETSU modes; every
            // other mode returns false.
            if (kbn == E010_MitsumoriCommon.MOVE_TREE.TREE_UP)
            {
                if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TSUJOU || ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TOKUBETSU)
                {
                    if (await moveUpperNode(udtTree))
                        return true;
                }
                return false;
            }
            else if (kbn == E010_MitsumoriCommon.MOVE_TREE.TREE_DOWN)
            {
                if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TSUJOU || ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TOKUBETSU)
                {
                    if (await moveUnderNode())
                        return true;
                }
                return false;
            }
            else if (kbn == E010_MitsumoriCommon.MOVE_TREE.TREE_TOP)
            {
                if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TSUJOU || ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TOKUBETSU)
                {
                    // TREE_TOP just selects the root node and always reports success.
                    moveTreeTop(udtTree);
                    return true;
                }
                return false;
            }
            else if (kbn == E010_MitsumoriCommon.MOVE_TREE.KAISO_UP)
            {
                if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TSUJOU || ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TOKUBETSU)
                {
                    if (await moveMeisaiKaiso(true))
                        return true;
                }
                return false;
            }
            else if (kbn == E010_MitsumoriCommon.MOVE_TREE.KAISO_DOWN)
            {
                if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TSUJOU || ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TOKUBETSU)
                {
                    if (await moveMeisaiKaiso(false))
                        return true;
                }
                return false;
            }
            else if (kbn == E010_MitsumoriCommon.MOVE_TREE.TREE_DEL)
            {
                if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TSUJOU || ShoriMode == E010_MitsumoriCommon.SHORI_MODE.TOKUBETSU)
                {
                    if (await delTreeNodeAsync(udtTree))
                        return true;
                }
                return false;
            }
            else
            {
                return false;
            }
            
            
        }

        /// <summary>
        /// 内訳ツリーを移動する（上）
        /// MoveTree
        /// </summary>
        /// <param name="udtTree">対称ノード</param>
        /// <returns>移動可否</returns>
        async private Task<bool> moveUpperNode(UdtReadBeshiOyaTreeRet udtTree)
        {
            List<KBLExec.ProgramHub.SMethodParameters> parameters = new List<KBLExec.ProgramHub.SMethodParameters>();

            try
            {
                List<UdtSouz> souzList = new List<UdtSouz>(); ;

                // 親情報を設定
                VmTree<UdtReadBeshiOyaTreeRet> currentParent = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO);

                // 明細移動の後に使う用の変数
                VmTree<UdtReadBeshiOyaTreeRet> MeisaiUchiwakeParent = null;

                // A node with a MEISAI_NO is a detail node; the upward move uses its parent's
                // KARI_UCHIWAKE_NO to find the owning breakdown, which is recalculated after the
                // move.
                if (udtTree.MEISAI_NO != null)
                {
                    // 内訳ノードの移動中であれば次回許容時間をセットする
                    Win.setNextTimeReturnVal();

                    if (currentParent != null)
                    {
                        // 最初の親内訳を選定
                        VmTree<UdtReadBeshiOyaTreeRet> srchNodeUchiwake;
                        srchNodeUchiwake = DataControl.GetBeshiOyaTreeNode(currentParent.Tree.KARI_UCHIWAKE_NO, null);
                        MeisaiUchiwakeParent = srchNodeUchiwake;
                    }
                    // 移動リストを取得
                    souzList = await DataControl.downloadMeisaiAsync(udtTree.UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO);
                }

                VmTree<UdtReadBeshiOyaTreeRet> srchNode;
                // The destination lookup differs by kind: a breakdown node goes to its grandparent
                // breakdown, while a detail node goes to the parent's own breakdown.
                if (udtTree.MEISAI_NO == null)
                {
                    srchNode = DataControl.GetBeshiOyaTreeNode(currentParent.Tree.OYA_UCHIWAKE_NO, currentParent.Tree.KARI_UCHIWAKE_NO);
                }
                else
                {
                    srchNode = DataControl.GetBeshiOyaTreeNode(currentParent.Tree.UCHIWAKE_NO, currentParent.Tree.KARI_UCHIWAKE_NO);
                }

                if (udtTree.MEISAI_NO == null)
                {
                    if (currentParent != null)
                    {
                        // 親明細の受信フラグを初期化
                        long? meisai_no = currentParent.Tree.KARI_MEISAI_NO;
                        KFileImport.ClearRecievedMeisai(BukenInfo.BUKEN_NO, udtTree.KARI_UCHIWAKE_NO, meisai_no);
                    }
                }

                {
                    KBLExec.ProgramHub.SMethodParameters param1 = new KBLExec.ProgramHub.SMethodParameters();
                    param1.methodName = KBLConst.KBL_FUNC_TRRELANGE;
                    KExcel.setSMP(param1, identifierTRRELANGE  ,(object)DataControl.updTreeRecordSetAsync(udtTree));
                    parameters.Add(param1);
                }

                if (udtTree.MEISAI_NO != null)
                {
                    // This runs in the background without being awaited, about one second after
                    // the move is queued. The list is filtered on the UI thread through the
                    // Dispatcher, and the recalculation then runs off the UI thread.
                    Task.Factory.StartNew(async () =>
                    {
                        await Task.Delay(1000);

                        Action act = () =>
                        {
                            // 空きリストを創る
                            var tmp = Win.UchiwakeList.ToList();
                            Win.UchiwakeList.Clear();
                            foreach (var t in tmp)
                            {
                                // Removes the destination breakdown's entries (first element equal
                                // to its UCHIWAKE_NO) from UchiwakeList, so they are not kept in
                                // their pre-move state.
                                if (t[0] != srchNode.Tree.UCHIWAKE_NO)
                                {
                                    Win.UchiwakeList.Add(t);
                                }
                            }
                            MainWindow.DatabaseUpdate[Win.mitumoriHeader.HEADER.BUKEN_NO] = true;
                        };
                        Win.Dispatcher.Invoke(act);

                        // 親内訳の明細ヘッダ再計算
                        await DataControl.CalcCommonControl(MeisaiUchiwakeParent.Tree.KARI_UCHIWAKE_NO, false);
                    });
                }


                ProgramHub hub = new ProgramHub();
                hub.ExecFunctions(parameters);

                if (udtTree.MEISAI_NO == null)
                {

                    // The node is rebuilt after ExecFunctions so it reflects the rearranged
                    // records.
                    VmTree<UdtReadBeshiOyaTreeRet> nodeUchiwake = await DataControl.RebuildNodeAsync(srchNode);

                    {
                        // 物件リストや、読み込みを新規内カラムで行う
                        List<KBLExec.ProgramHub.SMethodParameters> hubPList = new List<KBLExec.ProgramHub.SMethodParameters>();
                        setUchiwakeTrRe(hubPList, udtTree);

                        // CALCUCのExec
                        KBLExec.ProgramHub.SMethodParameters paramCALCUC = new KBLExec.ProgramHub.SMethodParameters();
                        paramCALCUC.methodName = KBLConst.KBL_FUNC_CALCUC;
                        KExcel.setSMP(paramCALCUC, identifierCALCUC, BukenInfo.BUKEN_NO);
                        hubPList.Add(paramCALCUC);

                        ProgramHub hub2 = new ProgramHub();
                        hub2.ExecFunctions(hubPList);
                    }

                    // ツリー再描画処理
                    await setUchiwakeTreeAsync(true, nodeUchiwake.Tree.UCHIWAKE_NO);
                    nodeUchiwake.IsSelected = true;
                    // DATA_KBN is forced to 0 only while setShowingData runs, then put back, so
                    // the rest of the view keeps its previous data kind.
                    var memo = Win.sheetMitsumoriCommon.DATA_KBN;
                    Win.sheetMitsumoriCommon.DATA_KBN = 0;
                    // A null KARI_MEISAI_NO is passed on as 0.
                    Win.setShowingData(nodeUchiwake.Tree.UCHIWAKE_NO.Value, BukenInfo.BUKEN_NO, nodeUchiwake.Tree.KARI_UCHIWAKE_NO, nodeUchiwake.Tree.KARI_MEISAI_NO == null ? 0 : nodeUchiwake.Tree.KARI_MEISAI_NO.Value);
                    Win.sheetMitsumoriCommon.DATA_KBN = memo;

                    MainWindow.DatabaseUpdate[Win.mitumoriHeader.HEADER.BUKEN_NO] = true;
                    return true;
                }
                else
                {
                    // 親明細の受信フラグを初期化
                    KFileImport.ClearRecievedMeisai(BukenInfo.BUKEN_NO, udtTree.UCHIWAKE_NO, udtTree.MEISAI_NO);

                    // 親内訳の再読み込みフラグを立てる
                    KFileImport.ClearRecievedMeisai(BukenInfo.BUKEN_NO, udtTree.KARI_UCHIWAKE_NO);

                    // ツリーに移動前のツリーを展開する
                    await setUchiwakeTreeAsync(true , udtTree.KARI_UCHIWAKE_NO);

                    // 行明細に戻っていい理由：再計算は別の関数でされていて明細表示が行われないから
                    VmTree<UdtReadBeshiOyaTreeRet> upNode = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, udtTree.OYA_MEISAI_NO, udtTree.KARI_MEISAI_NO);

                    // 明細再表示
                    Win.setShowingData(upNode.Tree.UCHIWAKE_NO.Value, BukenInfo.BUKEN_NO, upNode.Tree.KARI_UCHIWAKE_NO, upNode.Tree.MEISAI_NO.Value);
                    Act act = new Act(KReferences.Env, BukenInfo, ProjectSetting.default_username);
                    // Undo entries are saved only for downloaded rows that have a GYO_NO; rows
                    // without a line number are skipped.
                    for (int i = 0; i < souzList.Count; i++)
                    {
                        // 行番号があった場合行列番号をあわせる
                        if (souzList[i].GYO_NO != null)
                        {
                            act.SaveUndoObject(Win.viewModel, act.Type.Removerow, null, souzList[i].GYO_NO, null);
                        }
                    }
                    MainWindow.DatabaseUpdate[Win.mitumoriHeader.HEADER.BUKEN_NO] = true;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // 異常事態
                MessageBox.Show(Message.mwE010_013, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);

                //ロールバック
                DataControl.Rollback();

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

            if (udtTree == null)
            {
                // 選択ノードが無い場合
                return false;
            }

            // 特殊処理
            List<KBLExec.ProgramHub.SMethodParameters> parameters = new List<KBLExec.ProgramHub.SMethodParameters>();

            try
            {
                // Looks up the node with the selected row's own UCHIWAKE_NO together with its
                // parent detail keys; this becomes the move's reference node.
                var otherNode = DataControl.GetBeshiOyaTreeNode(udtTree.UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, udtTree.OYA_MEISAI_NO, udtTree.KARI_MEISAI_NO);

                // 内訳ツリーの移動中であれば次回許容時間をセットする
                setNextTimeUchiwakeTree();

                List<UdtSouz> souzList = new List<UdtSouz>();

                if (udtTree.MEISAI_NO != null)
                {
                    souzList = await DataControl.downloadMeisaiAsync(udtTree.UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO);
                }

                if (udtTree.MEISAI_NO == null)
                {
                    // 親明細の受信フラグを初期化して
                    long? meisai_no = otherNode.Tree.MEISAI_NO;
                    KFileImport.ClearRecievedMeisai(BukenInfo.BUKEN_NO, otherNode.Tree.UCHIWAKE_NO, meisai_no);
                }

                {
                    // exec
                    KBLExec.ProgramHub.SMethodParameters param1 = new KBLExec.ProgramHub.SMethodParameters();
                    param1.methodName = KBLConst.KBL_FUNC_TRRELANGE;
                    setSMP(param1, identifierTRRELANGE ,(object)DataControl.updTreeRecordSetAsync(udtTree));
                    parameters.Add(param1);
                }

                if (udtTree.MEISAI_NO != null)
                {
                    // 実行（行を下げます）
                    Task.Factory.StartNew(async () =>
                    {
                        await Task.Delay(1000);

                        // 空きリストを創る
                        var tmp = Win.UchiwakeList.ToList();
                        var search = DataControl.GetBeshiOyaTreeNode(otherNode.Tree.OYA_UCHIWAKE_NO, otherNode.Tree.KARI_UCHIWAKE_NO);
                        Win.UchiwakeList.Clear();

                        Action act = () =>
                        {
                            foreach (var t in tmp)
                            {
                                if (t[0] != search.Tree.UCHIWAKE_NO)
                                {
                                    Win.UchiwakeList.Add(t);
                                }
                            }
                        };
                        Win.Dispatcher.Invoke(act);

                        // 親内訳の再計算
                        await DataControl.CalcCommonControl(search.Tree.KARI_UCHIWAKE_NO, false);

                    });
                }

                VmTree<UdtReadBeshiOyaTreeRet> nodeUchiwake;
                ProgramHub hub = new ProgramHub();
                hub.ExecFunctions(parameters);
                if (udtTree.MEISAI_NO == null)
                {
                    nodeUchiwake = await DataControl.RebuildNodeAsync(otherNode);
                    {
                        // 物件リストや、読み込みを新規内カラムで行う
                        List<KBLExec.ProgramHub.SMethodParameters> hubPList = new List<KBLExec.ProgramHub.SMethodParameters>();
                        setUchiwakeTrRe(hubPList, udtTree);

                        // CALCUCのExec
                        KBLExec.ProgramHub.SMethodParameters paramCALCUC = new KBLExec.ProgramHub.SMethodParameters();
                        paramCALCUC.methodName = KBLConst.KBL_FUNC_CALCUC;
                        KExcel.setSMP(paramCALCUC, identifierCALCUC, BukenInfo.BUKEN_NO);
                        hubPList.Add(paramCALCUC);

                        ProgramHub hub2 = new ProgramHub();
                        hub2.ExecFunctions(hubPList);
                    }
                    // The rebuilt node is overwritten here; selection and display use otherNode.
                    nodeUchiwake = otherNode;
                    await setUchiwakeTreeAsync(true, nodeUchiwake.Tree.UCHIWAKE_NO);
                    nodeUchiwake.IsSelected = true;
                    var memo = Win.sheetMitsumoriCommon.DATA_KBN;
                    Win.sheetMitsumoriCommon.DATA_KBN = 0;
                    Win.setShowingData(nodeUchiwake.Tree.UCHIWAKE_NO.Value, BukenInfo.BUKEN_NO, nodeUchiwake.Tree.KARI_UCHIWAKE_NO, nodeUchiwake.Tree.KARI_MEISAI_NO == null ? 0 : nodeUchiwake.Tree.KARI_MEISAI_NO.Value);
                    Win.sheetMitsumoriCommon.DATA_KBN = memo;
                    MainWindow.DatabaseUpdate[Win.mitumoriHeader.HEADER.BUKEN_NO] = true;
                    return true;
                }
                else
                {
                    // 親明細の受信フラグを初期化して
                    KFileImport.ClearRecievedMeisai(BukenInfo.BUKEN_NO, udtTree.UCHIWAKE_NO, udtTree.MEISAI_NO);

                    // 親内訳の再読み込みフラグを立てる
                    KFileImport.ClearRecievedMeisai(BukenInfo.BUKEN_NO, udtTree.KARI_UCHIWAKE_NO);

                    // ツリーに移動前のツリーを展開する

                    // 行明細に戻っていい理由：再計算が別の関数で行われているから
                    VmTree<UdtReadBeshiOyaTreeRet> upNode = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, udtTree.OYA_MEISAI_NO, udtTree.KARI_MEISAI_NO);
                    await setUchiwakeTreeAsync(true, udtTree.KARI_UCHIWAKE_NO);

                    Win.setShowingData(upNode.Tree.UCHIWAKE_NO.Value, BukenInfo.BUKEN_NO, upNode.Tree.KARI_UCHIWAKE_NO, upNode.Tree.MEISAI_NO == null ? 0 : upNode.Tree.MEISAI_NO.Value);
                    // 明細再表示
                    Act act = new Act(KReferences.Env, BukenInfo, ProjectSetting.default_username);
                    for (int i = 0; i < souzList.Count; i++)
                    {
                        // 行番号があった場合行列番号をあわせる
                        if (souzList[i].GYO_NO != null)
                        {
                            act.SaveUndoObject(Win.viewModel, act.Type.Removerow, null, souzList[i].GYO_NO, null);
                        }
                    }
                    MainWindow.DatabaseUpdate[Win.mitumoriHeader.HEADER.BUKEN_NO] = true;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // 異常事態
                MessageBox.Show(Message.mwE010_014, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);

                //ロールバック
                DataControl.Rollback();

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
            if (udtTree.TREE_LEVEL == 0)
            {
                return;
            }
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
            // Saves the scroll position before the level change and restores it on the caller
            // window's dispatcher once the returned task finishes.
            var tag = vmUtility.CreScrollBar(Tree.Items, 1) as List<TreeViewItem>;
            // Passes 1 to move up a level and 2 to move down.
            Tuple<List<KBLExec.ProgramHub.SMethodParameters> ,Task> dummyParameters = await Win.setMeisaiKaiso(direction == true ? 1 : 2);
            ProgramHub hub = new ProgramHub();
            hub.ExecFunctions(dummyParameters.Item1);
            return await Task.Run(async () =>
            {
                await dummyParameters.Item2;
                Action action = () => vmUtility.BackScrollBar(Tree.Items, 1, tag);
                await ((MainWindow)Win.callerWindow).Dispatcher.BeginInvoke(action);
                return true;
            });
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
            VmTree<UdtReadBeshiOyaTreeRet> parent = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO);
            // Picks the sibling with the greatest DISP_NO below the current one; if there is none
            // the node is already first, and a message is shown instead.
            VmTree<UdtReadBeshiOyaTreeRet> prev = parent.Children.Where(A => A.Tree.DISP_NO < udtTree.DISP_NO).OrderByDescending(A => A.Tree.DISP_NO).FirstOrDefault();
            if (prev != null)
            {
                prev.IsSelected = true;
                return;
            }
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
            if (udtTree.MEISAI_NO == null)
            {
                parent = DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO);
            }
            else
            {
                // For a detail node, the siblings are found under the node keyed by its own
                // UCHIWAKE_NO plus its parent detail keys.
                parent = DataControl.GetBeshiOyaTreeNode(udtTree.UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, udtTree.OYA_MEISAI_NO, udtTree.KARI_MEISAI_NO);
            }
            VmTree<UdtReadBeshiOyaTreeRet> next = parent.Children.Where(A => A.Tree.DISP_NO > udtTree.DISP_NO).OrderBy(A => A.Tree.DISP_NO).FirstOrDefault();
            if (next != null)
            {
                next.IsSelected = true;
                return;
            }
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
            // The row count and the parent come from whichever dataset matches the current
            // DataKbn; OyaUchiwakeList must be non-empty, or First throws.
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

            // Confirmation is only asked when the node has rows; an empty node is marked for
            // deletion without asking. Cancel is the default button.
            if (count > 0 )
            {
                MessageBoxResult r = MessageBox.Show(Win, Message.QE010_004, Display.DLG_DELETE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                if (r != MessageBoxResult.OK)
                {
                    return;
                }
            }
            // UPDATE_CD "D" marks the parent record for deletion, and the selection then moves to
            // that record's parent node.
            udt.UPDATE_CD = "D";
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
            // SystemType 1 picks the ESCORT menus; every other value falls back to the COMPASS
            // menus, chosen by whether DataKbn is UCHIWAKE or detail.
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
            // The resource keys must exist in Resources, or the cast yields null and the menu is
            // cleared. spreadMeisho always gets the detail-all menu, whatever the system type.
            spread.ContextMenu = (ContextMenu)Resources[type];
            spreadMeisho.ContextMenu = (ContextMenu)Resources[CONTEXT_ESCORT_MEISAI_ALL];
        }
        #endregion
    }
}
