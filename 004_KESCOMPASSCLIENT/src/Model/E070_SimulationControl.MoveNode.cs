/*
 * Moves the simulation screen between levels and siblings of the breakdown tree and the nested
 * detail rows, and keeps the group-simulation row collection consistent while it is edited.
 * moveUpperNode climbs the detail parent chain kept in Panel.OyaMeisaiNo, rebuilds the spread data
 * and then selects the matching tree node. moveTreeUp and moveTreeDown pick the neighbouring
 * sibling by DISP_NO, and moveUnderNode hands off to ShowUnderNodeAsync. The collection handler
 * attaches VmGroupSimulationView_PropertyChanged to added rows. That handler clears conflicting
 * inputs, marks rows changed in pairs, appends a blank pair when the last new pair is edited, and
 * sets IsUpdate.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 出積画面専用クラスです
    /// </summary>
    internal partial class E070_SimulationControl
    {
        /// <summary>
        /// 上位ノードへ移動する
        /// </summary>
        /// <param name="udtTree">取得したツリー情報</param>
        private void moveUpperNode(UdtReadBeshiOyaTreeRet udtTree)
        {
            // 明細リスト内の親子情報を動かし、行情報・アクティブ行番号を更新
            if (udtTree.TREE_LEVEL == 0)
            {
                // 見積の場合はそのまま戻す
                return;
            }
            else
            {
                // When no parent detail is set, the else branch below selects the parent breakdown
                // node instead of stepping through details.
                if (Panel.OyaMeisaiNo != null)
                {
                    // 見積ではない
                    /** 別紙見積の場合、子明細から外部拡張見積摘要を選択したとき、親明細に子明細の拡張見積摘要が表示されてしまう対応 **/
                    UdtIOMeisaiInf udtChildMeisai = Panel.MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == Panel.OyaMeisaiNo).First();
                    // Steps one level up: First finds the detail that is currently the parent and
                    // throws if MeisaiList has none. Its own OYA_MEISAI_NO becomes the new parent,
                    // which is null when that detail sat at the top level.
                    Panel.OyaMeisaiNo = udtChildMeisai.OYA_MEISAI_NO;
                    if (Panel.OyaMeisaiNo != null)
                    {
                        // First throws InvalidOperationException if the new parent number has no
                        // row in MeisaiList.
                        UdtIOMeisaiInf udtParentMeisai = Panel.MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == Panel.OyaMeisaiNo).First();

                        // 先にspread内の親子情報を直してから親行に遷移する
                        rebuildSpreadData();

                        // 別紙見積かつ、デフォルト値がTrueの場合は見積ツリーも移動先の親行に遷移させる
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BESSHI_MITSUMORI && Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            VmTree<UdtReadBeshiOyaTreeRet> selectTreeMeisaiNode;
                            // The node is looked up by breakdown number together with the new
                            // parent detail number, so the tree follows the spread to the same
                            // detail.
                            selectTreeMeisaiNode = GetTreeNode(udtTree.UCHIWAKE_NO, Panel.OyaMeisaiNo);
                            if (selectTreeMeisaiNode != null)
                            {
                                selectTreeMeisaiNode.IsSelected = true;
                            }
                        }
                    }
                    else
                    {
                        // 先にspread内の親子情報を直してから親行に遷移する
                        rebuildSpreadData();

                        // 別紙見積かつ、デフォルト値がTrueの場合は見積ツリーも移動先の親行に遷移させる
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BESSHI_MITSUMORI && Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            VmTree<UdtReadBeshiOyaTreeRet> selectTreeMeisaiNode;
                            // With no parent detail left, the breakdown's own node is selected,
                            // because the spread now shows that breakdown's top-level details.
                            selectTreeMeisaiNode = GetTreeNode(udtTree.UCHIWAKE_NO);
                            if (selectTreeMeisaiNode != null)
                            {
                                selectTreeMeisaiNode.IsSelected = true;
                            }
                        }
                        else
                        {
                            // それ以外は親の内訳に遷移する
                            VmTree<UdtReadBeshiOyaTreeRet> selectTreeUchiwakeNode;
                            // Without the option and setting, leaving the top detail level means
                            // leaving this breakdown, so its parent breakdown node is selected.
                            selectTreeUchiwakeNode = GetTreeNode(udtTree.OYA_UCHIWAKE_NO);
                            if (selectTreeUchiwakeNode != null)
                            {
                                selectTreeUchiwakeNode.IsSelected = true;
                            }
                            // Returning here skips the level decrement and header refresh below,
                            // although OyaMeisaiNo is already null and the spread has been
                            // rebuilt.
                            return;
                        }
                    }

                    // 明細階層を一つ減らす
                    Panel.MeisaiKaisoKbn = Panel.MeisaiKaisoKbn - 1;
                    // 再設定処理を走らせる
                    Panel.SetContentPaneHeader();
                }
                else
                {
                    // 見積の為、移動先がnullの場合見積にいくようにする
                    VmTree<UdtReadBeshiOyaTreeRet> selectTreeMeisaiNode;
                    // The view is already at the top detail level, so selecting the parent
                    // breakdown node moves up one breakdown.
                    selectTreeMeisaiNode = GetTreeNode(udtTree.OYA_UCHIWAKE_NO);
                    if (selectTreeMeisaiNode != null)
                    {
                        selectTreeMeisaiNode.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// 下位ノードへ移動する
        /// </summary>
        /// <returns>ノードを移動したかどうか</returns>
        private async Task<bool> moveUnderNode()
        {
            // 下位階層の表示は子階層表示（ShowUnderNodeAsync）で行う
            return await ShowUnderNodeAsync(null);
        }

        /// <summary>
        /// ツリーを移動させる
        /// </summary>
        /// <param name="udtTree">取得したツリー情報</param>
        private void moveTreeUp(UdtReadBeshiOyaTreeRet udtTree)
        {
            // ツリー上の移動を行う
            if (udtTree.TREE_LEVEL == 0)
            {
                // 見積の場合はそのまま戻す
                return;
            }
            else
            {
                VmTree<UdtReadBeshiOyaTreeRet> selectTreeParentNode;
                // Siblings are read from the parent breakdown's Children, so GetTreeNode must
                // return that parent here.
                selectTreeParentNode = GetTreeNode(udtTree.OYA_UCHIWAKE_NO);

                VmTree<UdtReadBeshiOyaTreeRet> selectTreeMeisaiNode;
                // 現在表示の１個上を取得する
                selectTreeMeisaiNode = selectTreeParentNode.Children.Where(A => A.Tree.DISP_NO < udtTree.DISP_NO).OrderByDescending(A => A.Tree.DISP_NO).Select(A => A).DefaultIfEmpty(null).First();

                // The query picks the sibling with the largest DISP_NO below the current one. With
                // siblings at 1, 3 and 5 and the current node at 5 it selects 3; at 1 it yields
                // null.
                if (selectTreeMeisaiNode != null)
                {
                    selectTreeMeisaiNode.IsSelected = true;
                }
                else
                {
                    // No earlier sibling exists, so the selection stays put and the user gets an
                    // information message.
                    MessageBox.Show(Win, Message.IE010_002,
                          Display.DLG_INFORMATION,
                          MessageBoxButton.OK,
                          MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// ツリーを移動させる
        /// </summary>
        /// <param name="udtTree">取得したツリー情報</param>
        private void moveTreeDown(UdtReadBeshiOyaTreeRet udtTree)
        {
            // ツリー上の移動を行う
            if (udtTree.TREE_LEVEL == 0)
            {
                // 見積の場合はそのまま戻す
                return;
            }
            else
            {
                VmTree<UdtReadBeshiOyaTreeRet> selectTreeParentNode;
                selectTreeParentNode = GetTreeNode(udtTree.OYA_UCHIWAKE_NO);

                VmTree<UdtReadBeshiOyaTreeRet> selectTreeMeisaiNode;
                // 現在表示の１個下を取得する
                selectTreeMeisaiNode = selectTreeParentNode.Children.Where(A => A.Tree.DISP_NO > udtTree.DISP_NO).OrderBy(A => A.Tree.DISP_NO).Select(A => A).DefaultIfEmpty(null).First();

                // This mirrors moveTreeUp but takes the smallest DISP_NO above the current one.
                // With 1, 3 and 5 and the current node at 1 it selects 3; at 5 it yields null and
                // IE010_003 is shown.
                if (selectTreeMeisaiNode != null)
                {
                    selectTreeMeisaiNode.IsSelected = true;
                }
                else
                {
                    MessageBox.Show(Win, Message.IE010_003,
                          Display.DLG_INFORMATION,
                          MessageBoxButton.OK,
                          MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// Reacts to each edit of a group-simulation row: SogakuKg and TnHenkoRt may hold only one
        /// value between them, and computed totals are cleared when GroupCd changes.
        /// </summary>
        private void VmGroupSimulationView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var view = (VmGroupSimulationView)sender;

            if (e.PropertyName == CommonUtility.GetPropertyName<decimal?>(() => view.SogakuKg)
                || e.PropertyName == CommonUtility.GetPropertyName<decimal?>(() => view.TnHenkoRt))
            {
                // 送り元と変更率はどちらか一方しか入力出来ない
                if (e.PropertyName == CommonUtility.GetPropertyName<decimal?>(() => view.SogakuKg))
                {
                    // The handler is detached while the other field is cleared; otherwise that
                    // assignment would re-enter this handler and clear the value just entered.
                    view.PropertyChanged -= VmGroupSimulationView_PropertyChanged;
                    view.TnHenkoRt = null;
                    view.PropertyChanged += VmGroupSimulationView_PropertyChanged;
                }
                else
                {
                    view.PropertyChanged -= VmGroupSimulationView_PropertyChanged;
                    view.SogakuKg = null;
                    view.PropertyChanged += VmGroupSimulationView_PropertyChanged;
                }

                // 見積対象情報であれば親の入力条件に反映する
                if (view.InputKbn == 1)
                {
                    // An InputKbn 1 row resets both inputs on InputKbn 0 rows whose first
                    // OrgGroupSimulation entry has SHUKEI_1_CODE_TXT equal to SHUKEI_CODE_ALL or
                    // SHUKEI_CODE_HASGROUP. First throws if OrgGroupSimulation is non-null but
                    // empty.
                    var otherView = GroupSimulationView.Where(g => g.InputKbn == 0)
                                                       .Where(g => g.OrgGroupSimulation != null)
                                                       .Where(g =>
                                                       {
                                                           var org = g.OrgGroupSimulation.First();
                                                           return org.SHUKEI_1_CODE_TXT == SHUKEI_CODE_ALL || org.SHUKEI_1_CODE_TXT == SHUKEI_CODE_HASGROUP;
                                                       })
                                                       ;
                    foreach (var ov in otherView)
                    {
                        // The handler is detached while these rows are cleared so that the reset
                        // does not trigger it for them.
                        ov.PropertyChanged -= VmGroupSimulationView_PropertyChanged;
                        ov.SogakuKg = null;
                        ov.TnHenkoRt = null;
                        ov.PropertyChanged += VmGroupSimulationView_PropertyChanged;
                    }
                }
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => view.GroupCd))
            {
                // グループコードを変更したと同時に補正金額等もリセットする
                view.PropertyChanged -= VmGroupSimulationView_PropertyChanged;
                // These totals depend on the group, so they are cleared together with a GroupCd
                // change, again without re-entering the handler.
                view.KeisanMotoShukeiKg = null;
                view.KeisanSakiShukeiKg = null;
                view.StrKeisanSakiShukeiKg = null;
                view.PropertyChanged += VmGroupSimulationView_PropertyChanged;
            }

            // 追加と更新を一緒くたにする
            var idx = GroupSimulationView.IndexOf(view);
            // Rows come in pairs that start at even indexes, and idx / 2 * 2 rounds down to that
            // start. For example, idx 5 gives rows 4 and 5, and idx 4 gives the same pair.
            var queIdx = Enumerable.Range(idx / 2 * 2, 2).ToArray();
            
            foreach (var idxw in queIdx)
            {
                GroupSimulationView[idxw].IsChanged = true;
            }

            // Editing the trailing new pair turns it into a normal pair and appends two blank
            // rows, so an empty pair follows it again.
            if (view.IsNewRow == true)
            {
                foreach (var idxw in queIdx)
                {
                    GroupSimulationView[idxw].IsNewRow = false;
                }
                GroupSimulationView.Add(makeNewRow());
                GroupSimulationView.Add(makeNewRow());
                // The spread is refreshed only after both rows are added, so it shows the whole
                // new pair at once.
                SetGroupSimulationSpread();
            }
            // IsUpdate is set on every handled change, whichever branch ran above.
            IsUpdate = true; // 念のためフラグ立てておく
        }

        /// <summary>
        /// Keeps the property-change subscriptions in step with the rows of the collection that
        /// raises this event.
        /// </summary>
        private void GroupSimulationView_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (VmGroupSimulationView a in e.NewItems)
                    {
                        // Removing before adding leaves a re-added item with a single
                        // subscription, so each edit runs VmGroupSimulationView_PropertyChanged
                        // once.
                        a.PropertyChanged -= VmGroupSimulationView_PropertyChanged;
                        a.PropertyChanged += VmGroupSimulationView_PropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (VmGroupSimulationView a in e.OldItems)
                    {
                        // Removed rows are detached, so later edits to them no longer mark pairs
                        // or append rows.
                        a.PropertyChanged -= VmGroupSimulationView_PropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                // Replace, Move and Reset leave the subscriptions as they are.
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
            }
        }
    }
}
