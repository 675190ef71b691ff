/*
 * Code for the material selection tool window. It turns the selected list row's overwrite/append
 * category into the estimate panel's comment edit flags, and it starts copy drag-and-drop from
 * list cells. It also builds the material tree recursively and moves the list or tree selection to
 * a given level number or name/summary code pair. A pending "specific material" request
 * (IsBuzaiTokutei, BuzaiTokuteiKaisoNo, BuzaiTokuteiItem) is applied to the tree when the window
 * is activated. searchCheck validates the search conditions and reloads the list when
 * propertyChengeFlg is set or the previous result was empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using Infragistics.Windows.DockManager;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;


using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_010_BuzaiSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class E012_010_BuzaiSelect : PaneToolWindow
    {
        /// <summary>
        /// 見積書コメント(部材)の 上書、付加を切り替える
        /// </summary>
        public void ChangeBuzaiUwagakiKbn()
        {
            // Nothing changes unless the panel, its view model and a selected row of type
            // UdtReadBuzaiListRet all exist.
            if (this.MitPanel != null && this.MitPanel.ViewModel != null && this.buzaiList.SelectedItem != null && this.buzaiList.SelectedItem is UdtReadBuzaiListRet)
            {
                // ツリーの上書付加設定を取得
                int? uwagakiKbn = (this.buzaiList.SelectedItem as UdtReadBuzaiListRet).UWAGAKI_KBN;

                // Flags are switched only when SelectedUwagakiMode is 0 or 2; in any other mode
                // the current flags stay as they are.
                if (this.MitPanel.ViewModel.SelectedUwagakiMode == 0 ||
                    this.MitPanel.ViewModel.SelectedUwagakiMode == 2
                    )
                {
                    switchUwagakiMode(uwagakiKbn);
                }
            }
        }

        /// <summary>
        /// 上書付加区分を元に部材コメント編集モードを切り替える
        /// </summary>
        /// <param name="uwagakiKbn"></param>
        private void switchUwagakiMode(int? uwagakiKbn)
        {
            // Categories 1 to 5 each set exactly one IsBuzaiUpdateN to true and set
            // IsBuzaiUpdateMode to the category minus one. For example, category 3 sets
            // IsBuzaiUpdate3 and mode 2. Null or any other value falls to the last branch, which
            // matches category 1.
            if (uwagakiKbn == 1)
            {
                this.MitPanel.ViewModel.IsBuzaiUpdate1 = true;
                this.MitPanel.ViewModel.IsBuzaiUpdate2 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate3 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate4 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate5 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdateMode = 0;
            }
            else if (uwagakiKbn == 2)
            {
                this.MitPanel.ViewModel.IsBuzaiUpdate1 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate2 = true;
                this.MitPanel.ViewModel.IsBuzaiUpdate3 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate4 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate5 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdateMode = 1;
            }
            else if (uwagakiKbn == 3)
            {
                this.MitPanel.ViewModel.IsBuzaiUpdate1 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate2 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate3 = true;
                this.MitPanel.ViewModel.IsBuzaiUpdate4 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate5 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdateMode = 2;
            }
            else if (uwagakiKbn == 4)
            {
                this.MitPanel.ViewModel.IsBuzaiUpdate1 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate2 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate3 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate4 = true;
                this.MitPanel.ViewModel.IsBuzaiUpdate5 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdateMode = 3;
            }
            else if (uwagakiKbn == 5)
            {
                this.MitPanel.ViewModel.IsBuzaiUpdate1 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate2 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate3 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate4 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate5 = true;
                this.MitPanel.ViewModel.IsBuzaiUpdateMode = 4;
            }
            else
            {
                // ツリーの設定値がNULLの場合
                this.MitPanel.ViewModel.IsBuzaiUpdate1 = true;
                this.MitPanel.ViewModel.IsBuzaiUpdate2 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate3 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate4 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdate5 = false;
                this.MitPanel.ViewModel.IsBuzaiUpdateMode = 0;
            }

            //切替時、表示ステータス変更
            this.MitPanel.Win.SetStatusUwagaki();
        }


        /// <summary>
        /// Both close buttons share the same handler body and close the window.
        /// </summary>
        private void close2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void close1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 部材一覧ドラッグイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buzaiList_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            KSpreadGrid spd = sender as KSpreadGrid;
            // The hit test at the mouse position tells which area of the grid was pressed.
            HitTestInfo info = spd.HitTest(e.GetPosition(spd));

            if (info is CellHitTestInfo)
            {
                CellHitTestInfo cell = (CellHitTestInfo)info;

                // Presses on headers or other areas return early, so only data cells start a drag.
                if (cell.Area != SpreadArea.Cells) { return; }

                // The payload is built from the current selection by setSelectBuzaiList. WPF's
                // DoDragDrop does not return until the drop completes or is cancelled.
                DObjSelectBuzaiData sData = setSelectBuzaiList();
                DragDrop.DoDragDrop(spd, sData, DragDropEffects.Copy);
            }
        }

        private void yotoSekoHyoji_Expanded(object sender, RoutedEventArgs e)
        {
            // Expanding and collapsing both reset the column to Auto width, so it resizes to its
            // content in either state.
            this.wYotoSeko.Width = new GridLength(1, GridUnitType.Auto);
        }

        private void yotoSekoHyoji_Collapsed(object sender, RoutedEventArgs e)
        {
            this.wYotoSeko.Width = new GridLength(1, GridUnitType.Auto);
        }

        private void buzaiList_MouseEnter(object sender, MouseEventArgs e)
        {
            // While hovered, the list's opacity is the reciprocal of the window's; for example, a
            // window at 0.5 gives 2.0. Setting this local value replaces the binding that
            // MouseLeave creates.
            this.buzaiList.Opacity = 1d / this.Opacity;
        }

        private void buzaiList_MouseLeave(object sender, MouseEventArgs e)
        {
            // On leave, the list's Opacity is bound again to the window's Opacity, using the
            // property name taken from the lambda, so it follows the window once more.
            Binding binding = new Binding();
            binding.Source = this;
            binding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => this.Opacity));
            this.buzaiList.SetBinding(OpacityProperty, binding);
            this.buzaiList.DataContext = this;
        }

        private void E012_010_BuzaiSelect_Activated(object sender, EventArgs e)
        {
            // Runs only when a request is pending and the window is active. IsBuzaiTokutei is
            // cleared afterwards, so each request is applied once.
            if (IsBuzaiTokutei && this.IsActive)
            {
                // IsBuzaiTreeSelectedItemChangedRun stays false while the tree selection is set
                // and its layout updated, and is restored to true at the end.
                IsBuzaiTreeSelectedItemChangedRun = false;
                buzaiTreeTokutei(BuzaiTokuteiKaisoNo, BuzaiTokuteiItem);
                IsBuzaiTokutei = false;
                this.buzaiTree.UpdateLayout();
                IsBuzaiTreeSelectedItemChangedRun = true;
            }
        }



        /// <summary>
        /// アイテム設定
        /// </summary>
        /// <param name="node"></param>
        private void setTreeViewItem(VmTree<UdtReadBuzaiTreeRet> node)
        {
            // Children are the rows whose parent level number equals this node's level number,
            // ordered by DISP_NO. Each child is filled recursively before the new collection is
            // assigned, so a leaf gets an empty collection, not null.
            var childNodesDatas = buzaiTreeData
                .Where(row => row.BUZAI_OYA_KAISO_NO == node.Tree.BUZAI_KAISO_NO)
                .OrderBy(row => row.DISP_NO)
                .ToList();

            ObservableCollection<VmTree<UdtReadBuzaiTreeRet>> childNodes = new ObservableCollection<VmTree<UdtReadBuzaiTreeRet>>();

            foreach (UdtReadBuzaiTreeRet childNode in childNodesDatas)
            {
                var treeItem = new VmTree<UdtReadBuzaiTreeRet>(childNode);
                childNodes.Add(treeItem);
                setTreeViewItem(treeItem);
            }
            node.Children = childNodes;
        }

        /// <summary>
        /// 部材一覧の同一OBJ行に移動する
        /// </summary>
        /// <param name="buzaiKaisoNo"></param>
        private void buzaiListAtamadashi(int? buzaiKaisoNo)
        {
            // Returns without action when buzaiIchiranInf is null (estimate reference).
            if (buzaiIchiranInf == null)
            {
                // 見積参照の場合
                return;
            }
            // Rows on the given tree level, in LINE_NO order.
            var queryLINE_NO = buzaiIchiranInf
             .Where(bObj => buzaiKaisoNo == bObj.BUZAI_KAISO_NO)
             .OrderBy(bObj => bObj.LINE_NO).ToList();

            if (queryLINE_NO.Count() > 1)
            {
                // Reads the currently selected row, so a row must already be selected. Example:
                // selected LINE_NO 10 with matches 2, 5 and 9 gives a start difference of 8. The
                // first pass (row 2) drops it to 0, and no later difference is below 0, so the
                // selection stays on row 2.
                var befSelectedItemSa = ((UdtReadBuzaiListRet)this.buzaiList.SelectedItem).LINE_NO - queryLINE_NO.First().LINE_NO;

                this.buzaiList.SelectedItem = queryLINE_NO.First();
                // ShowRow scrolls the active row to the top of the visible area.
                this.buzaiList.ShowRow(this.buzaiList.ActiveCellPosition.Row, VerticalPosition.Topmost);

                foreach (UdtReadBuzaiListRet uBObj in queryLINE_NO)
                {
                    var sa = ((UdtReadBuzaiListRet)this.buzaiList.SelectedItem).LINE_NO - uBObj.LINE_NO;
                    if (Math.Abs(sa.Value) < Math.Abs(befSelectedItemSa.Value))
                    {
                        befSelectedItemSa = ((UdtReadBuzaiListRet)this.buzaiList.SelectedItem).LINE_NO - uBObj.LINE_NO;
                        this.buzaiList.SelectedItem = uBObj;
                        this.buzaiList.ShowRow(this.buzaiList.ActiveCellPosition.Row, VerticalPosition.Topmost);
                    }
                }
            }
            else if (queryLINE_NO.Count() == 1)
            {
                // A single match is selected and scrolled to the top.
                foreach (UdtReadBuzaiListRet uBObj in queryLINE_NO)
                {
                    this.buzaiList.SelectedItem = uBObj;
                    this.buzaiList.ShowRow(this.buzaiList.ActiveCellPosition.Row, VerticalPosition.Topmost);
                    break;
                }
            }
        }

        /// <summary>
        /// 特定の部材を選択状態にする
        /// </summary>
        /// <param name="meishoCD"></param>
        /// <param name="tekiyoCD"></param>
        private void buzaiListTokutei(string meishoCD, string tekiyoCD)
        {
            // Same early return as buzaiListAtamadashi when buzaiIchiranInf is null.
            if (buzaiIchiranInf == null)
            {
                // 見積参照の場合
                return;
            }
            // With head-first line display, the full list is reloaded and searched by code pair;
            // otherwise the hierarchy branch narrows the list.
            if (ichiranHyojiAtamadashi.IsChecked)  // 明細行表示先頭出し
            {
                // The query below reads buzaiIchiranHyoji, and this call runs first with the full
                // list.
                setBuzaiListItemsSource(buzaiIchiranInf);

                // Both MEISHO_CD and TEKIYO_CD must be equal; string equality treats two nulls as
                // equal.
                var query = buzaiIchiranHyoji
                .Where(bObj => meishoCD == bObj.MEISHO_CD && tekiyoCD == bObj.TEKIYO_CD)
                .ToList();

                // Uses the same nearest-row pass as buzaiListAtamadashi, but without sorting by
                // LINE_NO, so "first" means first in display order.
                if (query.Count() > 1)
                {
                    var befSelectedItemSa = ((UdtReadBuzaiListRet)this.buzaiList.SelectedItem).LINE_NO - query.First().LINE_NO;

                    this.buzaiList.SelectedItem = query.First();
                    this.buzaiList.ShowRow(this.buzaiList.ActiveCellPosition.Row, VerticalPosition.Topmost);

                    foreach (UdtReadBuzaiListRet uBObj in query)
                    {
                        var sa = ((UdtReadBuzaiListRet)this.buzaiList.SelectedItem).LINE_NO - uBObj.LINE_NO;
                        if (Math.Abs(sa.Value) < Math.Abs(befSelectedItemSa.Value))
                        {
                            befSelectedItemSa = ((UdtReadBuzaiListRet)this.buzaiList.SelectedItem).LINE_NO - uBObj.LINE_NO;
                            this.buzaiList.SelectedItem = uBObj;
                            this.buzaiList.ShowRow(this.buzaiList.ActiveCellPosition.Row, VerticalPosition.Topmost);
                        }
                    }
                }
                else if (query.Count() == 1)
                {
                    foreach (UdtReadBuzaiListRet uBObj in query)
                    {
                        this.buzaiList.SelectedItem = uBObj;

                        // セルポジションが空じゃない場合
                        if (this.buzaiList.ActiveCellPosition.IsEmpty == false)
                        {
                            this.buzaiList.ShowRow(this.buzaiList.ActiveCellPosition.Row, VerticalPosition.Topmost);
                        }
                        break;
                    }
                }
            }
            else  // 階層順表示
            {
                // Marks the conditions as changed, which makes the next searchCheck fetch the list
                // again.
                propertyChengeFlg = true;

                var queryKaisoNo = buzaiIchiranInf
                    .Where(bObj => meishoCD == bObj.MEISHO_CD && tekiyoCD == bObj.TEKIYO_CD)
                    .FirstOrDefault();

                // Level number of the first row with this code pair, or null when none matches.
                int? buzaiKaisoNo = queryKaisoNo == null ? null : queryKaisoNo.BUZAI_KAISO_NO;

                if (buzaiKaisoNo == null)
                {
                    // テキストボックスに入力された部材名、摘要欄CDが見つからない場合
                    setBuzaiListItemsSource(buzaiIchiranInf);
                    // With no match, the full list is shown and its first displayed row is
                    // selected.
                    this.buzaiList.SelectedItem = buzaiIchiranHyoji.First();
                    return;
                }

                // A match narrows the list by its level number and the same codes.
                buzaiListShiborikomi(buzaiKaisoNo, meishoCD, tekiyoCD);
            }
        }

        /// <summary>
        ///  特定の部材を選択状態にする
        /// </summary>
        /// <param name="buzaiKaisoNo"></param>
        /// <param name="bTree"></param>
        private void buzaiTreeTokutei(int? buzaiKaisoNo, VmTree<UdtReadBuzaiTreeRet> bTree)
        {
            // A null tree, such as no pending BuzaiTokuteiItem, ends the search.
            if (bTree == null)
            {
                return;
            }
            // Kept so a real change of selection can be detected after marking.
            var prevItem = this.buzaiTree.SelectedItem;

            // Depth-first search. The first matching child at a level is selected, checked and
            // expanded, and checkOyaBuzaiTree processes its ancestors across the whole tree. The
            // break applies only at that level, so a match found inside a child's subtree does not
            // stop the scan of later siblings.
            foreach (VmTree<UdtReadBuzaiTreeRet> childNode in bTree.Children)
            {
                if (childNode.Tree.BUZAI_KAISO_NO == buzaiKaisoNo)
                {
                    childNode.IsSelected = true;
                    childNode.IsChecked = true;
                    childNode.IsExpanded = true;

                    checkOyaBuzaiTree(childNode, allBuzaiTree.Children);

                    if (prevItem != this.buzaiTree.SelectedItem)
                    {
                        // Focus goes to the tree first and then to the list, so the list ends up
                        // with focus.
                        this.buzaiTree.Focus();
                        this.buzaiList.Focus();
                    }
                    break;
                }
                else
                {
                    buzaiTreeTokutei(buzaiKaisoNo, childNode);
                }
            }
        }
        /// <summary>
        /// 検索前チェック
        /// </summary>
        /// <returns>true(OK)/false(NG)</returns>
        private bool searchCheck()
        {
            // 絞り込み文字1～3項目にいずれか入力がない場合
            if (string.IsNullOrEmpty(jyoken.SearchMoji1) & string.IsNullOrEmpty(jyoken.SearchMoji2) & string.IsNullOrEmpty(jyoken.SearchMoji3))
            {
                // With all three search texts empty, a message is shown and the check fails. The
                // non-short-circuit & gives the same result here because the operands have no side
                // effects.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE012_002, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            // 検索対象項目がなにもチェックされていない場合
            if (jyoken.SearchMeishoFlg == false & jyoken.SearchTekiyoFlg == false & jyoken.SearchComentFlg == false)
            {
                // Fails when no target field (name, summary or comment) is checked.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE012_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            // Fetches again when conditions changed or the last result was empty. A count of zero
            // or less from searchBuzaiList shows the not-found message and fails.
            if (this.propertyChengeFlg || (int)searchKeka.Count() <= 0)
            {
                // 条件変更あり、または、検索結果なしの場合
                // 部材一覧を再度取得する
                if (searchBuzaiList() <= 0)
                {
                    // テキストボックスに入力された部材名、摘要欄CDが見つからない場合
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE012_004, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }

            // Passing here includes reusing an existing non-empty result when no condition
            // changed.
            return true;
        }
    }
}
