/*
 * Keeps a material grid (buzaiList) in step with a hierarchy tree (buzaiTree) and a search result
 * list, and turns the final grid and combo selections into a result object. Selecting a tree node
 * either filters the grid to that node's subtree or reloads the full list and positions it,
 * depending on the ichiranHyojiAtamadashi check. The full row set lives in buzaiIchiranInf, while
 * selection lookups use buzaiIchiranHyoji, the rows now shown. Several paths raise
 * propertyChengeFlg, and InitStatus must be INITED before ChangeDetailData does anything;
 * MitsumoriStateChenge holds it at KEY_SETTING while the combos reload.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_010_BuzaiSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class E012_010_BuzaiSelect : PaneToolWindow
    {

        /// <summary>
        /// 絞込一致部材一覧反転表示
        /// </summary>
        private void jumpSearchBuzaiList()
        {
            // Moves the selection to the start of the next separate block of search hits, where
            // hits with consecutive LINE_NO and the same MOTO_NM count as one block. A selected
            // row and a non-empty searchKeka are required, because curent is dereferenced and
            // Last() throws on an empty sequence.
            UdtReadBuzaiListRet curent = (UdtReadBuzaiListRet)buzaiList.SelectedItem;
            // At or past the last hit's LINE_NO, the search wraps around to the first hit.
            if (curent.LINE_NO >= searchKeka.Last().LINE_NO)
            {
                buzaiList.SelectedItem = searchKeka.First();
                // ShowRow scrolls the grid so that the newly active row sits at the top of the
                // view.
                buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, VerticalPosition.Top);
                return;
            }

            // Only hits after the current line are walked, in ascending LINE_NO order.
            List<UdtReadBuzaiListRet> ret = (searchKeka.Where(sObj => sObj.LINE_NO > curent.LINE_NO).OrderBy(sObj => sObj.LINE_NO)).ToList();



            foreach (UdtReadBuzaiListRet item in ret)
            {
                // A change of MOTO_NM starts a new block even when the line numbers are adjacent.
                if (item.MOTO_NM != curent.MOTO_NM)
                {
                    buzaiList.SelectedItem = item;
                    buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, VerticalPosition.Top);
                    break;
                }
                // Example: current 5 and hits 6, 7, 10 with the same MOTO_NM. Hits 6 and 7 have a
                // gap of 1 and are absorbed, and 10 has a gap of 3, so it is selected.
                if ((item.LINE_NO - curent.LINE_NO) > 1)
                {
                    buzaiList.SelectedItem = item;
                    buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, VerticalPosition.Top);
                    break;
                }
                curent = item;
                // If the walk reaches the last hit while every hit so far is contiguous, no new
                // block exists, so the search wraps to the first hit.
                if (curent == searchKeka.Last())
                {
                    buzaiList.SelectedItem = searchKeka.First();
                    buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, VerticalPosition.Top);
                    break;
                }
            }
        }

        /// <summary>
        /// 画面を閉じるとき
        /// </summary>
        ///
        private DObjSelectBuzaiData setSelectBuzaiList()
        {
            // Builds the result from the property data, the chosen grid rows and the use and
            // construction combos.
            DObjSelectBuzaiData outPut = new DObjSelectBuzaiData();
            outPut.BukenInf = bukenInf;
            List<UdtReadBuzaiListRet> slItem = new List<UdtReadBuzaiListRet>();
            foreach (UdtReadBuzaiListRet item in buzaiList.SelectedItems)
            {
                slItem.Add(item);
            }
            // When the grid reports no selected items but a range is selected, rows are taken by
            // index from the range. Reads SelectedRanges[0], so at least one range must exist. The
            // cast accepts either a List or an ObservableCollection as ItemsSource.
            if (slItem.Count == 0 && buzaiList.SelectedRanges[0].RowCount != 0)
            {
                IList<UdtReadBuzaiListRet> buzaiIchiran = (IList<UdtReadBuzaiListRet>)buzaiList.ItemsSource;
                for (int i = buzaiList.SelectedRanges[0].Row; i < buzaiList.SelectedRanges[0].Row + buzaiList.SelectedRanges[0].RowCount; i++)
                {
                    slItem.Add(buzaiIchiran[i]);
                }
            }
            outPut.SelectBuzaiInf = slItem;
            // Index 0 counts as no choice, so YotoInf is left unset when the first entry is
            // selected. setYotoSekoKbnCombo selects this entry after each reload.
            if (!(yotoList.SelectedItem == null) && !(yotoList.SelectedIndex == 0))
            {
                outPut.YotoInf = (UdtReadYotoListRet)yotoList.SelectedItem;
            }
            // Same rule as above for index 0. Every selected construction entry is copied, so
            // SekoInf can hold several items.
            if (!(sekoList.SelectedItem == null) && !(sekoList.SelectedIndex == 0))
            {
                List<UdtReadSekoListRet> slItem2 = new List<UdtReadSekoListRet>();
                foreach (UdtReadSekoListRet item in sekoList.SelectedItems)
                {
                    slItem2.Add(item);
                }
                outPut.SekoInf = slItem2;
            }
            return outPut;
        }


        /// <summary>
        /// 現在の行データから親データ名称を取得する
        ///     行クリック非同期処理
        /// <param name="rowIndex">選択行</param>
        /// </summary>
        /// 
        public async void GetSingleClickRow(int rowIndex)
        {
            // Reads the clicked row by index from whichever collection type backs the grid.
            UdtReadBuzaiListRet readBuzaiList;
            
            if (buzaiList.ItemsSource is ObservableCollection<UdtReadBuzaiListRet>)
            {
                readBuzaiList = (buzaiList.ItemsSource as ObservableCollection<UdtReadBuzaiListRet>)[rowIndex];

            }
            else
            {
                readBuzaiList = (buzaiList.ItemsSource as List<UdtReadBuzaiListRet>)[rowIndex];
            }

            // The parent name is looked up only when the grid is bound to a List, and for an
            // ObservableCollection the box is cleared. A parent number with no matching BUZAI_NO
            // in the shown rows yields null text.
            var oyaNm = buzaiList.ItemsSource is List<UdtReadBuzaiListRet>
                ? buzaiIchiranHyoji.FirstOrDefault(x =>x.BUZAI_NO == readBuzaiList.BUZAI_OYA_NO)?.MEISHO_NM : string.Empty;

            oyaNmBox.Text = oyaNm;

        }

        /// <summary>
        /// 絞込み入力処理
        /// </summary>
        private void jyoken_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only raises the flag. Tree selection and the code-based filter raise the same flag.
            propertyChengeFlg = true;
        }

        /// <summary>
        /// 見積データ変更による画面遷移
        /// </summary>
        public void MitsumoriStateChenge(DObjBuzaiMeisaiKey key)
        {
            // While InitStatus is KEY_SETTING, ChangeDetailData returns early, so combo reloads
            // cannot trigger grid repositioning.
            InitStatus = INIT_STATE.KEY_SETTING;
            //set yoto seko kbn
            setYotoSekoKbnCombo(key.ShumokuCode, key.KamokuCode);
            InitStatus = INIT_STATE.INITED;
        }

        /// <summary>
        /// 上位部材ツリーチェック処理
        /// </summary>
        private void checkOyaBuzaiTree(VmTree<UdtReadBuzaiTreeRet> bItem, ObservableCollection<VmTree<UdtReadBuzaiTreeRet>> tree)
        {
            // Expands every ancestor of bItem. A node whose hierarchy number equals bItem's parent
            // number is expanded, and then that node's own parent is searched from the root. A
            // node with both numbers null has no parent to find.
            if (!bItem.Tree.BUZAI_OYA_KAISO_NO.HasValue && !bItem.Tree.BUZAI_KAISO_NO.HasValue)
            {
                return;
            }
            foreach (VmTree<UdtReadBuzaiTreeRet> item in tree)
            {
                // The match needs equal values and equal HasValue, so a null parent number matches
                // only a node whose number is also null, not one that holds 0.
                if ((bItem.Tree.BUZAI_OYA_KAISO_NO.GetValueOrDefault() == item.Tree.BUZAI_KAISO_NO.GetValueOrDefault()) && (bItem.Tree.BUZAI_OYA_KAISO_NO.HasValue == item.Tree.BUZAI_KAISO_NO.HasValue))
                {
                    item.IsExpanded = true;
                    checkOyaBuzaiTree(item, allBuzaiTree.Children);
                }
                else
                {
                    checkOyaBuzaiTree(bItem, item.Children);
                }
            }
        }
        /// <summary>
        /// 数量単価詳細データが変更されたときの処理
        /// </summary>
        public void ChangeDetailData(string meishoCd, string tekiyoCd)
        {
            // Ignored until initialisation is finished and the grid data is loaded and the window
            // is loaded.
            if (InitStatus != INIT_STATE.INITED)
            {
                return;
            }
            if (buzaiIchiranInf == null || !this.IsLoaded)
            {
                return;
            }
            this.buzaiListTokutei(meishoCd, tekiyoCd);
        }
        /// <summary>
        /// 支弁区分を見て適切な値をセットする
        /// </summary>
        /// <param name="shumokuCD"></param>
        /// <param name="kamokuCD"></param>
        private void setYotoSekoKbnCombo(string shumokuCD, string kamokuCD)
        {
            // A blank kamokuCD is replaced by the KAMOKU_CD of the first parent breakdown entry.
            // First() throws if that list is empty.
            string gaiShumoku = string.Empty;
            string gaiKamoku = string.Empty;
            if (string.IsNullOrWhiteSpace(kamokuCD))
            {
                if (MitPanel.MeisaiData != null && MitPanel.MeisaiData.OyaUchiwakeList != null)
                {
                    UdtIOUchiwakeInf iInf = MitPanel.MeisaiData.OyaUchiwakeList.First();
                    gaiKamoku = (string)iInf.KAMOKU_CD;
                }
            }
            else
            {
                gaiKamoku = kamokuCD;
            }
            // Both combos are reloaded and reset to index 0, which setSelectBuzaiList reads as no
            // choice.
            yotoList.ItemsSource = MitPanel.SelectYotoRec(gaiShumoku, gaiKamoku);
            yotoList.SelectedIndex = 0;
            sekoList.ItemsSource = MitPanel.SelectSekoRec(gaiShumoku, gaiKamoku);
            sekoList.SelectedIndex = 0;
        }
        /// <summary>
        /// 部材ツリー表示処理
        /// </summary>
        private void openBuzaiTree(ObservableCollection<VmTree<UdtReadBuzaiTreeRet>> tree, int depth)
        {
            // Expands the tree to a fixed number of levels. For example, depth 2 expands the roots
            // and their children, while depth 0 or less changes nothing.
            if (depth > 0)
            {
                foreach (var item in tree)
                {
                    item.IsExpanded = true;
                    openBuzaiTree(item.Children, depth - 1);
                }
            }
        }

        /// <summary>
        ///     指定部材用情報設定処理
        /// </summary>
        /// <param name="buzaiKaisoNo"></param>
        /// <param name="bTree"></param>
        private void setBuzaiTreeTokuteiData(Nullable<int> buzaiKaisoNo, VmTree<UdtReadBuzaiTreeRet> bTree)
        {
            // When the tree is hidden, the target number, node and a pending flag are stored
            // instead of acting on the tree.
            if (buzaiTree.IsVisible == true)
            {
                this.buzaiTreeTokutei(buzaiKaisoNo, bTree);
            }
            else
            {
                this.BuzaiTokuteiKaisoNo = buzaiKaisoNo;
                this.BuzaiTokuteiItem = bTree;
                this.IsBuzaiTokutei = true;
            }
        }


        /// <summary>
        /// 画面のサイズを調整する
        /// </summary>
        private void setWindowSize()
        {
            // A stored size of 0 keeps the window's current height or width.
            if (Settings.Default.BUZAI_SELECT_WINDOW_HEIGHT != 0)
            {
                this.Height = Settings.Default.BUZAI_SELECT_WINDOW_HEIGHT;
            }
            if (Settings.Default.BUZAI_SELECT_WINDOW_WIDTH != 0)
            {
                this.Width = Settings.Default.BUZAI_SELECT_WINDOW_WIDTH;
            }
        }

        /// <summary>
        /// Filters the grid to the rows whose hierarchy number belongs to the selected node or any
        /// descendant, then selects the first shown row.
        /// </summary>
        private void buzaiListShiborikomi(VmTree<UdtReadBuzaiTreeRet> selectTree)
        {
            if (buzaiIchiranInf == null)
            {
                return;
            }

            var buzaiKaisoList = new List<int>();

            // The list is filled recursively, so it holds the node's own number followed by all of
            // its descendants in depth-first order.
            getBuzaiKaisoList(buzaiKaisoList, selectTree);

            var buzaiListItem = buzaiIchiranInf
                .Where(bObj => buzaiKaisoList.Contains((int)bObj.BUZAI_KAISO_NO))
                .OrderBy(bObj => bObj.LINE_NO)
                .ToList();

            setBuzaiListItemsSource(buzaiListItem);

            if (buzaiListItem.Count() != 0)
            {
                buzaiList.SelectedItem = buzaiIchiranHyoji.First();
                buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, VerticalPosition.Top);
            }
        }

        private void getBuzaiKaisoList(List<int> buzaiKaisoList, VmTree<UdtReadBuzaiTreeRet> selectTree)
        {
            // Value requires every node in the subtree to have a hierarchy number. The caller
            // checks this only for the selected node.
            buzaiKaisoList.Add(selectTree.Tree.BUZAI_KAISO_NO.Value);

            foreach (var item in selectTree.Children)
            {
                getBuzaiKaisoList(buzaiKaisoList, item);
            }
        }

        /// <summary>
        /// Unlike the tree overload, this one matches a single hierarchy number and not its
        /// descendants. A null number matches rows whose number is null.
        /// </summary>
        private void buzaiListShiborikomi(Nullable<int> buzaiKaisoNo, string meishoCd, string tekiyoCd)
        {
            if (buzaiIchiranInf == null)
            {
                return;
            }
            var buzaiListItem = buzaiIchiranInf
                .Where(bObj => buzaiKaisoNo == bObj.BUZAI_KAISO_NO)
                .OrderBy(bObj => bObj.LINE_NO)
                .ToList();
            setBuzaiListItemsSource(buzaiListItem);
            if (buzaiListItem.Count() != 0)
            {
                // Selects the shown row with the given code pair. With no match, FirstOrDefault
                // gives null and no row is selected.
                buzaiList.SelectedItem = buzaiIchiranHyoji.Where(x => x.MEISHO_CD == meishoCd && x.TEKIYO_CD == tekiyoCd).FirstOrDefault();
                buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, VerticalPosition.Top);
            }
            propertyChengeFlg = true;
        }



        /// <summary>
        /// ツリービュー選択アイテム変更
        /// </summary>
        private void buzaiTreeSelectedItemChanged()
        {
            // Column setup runs first, even when no grid data is loaded.
            columnSetting();

            if (buzaiIchiranInf == null)
            {
                return;
            }
            // The grid's selection handler is detached so that selections made here do not run it.
            // The early return above comes before the detach, so the handler is never removed
            // twice.
            buzaiList.SelectionChanged -= buzaiList_SelectionChanged;
            if (buzaiTree.SelectedItem != null)
            {
                // When checked, the full list is shown and positioned on the node. When not
                // checked, the grid is filtered to the node's subtree.
                if (ichiranHyojiAtamadashi.IsChecked)
                {
                    this.setBuzaiListItemsSource(buzaiIchiranInf);
                    var wkItem = (VmTree<UdtReadBuzaiTreeRet>)buzaiTree.SelectedItem;
                    // The node without a hierarchy number selects the first row of the full list.
                    if (wkItem.Tree.BUZAI_KAISO_NO == null)
                    {
                        buzaiList.SelectedItem = buzaiIchiranHyoji.First();
                    }
                    else
                    {
                        // When buzaiListAtamadashiOya returns true, the node is expanded instead
                        // of positioning by number.
                        if (buzaiListAtamadashiOya(wkItem) == false)
                        {
                            buzaiListAtamadashi(wkItem.Tree.BUZAI_KAISO_NO);
                        }
                        else
                        {
                            wkItem.IsExpanded = true;
                        }
                    }
                }
                else
                {
                    propertyChengeFlg = true;
                    // A node with no hierarchy number shows the full list, so the recursive number
                    // collection is only reached for numbered nodes.
                    if (!((VmTree<UdtReadBuzaiTreeRet>)buzaiTree.SelectedItem).Tree.BUZAI_KAISO_NO.HasValue)
                    {
                        this.setBuzaiListItemsSource(buzaiIchiranInf);
                        buzaiList.SelectedItem = buzaiIchiranHyoji.First();
                    }
                    else
                    {
                        this.buzaiListShiborikomi((VmTree<UdtReadBuzaiTreeRet>)buzaiTree.SelectedItem);
                    }
                }
                // Scrolls the tree so the selected node is in view.
                this.buzaiTree.TreeNodeIntoView(buzaiTree.SelectedItem);
            }

            // Runs whether or not a tree node is selected, before the selection handler is
            // reattached.
            ChangeBuzaiUwagakiKbn();

            buzaiList.SelectionChanged += buzaiList_SelectionChanged;
        }
    }
}
