/*
 * Handles moving nodes of the BeshiOya breakdown tree on the estimate panel and restoring the tree
 * view after an estimate is confirmed. CheckDropDestination screens a drag-and-drop pair in
 * stages: local checks first, then the awaited CanHaveChildren query, then a depth limit.
 * MoveBesiOyaTree takes the exclusive lock on the destination, sends the move through
 * WriteMitsumoriDataAsync and rebuilds the view with RefreshMitsumori. MoveBesiOyaTreeNode routes
 * command-driven moves, and MitsumoriAfter steps OyaMeisaiNo, OyaKariMeisaiNo and MeisaiKaisoKbn
 * up one parent level before reselecting and refreshing the tree.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    using Model = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

    /// <summary>
    /// 見積書登録画面に表示されるパネルを表すクラスです。
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// ツリー上を移動する際の移動先として選択された階層が有効であるかを確認します。
        /// 選択された階層が元と同じ場合は無効であると判定します。
        /// </summary>
        /// <param name="srcNode">移動元</param>
        /// <param name="dstNode">移動先</param>
        /// <returns>有効ならtrue</returns>
        public async Task<bool> CheckDropDestination(VmTree<UdtReadBeshiOyaTreeRet> srcNode,
                                                          VmTree<UdtReadBeshiOyaTreeRet> dstNode)
        {
            // A drop is rejected outright unless the exclusive edit lock (IsHaitaOn) is held.
            if (!IsHaitaOn)
            {
                return false;
            }
            // Source and destination must share the same BUKEN_NO.
            if (srcNode.Tree.BUKEN_NO != dstNode.Tree.BUKEN_NO)
            {
                return false;
            }
            //移動先が移動対象の子であったら、false
            if (isParent(srcNode, dstNode))
            {
                return false;
            }
            // 何も変わってなかったら移動なし ⇒ false
            if (srcNode == dstNode)
            {
                return false;
            }
            //移動先の内訳種別が対象外なら、false
            if (dstNode.Tree.UCHIWAKE_SHUBETSU_KBN != 3)
            {
                return false;
            }

            // CanHaveChildren has three outcomes: false shows a warning, null (lookup failed)
            // shows an error, and only true continues.
            bool? resultCpyTree = await CanHaveChildren(dstNode.Tree);
            if (resultCpyTree == false)
            {
                MessageBox.Show(this.Win, Message.WE010_003, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            if (resultCpyTree == null)
            {
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 階層数を取得
            int IntSrcMaxNodeLevel = this.DataControl.GetChildNodeLevelCount(srcNode);
            // TREE_LEVEL is nullable, and .Value assumes it is set on any destination that gets
            // this far.
            int IntDstNodeLiv = dstNode.Tree.TREE_LEVEL.Value;

            // MAXの数字を超えたら移動できない
            if (IntSrcMaxNodeLevel + IntDstNodeLiv > Properties.Settings.Default.MAX_KAISO_UCHIWAKE)
            {
                string strMsg = string.Format(Message.EE010_008, Properties.Settings.Default.MAX_KAISO_UCHIWAKE);
                MessageBox.Show(this.Win, strMsg, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 内訳ツリーを内訳のドロップ先にドロップした際に実行する処理を行います。
        /// </summary>
        public async Task<bool> MoveBesiOyaTree(VmTree<UdtReadBeshiOyaTreeRet> dstNode)
        {
            //排他パニックチェック
            if (!await AddHaitaAsync(dstNode.Tree.UCHIWAKE_NO))
            {
                //排他パニック
                MessageBox.Show(this.Win, Message.IE010_033, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            // The tree is disabled and IsTreeChanging set for the whole save, and the finally
            // block below undoes both.
            this.uchiwakeTree.IsEnabled = false;
            this.IsTreeChanging = true;

            try
            {
                // The move carries exactly one breakdown: the first OyaUchiwakeList entry from
                // whichever data set DataKbn selects. First() throws on an empty list, and any
                // other DataKbn leaves a null entry.
                WsWriteMitsumoriPrm udtParameter = createWriteData();
                UdtIOUchiwakeInf udtUchiwakeInf = null;
                switch (DataKbn)
                {
                    case Model.DATA_KBN.UCHIWAKE:
                        udtUchiwakeInf = this.UchiwakeData.OyaUchiwakeList.First();
                        break;
                    case Model.DATA_KBN.MEISAI:
                        udtUchiwakeInf = this.MeisaiData.OyaUchiwakeList.First();
                        break;
                }
                List<UdtIOUchiwakeInf> udtMIInf = new List<UdtIOUchiwakeInf>();
                udtMIInf.Add(udtUchiwakeInf);

                udtParameter.MoveUchiwakeInf = udtMIInf;
                // MoveOutUchiwakeNo carries the destination breakdown number to the write call.
                udtParameter.MoveOutUchiwakeNo = dstNode.Tree.UCHIWAKE_NO;

                IEnumerable<UdtWriteMitsumoriRet> udtResult = await WriteMitsumoriDataAsync(udtParameter);

                // A null result means the write did not succeed, so SetHaitaAsync is called with
                // false for the current node and the move reports failure. Otherwise the result of
                // rebuilding the tree is returned.
                if (udtResult != null)
                {
                    // 変更後のツリー構造作成
                    return await RefreshMitsumori();
                }
                else
                {
                    await SetHaitaAsync(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.UCHIWAKE_NO, false);
                    return false;
                }

            }
            finally
            {
                // When notUsing is true, the tree stays disabled and IsTreeChanging stays set.
                if (this.notUsing == false)
                {
                    this.uchiwakeTree.IsEnabled = true;
                    this.IsTreeChanging = false;
                }
            }
        }

        /// <summary>
        /// 内訳ツリーを移動する処理を行います。
        /// </summary>
        /// <param name="kbn">上移動、下移動</param>
        public async Task<bool> MoveBesiOyaTreeNode(Model.MOVE_TREE kbn)
        {
            // One shared pre-save check gates every kind of move.
            if (!checkBeforeSaveCommon())
            {
                return false;
            }
            switch (kbn)
            {
                case Model.MOVE_TREE.UNDER_NODE:
                    if (!await moveUnderNode())
                    {
                        return false;
                    }
                    break;
                // UP and DOWN first try moving within child detail rows (false means up, true
                // means down). Only if that returns false is the tree-level move applied to the
                // current node. Either way, the method reports true.
                case Model.MOVE_TREE.UP:
                    //　子明細から移動
                    if (!await moveMeisaiKaiso(false))
                    {
                        //　子明細から移動できなかった場合、親ツリーから移動
                        this.moveTreeUp(this.CurrentNode.Tree);
                    }
                    break;
                case Model.MOVE_TREE.DOWN:
                    //　子明細から移動
                    if (!await moveMeisaiKaiso(true))
                    {
                        //　子明細から移動できなかった場合、親ツリーから移動
                        this.moveTreeDown(this.CurrentNode.Tree);
                    }
                    break;
                // TOP has no detail-row attempt and moves the tree node directly.
                case Model.MOVE_TREE.TOP:
                    this.moveTreeTop(this.CurrentNode.Tree);
                    break;
                case Model.MOVE_TREE.UPPER_NODE:
                    switch (DataKbn)
                    {
                        case Model.DATA_KBN.UCHIWAKE:
                            {
                                // Row info for the active spread row is captured before
                                // moveUpperNode runs. meisaiSelRowInfo is then checked afterwards
                                // to decide on moving the parent info row.
                                uchiwakeSelRowInfo = DataControl.GetUMainKihon(spread, spread.ActiveRowIndex, true);
                                break;
                            }
                        case Model.DATA_KBN.MEISAI:
                            {
                                meisaiSelRowInfo = DataControl.GetMMainKihon(spread, spread.ActiveRowIndex, true);
                                break;
                            }
                    }

                    await moveUpperNode(CurrentNode.Tree);

                    if (meisaiSelRowInfo != null)
                    {
                        // The parent info row is moved only when the selected detail row has a
                        // parent, by either its real or its provisional number.
                        if (meisaiSelRowInfo.OYA_MEISAI_NO != null || meisaiSelRowInfo.OYA_KARI_MEISAI_NO != null)
                        {
                            moveOyaInfoRowMeisai();
                        }
                    }
                    break;
            }
            // Any kind not matched above also falls through to true.
            return true;
        }

        /// <summary>
        /// 見積もり確定後処理
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> MitsumoriAfter(UdtReadBeshiOyaTreeRet udtTree)
        {
            // A level-0 node is a breakdown only, so there is nothing to unwind.
            if (udtTree.TREE_LEVEL == 0)
            {
                //　レベル0の場合（内訳のみ）、特殊処理なし
                return true;
            }
            // While a parent detail is set, the view climbs one level. RenewOyaTanka recalculates
            // that parent first.
            if (OyaMeisaiNo != null || OyaKariMeisaiNo != null)
            {
                //　見積状態を親明細のものにセット
                MitsumoriCalc.RenewOyaTanka(OyaMeisaiNo, OyaKariMeisaiNo);
                // The current parent row is found by either number, with a null check on each, and
                // First() throws if it is absent. Its own parent numbers become the new current
                // parent and MeisaiKaisoKbn drops by one. Example: viewing under A, whose parent
                // is B, at level 2, this leaves OyaMeisaiNo pointing to B and the level at 1.
                var tempUdtInf = MeisaiData.MeisaiList
                    .Where(x => (OyaMeisaiNo != null && x.MEISAI_NO == OyaMeisaiNo)
                             || (OyaKariMeisaiNo != null && x.KARI_MEISAI_NO == OyaKariMeisaiNo)).First();
                OyaMeisaiNo = tempUdtInf.OYA_MEISAI_NO;
                OyaKariMeisaiNo = tempUdtInf.OYA_KARI_MEISAI_NO;

                MeisaiKaisoKbn--;
                if (OyaMeisaiNo != null || OyaKariMeisaiNo != null)
                {
                    var ds = MeisaiData.MeisaiList.Where(x => x.MEISAI_NO == OyaMeisaiNo || x.KARI_MEISAI_NO == OyaKariMeisaiNo).First();
                }
                else
                {
                    // With no grandparent left, the top detail markers are cleared as well.
                    topMeisaiNo = null;
                    topKariMeisaiNo = null;
                }

                try
                {
                    //新しいツリー構成を作り直し
                    Win.ChangeScreenStateOnHighLoadProc(false);
                    // The FAST3_II option codes refresh through RenewCurrentNodeAsync_OP5. All
                    // other option codes use RenewCurrentNodeAsync. The high-load screen state set
                    // before this is always restored in the finally block.
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.FAST3_II
                        || ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.FAST3_II_with_API)
                    {
                        //別因子モードに設定
                        if (Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            //　ベシ親内訳
                            VmTree<UdtReadBeshiOyaTreeRet> dsTemp = null;
                            // The node lookup includes OYA_MEISAI_NO only when the confirmed node
                            // has one.
                            if (udtTree.OYA_MEISAI_NO == null)
                            {
                                dsTemp = DataControl.GetBeshiOyaTreeNode(udtTree.UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, null, null);
                            }
                            else
                            {
                                dsTemp = DataControl.GetBeshiOyaTreeNode(udtTree.UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, udtTree.OYA_MEISAI_NO, null);
                            }
                            if (dsTemp != null)
                            {
                                // The prior TreeSelectedItemChangeCancelFlg is saved and the flag
                                // is held true while IsSelected is set. The finally block restores
                                // the saved value even if the assignment throws.
                                var currentFlg = TreeSelectedItemChangeCancelFlg;
                                try
                                {
                                    TreeSelectedItemChangeCancelFlg = true;
                                    //viewModeに戻す
                                    isAnotherFactor = true;

                                    dsTemp.IsSelected = true;
                                }
                                finally
                                {
                                    TreeSelectedItemChangeCancelFlg = currentFlg;
                                }
                            }
                            //別因子モードで最新を表示する
                            await RenewCurrentNodeAsync_OP5();
                        }
                        else
                        {
                            //　親内訳
                            await RenewCurrentNodeAsync_OP5();
                        }
                    }
                    else
                    {
                        await RenewCurrentNodeAsync();
                    }
                }
                finally
                {
                    // InvalidateRequerySuggested makes WPF re-evaluate command CanExecute states
                    // now that the screen is usable again.
                    Win.ChangeScreenStateOnHighLoadProc(true);
                    CommandManager.InvalidateRequerySuggested();
                }
                // Headers are refreshed and an undo point pushed only after the tree has been
                // renewed.
                setPanelHeaderValue();
                SetContentPaneHeader();
                PushUndo(true);

                return true;

            }
            else
            {
                // With no parent detail, the parent breakdown node (OYA_UCHIWAKE_NO) is selected
                // instead. Here the cancel flag is left as it is and no refresh is awaited.
                VmTree<UdtReadBeshiOyaTreeRet> dsTemp =
                DataControl.GetBeshiOyaTreeNode(udtTree.OYA_UCHIWAKE_NO, udtTree.KARI_UCHIWAKE_NO, null, null);
                if (dsTemp != null)
                {
                    //viewModeに戻す
                    isAnotherFactor = true;

                    dsTemp.IsSelected = true;
                }
            }
            return true;
        }
    }
}
