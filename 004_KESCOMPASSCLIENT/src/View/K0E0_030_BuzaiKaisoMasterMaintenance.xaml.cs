/*
 * Lets the user edit a tree of UdtMstBuzaiKaiso records and a spread of UdtMstBuzaiKaisoDetail
 * rows. Tree edits work on two structures that must stay in step: the VmTree nodes under tree and
 * selectedNode, and the flat treeData list that deletion searches by parent number. Every tree
 * change stamps UPDATE_CD ("I" for new records, "D" for deleted records and their descendants, "U"
 * for other edits) and sets updateMasterFlg and updateFlgForTree. SetBuzai fills the selected
 * spread row's codes and display number and gives that row a read-only combo. Row moves in the
 * spread are copied into bindingBuzaiKaisoDetailList, which is then renumbered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon.Events;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary> 部材解såå®¹ãã¹ã¿ã¡ã³ããã³ã¹ </summary>
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region ãªã¼å¦ç

        #region ãã©ãã&ãã­ãã

        /// <summary>
        /// ãªã¼ã®ãã©ãã&ãã­ãã
        /// </summary>
        /// <param name="srcVm">ãã©ãã ããªã¼ã®ã¢ã¤ãã </param>
        /// <param name="dstVm">ãã­ãã å ãªã¼ã®ã¢ã¤ãã </param>
        private void dropTreeNode(VmTree<UdtMstBuzaiKaiso> srcVm, VmTree<UdtMstBuzaiKaiso> dstVm)
        {
            // Both parents and the target index are read before anything moves. For siblings
            // [A,B,C], dropping A on C gives dstIndex 2, so A is removed and then inserted at 2,
            // giving [B,C,A]. Dropping C on A gives dstIndex 0, giving [C,A,B]. A node moved down
            // within its parent therefore lands after the target, and a node moved up lands before
            // it.
            var srcParentVm = findParentNode(tree, srcVm);
            var dstParentVm = findParentNode(tree, dstVm);
            var dstIndex = dstParentVm.Children.IndexOf(dstVm);

            srcParentVm.Children.Remove(srcVm);
            dstParentVm.Children.Insert(dstIndex, srcVm);

            // After a reparent, the old parent's remaining children are renumbered 1..n to close
            // the gap. Only the moved node's parent number changes; its own descendants still
            // point to it.
            if (srcParentVm != dstParentVm)
            {
                foreach (var c in srcParentVm.Children.Select((x, index) => new { x, index }))
                {
                    c.x.Tree.DISP_NO = c.index + 1;
                }
                srcVm.Tree.BUZAI_OYA_KAISO_NO = dstParentVm.Tree.BUZAI_KAISO_NO;
            }

            // The destination's children are always renumbered so that DISP_NO equals position +
            // 1, whether or not the parent changed.
            foreach (var c in dstParentVm.Children.Select((x, index) => new { x, index }))
            {
                c.x.Tree.DISP_NO = c.index + 1;
            }
        }

        /// <summary>
        /// è¦ª ãªã¼éè¦ç´ æ¤ç´¢
        /// </summary>
        /// <param name="vmTree">ãªã¼</param>
        /// <param name="target">å¯¾è±¡è¦ç´ </param>
        /// <returns>è¦ª ãªã¼éè¦ç´ åä¸ãªãå ´åã¯null</returns>
        private VmTree<UdtMstBuzaiKaiso> findParentNode(VmTree<UdtMstBuzaiKaiso> vmTree, VmTree<UdtMstBuzaiKaiso> target)
        {
            // At each level the direct children are checked before the search goes deeper, and the
            // recursion runs depth-first in child order, so the first match found is returned.
            if (vmTree.Children.Contains(target))
            {
                return vmTree;
            }

            foreach (var item in vmTree.Children)
            {
                var _node = findParentNode(item, target);
                if (_node != null)
                {
                    return _node;
                }
            }

            // Null means target is not below vmTree, and this also happens when target is vmTree
            // itself.
            return null;
        }

        #endregion
        #region æ°è¦

        /// <summary>
        /// æ°è¦ãã¿ã³æ¼ä¸æ ³éå¦ç
        /// </summary>
        /// <param name="sender">ã¤ãã³ãåå </param>
        /// <param name="e">ã¤ãã³ãã¤ã³ã¿ã¼ãã§ã¤ã¹</param>
        private void newButton_Click(object sender, RoutedEventArgs e)
        {
            // initNewBuzaiKaiso must run before the node is added, because it takes DISP_NO from
            // the existing children and may create the Children collection. The record goes into
            // treeData as well as the tree, because deletion finds descendants through treeData.
            var newVm = new UdtMstBuzaiKaiso();
            newVm = initNewBuzaiKaiso(newVm);
            treeData.Add(newVm);
            var newNode = new VmTree<UdtMstBuzaiKaiso>(newVm);
            selectedNode.Children.Add(newNode);

            updateMasterFlg = true;
            updateFlgForTree = true;
        }

        /// <summary>
        /// æ°è¦è¿½å åææåæå¤æ¿
        /// </summary>
        /// <param name="newBuzaiKaiso">æ°è¦è¿½å ãã ãã¼ã¿</param>
        /// <returns>æ°è¦è¿½å åææåæå¤æ¿ãè¡ããæ°è¦è¿½å ãã ãã¼ã¿</returns>
        private UdtMstBuzaiKaiso initNewBuzaiKaiso(UdtMstBuzaiKaiso newBuzaiKaiso)
        {
            // 親 é¨æ解å士å¤ã¯ç¾å¨é¸æä¸­ã®ãªã¼ãã¼ãé¨æ解å士å¤ãè¨­å®
            newBuzaiKaiso.UPDATE_CD = "I";
            // The new record becomes a child of the selected node through its parent number, and
            // newButton_Click adds the matching VmTree node.
            newBuzaiKaiso.BUZAI_OYA_KAISO_NO = selectedNode.Tree.BUZAI_KAISO_NO;

            // 鿣解å士å¤æ¡çªå·ã®æ¢ç¨
            newBuzaiKaiso.BUZAI_KAISO_NO = kariBuzaiKaisoNo;
            // Each new record in the session gets a distinct temporary number. For example, if the
            // counter is 5, the first new record gets 5 and the next gets 6.
            kariBuzaiKaisoNo = kariBuzaiKaisoNo + 1;

            // 松æ¨åå称æ¡çªå·
            newBuzaiKaiso.BUZAI_KAISO_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEW;

            // 表示é åæ¡çªå·
            if (selectedNode.Children == null || !selectedNode.Children.Any())
            {
                // A first child gets 1. The empty collection is created here so that the
                // Children.Add in newButton_Click has a target.
                newBuzaiKaiso.DISP_NO = 1;
                if (selectedNode.Children == null)
                {
                    selectedNode.Children = new ObservableCollection<VmTree<UdtMstBuzaiKaiso>>();
                }
            }
            else
            {
                // Max over an empty collection gives null, so this branch only runs when children exist.
                var max_no = selectedNode.Children.Max(item => item.Tree.DISP_NO);
                // The number is max + 1, not count + 1. Siblings numbered 1, 2 and 4 give the new
                // record 5.
                newBuzaiKaiso.DISP_NO = max_no + 1;
            }

            // éæ£è§£å士å¤ãç»é²ãã
            newBuzaiKaiso.PropertyChanged += buzaiKaiso_PropertyChanged;

            // The same instance that was passed in is returned, now with its fields set and the
            // change handler attached.
            return newBuzaiKaiso;
        }

        /// <summary>
        /// æ°è¦è¿½å ãã éæ£å解å士å¤ã®ã¨ãã³ããã©ã¼
        /// </summary>
        /// <param name="sender">ã¤ãã³ãåå </param>
        /// <param name="e">ã¤ãã³ãã¤ã³ã¿ã¼ãã§ã¤ã¹</param>
        private void buzaiKaiso_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var changedBuzaikaiso = sender as UdtMstBuzaiKaiso;

            // Changes to UPDATE_CD itself are ignored. This keeps the assignment below from
            // re-entering this branch if it raises the event.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedBuzaikaiso.UPDATE_CD))
            {
                // "I" and "D" are kept, so a new record stays "I" after later edits. Any other
                // code becomes "U".
                if (changedBuzaikaiso.UPDATE_CD != "I" && changedBuzaikaiso.UPDATE_CD != "D")
                {
                    changedBuzaikaiso.UPDATE_CD = "U";
                }

                // Any edit to a record discards the redo history and disables both redo controls.
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                updateMasterFlg = true;
                updateFlgForTree = true;
            }
        }

        #endregion
        #region åé¤

        /// <summary>
        /// åé¤ãã¿ã³æ¼ä¸æ ³éå¦ç
        /// </summary>
        /// <param name="sender">ã¤ãã³ãåå </param>
        /// <param name="e">ã¤ãã³ãã¤ã³ã¿ã¼ãã§ã¤ã¹</param>
        private void delButton_Click(object sender, RoutedEventArgs e)
        {
            // é¸æä¸­ã®ãã¼ãã®æ´æ°Cdãææ¬
            selectedNode.Tree.UPDATE_CD = "D";

            // é¸æä¸­ã®ãã¼ãã®ä¸ã«ããå é¨æ解å士å¤ä¸è¦§ãåå¾
            var targetBuzaiKaisoList = getBuzaiKaisoListUnderTheNode(selectedNode.Tree.BUZAI_KAISO_NO);

            // å ¨é¨åé¤Flgè¦ã¤
            foreach (var buzaiKaiso in targetBuzaiKaisoList)
            {
                // Descendants were found by parent number in treeData rather than through VmTree
                // children. The whole subtree is marked, and then maikingTree is called.
                buzaiKaiso.UPDATE_CD = "D";
            }

            // ãã¼ãã®ç¶æãè¦ãªã¼å
            maikingTree();

            // æ´æ°ãã©ã°ã ON
            updateMasterFlg = true;
            updateFlgForTree = true;
        }

        /// <summary>
        /// é¸æé¨æ解å士å¤ä»¥ä¸ã®é¨æ解å士å¤ä¸è¦§åå¾
        /// </summary>
        /// <param name="buzaiKaisoNo">é¨æ解å士å¤</param>
        /// <returns>é¸æé¨æ解å士å¤ä»¥ä¸ã®é¨æ解å士å¤ä¸è¦§</returns>
        private IEnumerable<UdtMstBuzaiKaiso> getBuzaiKaisoListUnderTheNode(int? buzaiKaisoNo)
        {
            // Only direct children that are not already "D" are taken, so subtrees deleted earlier
            // are not searched again. A null number matches records whose parent number is null.
            var buzaiKaisoList = treeData.Where(item => item.BUZAI_OYA_KAISO_NO == buzaiKaisoNo && item.UPDATE_CD != "D").ToArray();
            var buzaiKaisoListUnderTheNode = new UdtMstBuzaiKaiso[] { };

            foreach (var buzaiKaiso in buzaiKaisoList)
            {
                buzaiKaisoListUnderTheNode =
                    buzaiKaisoListUnderTheNode.Concat
                    (
                        getBuzaiKaisoListUnderTheNode(buzaiKaiso.BUZAI_KAISO_NO)
                    ).ToArray();
            }

            // Direct children come first, followed by all deeper levels. If node 1 has children 2
            // and 3, and 2 has child 4, the result is [2,3,4].
            return buzaiKaisoList.Concat(buzaiKaisoListUnderTheNode).ToArray();
        }

        #endregion
        #region åç§°å¤æ´

        /// <summary>
        /// åç§°å¤æ´ãã¿ã³æ¼ä¸æ ³éå¦ç
        /// </summary>
        /// <param name="sender">ã¤ãã³ãåå</param>
        /// <param name="e">ã¤ãã³ãã¤ã³ã¿ã¼ãã§ã¤ã¹</param>
        private void nameChangeButton_Click(object sender, RoutedEventArgs e)
        {
            // A selected node whose BUZAI_KAISO_NO is null cannot be renamed, and no dialog opens.
            if (selectedNode.Tree.BUZAI_KAISO_NO == null)
            {
                return;
            }

            // ãã¤ã¢ã­ã°è¡¨ç¤ºï½å®å
            var dialogStr = new X030_020_RegistColPattern();
            dialogStr.PtrName = selectedNode.Tree.BUZAI_KAISO_NM;
            dialogStr.Owner = this;

            // ShowDialog returns bool?, and only true applies the change. Cancelling leaves the
            // name and both flags untouched.
            if (dialogStr.ShowDialog() == true)
            {
                // ããã¹ãæªå¥åã®å ´åã¯æ解å士å¤åãæ¿å¥
                if (string.IsNullOrEmpty(dialogStr.PtrName))
                {
                    selectedNode.Tree.BUZAI_KAISO_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NO_NAME;
                }
                else
                {
                    selectedNode.Tree.BUZAI_KAISO_NM = dialogStr.PtrName;
                }

                updateMasterFlg = true;
                updateFlgForTree = true;
            }
        }

        #endregion
        #region ç·¨é

        /// <summary>
        /// ç·¨éãã¿ã³æ¼ä¸æ ³éå¦ç
        /// </summary>
        /// <param name="sender">ã¤ãã³ãåå</param>
        /// <param name="e">ã¤ãã³ãã¤ã³ã¿ã¼ãã§ã¤ã¹</param>
        private void editButton_Click(object sender, RoutedEventArgs e)
        {
            buzaiMasterShow();
        }

        /// <summary>
        /// æ¤ç´¢ ã³ã³ãã­ã¼ã«è¡¨ç¤º
        /// </summary>
        private void buzaiMasterShow()
        {
            // Only one instance is kept. A new window is built when none exists or the last one is
            // no longer loaded; otherwise the open window is brought forward.
            if (buzaiMasterMaintenance == null || !buzaiMasterMaintenance.IsLoaded)
            {
                //éæ£ ã¡ã³ããã³ã¹ ãã¤ã¢ã­ã°
                buzaiMasterMaintenance = new K0E0_031_BuzaiMasterMaintenance(WindowMode.REFERENCE, true);
                buzaiMasterMaintenance.Owner = this;
                // Show, not ShowDialog, keeps this window usable while the other stays open with
                // this window as its Owner.
                buzaiMasterMaintenance.Show();
            }
            else
            {
                if (buzaiMasterMaintenance.WindowState == WindowState.Minimized)
                {
                    // A minimized window is restored before Activate, so the user can see it.
                    buzaiMasterMaintenance.WindowState = WindowState.Normal;
                }

                buzaiMasterMaintenance.Activate();
            }
        }

        #endregion

        #endregion

        #region ã¹ãã¬å¦ç

        /// <summary>
        /// 鿣å容æå ± ã³ã³ãã­ã¼ã«ããã³ã¼ã«ã¼ã
        /// </summary>
        /// <param name="meishoCd">ä»£ç¢åç§°ã³ã¼ã</param>
        /// <param name="tekiyoCd">éæ£ã³ã¼ã</param>
        public void SetBuzai(string meishoCd, string tekiyoCd)
        {
            // æ°è¦è¡ãé¸æãã¦ããå ´åã¯æ°è¦è¡ãè¿½å ïçµã¨ãªãã¯ã«ãè¦ãã¦æ¯¯
            if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
            {
                // On the spread's new-row placeholder, a real row is added first. The added row
                // sits one above ActiveRowIndex, so it is selected in order for SelectedItem below
                // to return it.
                AddRowMasterSpread();

                var range = new CellRange(masterSpread.ActiveRowIndex - 1, -1, 1, 1);
                masterSpread.Select(range, SelectionType.Add);
            }
            var bindingBuzaiKaisoDetail = masterSpread.SelectedItem as UdtMstBuzaiKaisoDetail;

            // ä»£ç¢åç§°ã³ã¼ãç»é²
            bindingBuzaiKaisoDetail.MEISHO_CD = meishoCd;

            // éæ£ã³ã¼ãç»é² 
            bindingBuzaiKaisoDetail.TEKIYO_CD = tekiyoCd;

            Int32? max_no;
            string contentPath, selectedValuePath;

            // 表示é åã®æ¡çªå·è¨­å®
            if (bindingBuzaiKaisoDetail.DISP_NO == null)
            {
                if (bindingBuzaiKaisoDetailList.Any())
                {
                    max_no = bindingBuzaiKaisoDetailList.Max(x => x.DISP_NO);
                    bindingBuzaiKaisoDetail.DISP_NO = max_no == null ? 1 : max_no + 1;
                }
                else
                {
                    bindingBuzaiKaisoDetail.DISP_NO = 1;
                }

            }

            // éæ£ã³ã³ãã­ã¼ã«ã¸ã®ãã¤ã³ãã£ã³ã°è¨­å®
            UdtMstBuzaiTekiyoInf mstBuzaiTekiyo = new UdtMstBuzaiTekiyoInf();
            // The combo shows MOTO_TEKIYO_NM and stores TEKIYO_CD. The names are taken from
            // expressions so that they follow the properties.
            contentPath = CommonUtility.GetPropertyName(() => mstBuzaiTekiyo.MOTO_TEKIYO_NM);
            selectedValuePath = CommonUtility.GetPropertyName(() => mstBuzaiTekiyo.TEKIYO_CD);

            // éæ£ã³ã³ãã­ã¼ã«ã¸ã®itemsourceè¨­å®
            setTekiyoComboOneLine(meishoCd, masterSpread.ActiveRowIndex, contentPath, selectedValuePath);
        }

        /// <summary>
        /// éæ£ã³ã³ãã­ã¼ã«ä½æ
        /// </summary>
        /// <param name="meishoCd">ä»£ç¢åç§°ã³ã¼ã</param>
        /// <param name="rowIndex">è¡ã¤ã³ãã¯ã¹</param>
        /// <param name="contentPath">è¡¨ç¤ºå</param>
        /// <param name="selectedValuePath">å¤å</param>
        private void setTekiyoComboOneLine(string meishoCd, int rowIndex, string contentPath, string selectedValuePath)
        {
            // Only entries whose MEISHO_CD matches are offered, so the cell can show the name for
            // the TEKIYO_CD set by SetBuzai.
            var itemsource = buzaiTekiyoList.Where(item => item.MEISHO_CD == meishoCd).ToArray();

            var comboBox = new ComboBoxCellType();
            comboBox.ContentPath = contentPath;
            comboBox.SelectedValuePath = selectedValuePath;
            // The drop-down is disabled and its button hidden, so the value can only be changed
            // through SetBuzai and not from the grid.
            comboBox.AllowDropDownOpen = false;
            comboBox.DropDownButtonVisibility = CellButtonVisibility.Collapsed;
            comboBox.ItemsSource = itemsource;

            // The combo is set on this one cell only; other rows keep their own cell types.
            // UpdateProperties runs after the assignment.
            masterSpread.Cells[rowIndex, COLUMN_INDEX_TEKIYO].CellType = comboBox;
            comboBox.UpdateProperties();
        }

        /// <summary>
        /// ã¹ãã¬ã ãè¡ç·¨éçµäº
        /// </summary>
        /// <param name="sender">ã¤ãã³ãåå</param>
        /// <param name="e">ã¤ãã³ãã¤ã³ã¿ã¼ãã§ã¤ã¹</param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Each finished row edit is passed to CommitMstData.
            CommitMstData();
        }

        /// <summary>
        /// ã¹ãã¬ããè¡ã³ã¬ã¯ã·ã§ã³å¤æ´æ
        /// </summary>
        /// <param name="sender">ã¤ãã³ãåå</param>
        /// <param name="e">ã¤ãã³ãã¤ã³ã¿ã¼ãã§ã¤ã¹</param>
        private void masterSpread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Only single-row moves are copied into the bound list; other collection changes are
            // not handled here. The list is moved first so that renumbering follows the new order.
            if (e.Action == CollectionChangedAction.Move && e.Count == 1)
            {
                // ã¹ãã¬ããã®ãã¼ã¿ãã¤ã³ãã£ã³ã°ãã¦ãããªãã¸ã§ã¯ãå¤æ´
                bindingBuzaiKaisoDetailList.Move(e.OldStartingIndex, e.NewStartingIndex);

                // 表示é åã®æ¡çªå·è¨­å®
                setBuzaiKaisoDetailDispNo();

                updateFlgForSpread = true;
            }
        }

        /// <summary>
        /// éæ£æ¯ã³ã¼ãç»é²å¦ç
        /// </summary>
        private void setBuzaiKaisoDetailDispNo()
        {
            int cntNo;

            foreach (var buzaikaisoDetail in bindingBuzaiKaisoDetailList.Select((buzaikaisoDetail, index) => new { buzaikaisoDetail, index }))
            {
                cntNo = buzaikaisoDetail.index + 1;

                // Rows already numbered index + 1 are skipped and keep their UPDATE_CD. Moving row
                // C from third to first gives [C,A,B] with numbers 3, 1 and 2, and all three are
                // renumbered to 1, 2 and 3.
                if (buzaikaisoDetail.buzaikaisoDetail.DISP_NO == cntNo && buzaikaisoDetail.buzaikaisoDetail.DISP_NO != null)
                {
                    continue;
                }

                buzaikaisoDetail.buzaikaisoDetail.DISP_NO = buzaikaisoDetail.index + 1;

                // Only a null code becomes "U"; an existing code such as "I" or "D" is left as it
                // is.
                buzaikaisoDetail.buzaikaisoDetail.UPDATE_CD = buzaikaisoDetail.buzaikaisoDetail.UPDATE_CD ?? "U";
            }
        }

        /// <summary>
        /// ã¹ãã¬ããããã«ã¯ãªãã¯
        /// </summary>
        /// <param name="sender">ã¤ãã³ãåå</param>
        /// <param name="e">ã¤ãã³ãã¤ã³ã¿ã¼ãã§ã¤ã¹</param>
        private void masterSpread_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            buzaiMasterShow();
        }

        #endregion

        /// <summary>
        /// Because this is async void, the handler returns to WPF at the await. This window's close
        /// is not held back, and the other window closes about 100 ms later.
        /// </summary>
        private async void K0E0_030_BuzaiKaisoMasterMaintenance_Closing(object sender, CancelEventArgs e)
        {
            //浮かせたウィンドウを閉じる
            if (buzaiMasterMaintenance != null)
            {
                // KeepOpen is cleared before Close is called on the other window.
                buzaiMasterMaintenance.KeepOpen = false;
                await Task.Delay(100);
                buzaiMasterMaintenance.Close();
            }
        }
    }
}
