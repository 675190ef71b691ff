/*
 * Builds and edits the expense master rows shown in masterSpread, filtered by the node picked in
 * masterTree. shiborikomiMstData filters mstKeihiList by that node's codes, binds a DeepCopy
 * result to the grid as mstKeihiEdit, locks the code columns the node already fixes, and hooks
 * mstKeihi_PropertyChanged to every row. That handler marks each edited row "I" or "U", locks or
 * unlocks the next code cell as a code is cleared or filled, clears redo history and sets
 * updateMasterFlg. PasteInsertMasterData adds blank rows prefilled from the tree node and wires
 * them to the same handler, and MakingUndoList pushes mstKeihiEdit as the undo state.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_010_KeihiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_010_KeihiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 経費科目変換マスタ
        /// </summary>
        public IEnumerable<UdtMstKeihi> mstKeihiList { get; set; }

        /// <summary>
        /// 経費科目変換マスタ編集用
        /// </summary>
        public ObservableCollection<UdtMstKeihi> mstKeihiEdit { get; set; }

        /// <summary>
        /// 選択された科目マスタ階層
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }

        /// <summary>
        /// 経費科目変換変更時のイベント
        /// </summary>
        private void mstKeihi_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD and SEDAI_NO are skipped, so the handler's own write to
            // UPDATE_CD below and the generation number set on new rows do not count as user
            // edits.
            if (e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).UPDATE_CD)
                 && e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).SEDAI_NO)
                 )
            {
                // Edits on the grid's new-row placeholder skip the cell locking, because no item
                // in mstKeihiEdit matches that row index yet.
                if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).SHUMOKU_CD)
                    && masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                {
                    // The row to clear is looked up by the grid's active row index, so this assumes
                    // the edited item is the active row and that mstKeihiEdit is in the same order
                    // as the grid.
                    UdtMstKeihi mstKeihiUpdate = mstKeihiEdit.ElementAt(masterSpread.ActiveRowIndex);

                    // An empty SHUMOKU_CD makes KAMOKU_CD meaningless, so it is cleared and column
                    // 1 is locked until SHUMOKU_CD is filled again.
                    if (string.IsNullOrEmpty((sender as UdtMstKeihi).SHUMOKU_CD))
                    {
                        // The edited row itself is selected, so the lock below applies to its
                        // cell.
                        masterSpread.SelectedItem = sender as UdtMstKeihi;
                        mstKeihiUpdate.KAMOKU_CD = null;
                        masterSpread[masterSpread.ActiveRowIndex, 1].Locked = true;
                    }
                    else
                    {
                        masterSpread[masterSpread.ActiveRowIndex, 1].Locked = false;
                        // Once SHUMOKU_CD has a value, column 1 is reopened before
                        // shumokuKamokuShiborikomi is called.
                        shumokuKamokuShiborikomi();
                    }
                }

                // Same pattern one level down: KAMOKU_CD governs SAIMOKU_CD and column 2.
                if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).KAMOKU_CD)
                    && masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                {
                    UdtMstKeihi mstKeihiUpdate = mstKeihiEdit.ElementAt(masterSpread.ActiveRowIndex);

                    if (string.IsNullOrEmpty((sender as UdtMstKeihi).KAMOKU_CD))
                    {
                        // The edited row itself is selected, so the lock below applies to its
                        // cell.
                        masterSpread.SelectedItem = sender as UdtMstKeihi;
                        mstKeihiUpdate.SAIMOKU_CD = null;
                        masterSpread[masterSpread.ActiveRowIndex, 2].Locked = true;
                    }
                    else
                    {
                        masterSpread[masterSpread.ActiveRowIndex, 2].Locked = false;
                        shumokuSaimokuShiborikomi();
                    }
                }

                // A change to any of the five code fields marks the row "I", even a row that came
                // from mstKeihiList.
                if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).SHUMOKU_CD)
                    || e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).KAMOKU_CD)
                    || e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).SAIMOKU_CD)
                    || e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).MEISHO_CD)
                    || e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => (sender as UdtMstKeihi).TEKIYO_CD))
                {
                    (sender as UdtMstKeihi).UPDATE_CD = "I";
                }

                // Any other edit marks the row "U" unless it is already "I"; for example, editing
                // a rate on a loaded row gives "U", while editing MEISHO_CD on that row gives "I".
                if ((sender as UdtMstKeihi).UPDATE_CD != "I")
                    (sender as UdtMstKeihi).UPDATE_CD = "U";

                // A new edit makes redo history invalid, so RedoList is emptied and both redo
                // controls are disabled.
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Undoリストを構築
        /// </summary>
        protected override void MakingUndoList()
        {
            // The whole edit collection is pushed, so an undo step covers every row, not just the
            // changed cell.
            this.MyUndoPush(this.mstKeihiEdit);
        }

        /// <summary>
        /// 貼り付け処理
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // With no copied range nothing happens, and updateMasterFlg is left as it was.
            if (this.range != null)
            {
                // The active cell is saved here and restored at the end, so adding rows does not
                // leave the cursor elsewhere.
                CellPosition currentCell = masterSpread.ActiveCellPosition;

                // On the new-row placeholder, rows are appended to the end of mstKeihiEdit, one
                // per row in each copied block.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    foreach (var r in range)
                    {
                        for (int i = 1; i <= r.RowCount; i++)
                        {
                            mstKeihiEdit.IndexOf(masterSpread.SelectedItem as UdtMstKeihi);
                            var updateVM = new UdtMstKeihi();
                            updateVM.UPDATE_CD = "I";
                            // This requires sedaiList to hold an int as its selected value; the
                            // cast throws otherwise.
                            updateVM.SEDAI_NO = (int)sedaiList.SelectedValue;
                            // Only the tree node's non-null codes are copied, so a node with
                            // SHUMOKU_CD and KAMOKU_CD set but no SAIMOKU_CD gives a row with the
                            // first two codes and SAIMOKU_CD left unset. masterTree must have a
                            // VmTree item selected.
                            if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD != null)
                            {
                                updateVM.SHUMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD;
                            }
                            if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD != null)
                            {
                                updateVM.KAMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD;
                            }
                            if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD != null)
                            {
                                updateVM.SAIMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD;
                            }
                            // The name and summary codes start empty and the batch number and both
                            // rates start null, so only the tree codes and generation carry over
                            // into a pasted row.
                            updateVM.MEISHO_CD = string.Empty;
                            updateVM.TEKIYO_CD = string.Empty;
                            updateVM.IKATSU_SHORI_NO = null;
                            updateVM.MOTO_ISHIKI_KAKE_RT = null;
                            updateVM.TEI_ISHIKI_KAKE_RT = null;
                            // Pasted rows get the same change handler as loaded rows, so later
                            // edits to them are tracked.
                            updateVM.PropertyChanged += new PropertyChangedEventHandler(mstKeihi_PropertyChanged);
                            mstKeihiEdit.Add(updateVM);
                        }
                    }

                }
                else if (masterSpread.SelectedItem != null)
                {
                    // On a selected existing row, the new rows are inserted before it.
                    foreach (var r in range)
                    {
                        if (r.RowCount > 0)
                        {
                            for (int i = 1; i <= r.RowCount; i++)
                            {
                                // The index is looked up again on every pass, so each new row goes
                                // directly in front of wherever the selected item now sits;
                                // pasting 2 rows while it is at index 4 inserts at 4, then at 5,
                                // leaving the selected item at 6.
                                int insertIndex = mstKeihiEdit.IndexOf(masterSpread.SelectedItem as UdtMstKeihi);
                                var updateVM = new UdtMstKeihi();
                                updateVM.UPDATE_CD = "I";
                                updateVM.SEDAI_NO = (int)sedaiList.SelectedValue;
                                if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD != null)
                                {
                                    updateVM.SHUMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD;
                                }
                                if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD != null)
                                {
                                    updateVM.KAMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD;
                                }
                                if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD != null)
                                {
                                    updateVM.SAIMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD;
                                }
                                updateVM.MEISHO_CD = string.Empty;
                                updateVM.TEKIYO_CD = string.Empty;

                                updateVM.IKATSU_SHORI_NO = null;
                                updateVM.MOTO_ISHIKI_KAKE_RT = null;
                                updateVM.TEI_ISHIKI_KAKE_RT = null;
                                updateVM.PropertyChanged += new PropertyChangedEventHandler(mstKeihi_PropertyChanged);
                                mstKeihiEdit.Insert(insertIndex, updateVM);
                            }
                        }
                    }
                }

                // The saved position is restored after all rows are added.
                masterSpread.ActiveCellPosition = currentCell;


                // Pasting counts as a master change even when every copied block had zero rows.
                updateMasterFlg = true;

            }
        }

        /// <summary>
        /// データ絞込処理
        /// </summary>
        public override void shiborikomiMstData()
        {
            // The chosen node is kept in selectedTree; masterTree must have a VmTree item selected
            // or the next line throws.
            selectedTree = masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>;

            // A node without SHUMOKU_CD shows every row and leaves all three code columns
            // editable.
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                // The grid is bound to a DeepCopy of the source rows rather than to the items of
                // mstKeihiList.
                mstKeihiEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeihi>(mstKeihiList));

                this.masterSpread.Columns[0].Locked = false;
                this.masterSpread.Columns[1].Locked = false;
                this.masterSpread.Columns[2].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
            {
                // For a node with only SHUMOKU_CD "A", rows whose SHUMOKU_CD is "A" are kept and
                // column 0 is locked, because the node fixes it.
                var shiboriSource = this.mstKeihiList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
                mstKeihiEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeihi>(shiboriSource));

                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = false;
                this.masterSpread.Columns[2].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD != null && selectedTree.Tree.SAIMOKU_CD == null)
            {
                // A node with SHUMOKU_CD and KAMOKU_CD but no SAIMOKU_CD matches on both codes and
                // locks columns 0 and 1.
                var shiboriSource = mstKeihiList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);
                mstKeihiEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeihi>(shiboriSource));

                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;
                this.masterSpread.Columns[2].Locked = false;
            }
            else
            {
                // Any other node, with all three codes set, matches on all three and locks every
                // code column.
                var shiboriSource = mstKeihiList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD && s.SAIMOKU_CD == selectedTree.Tree.SAIMOKU_CD);
                mstKeihiEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeihi>(shiboriSource));

                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;
                this.masterSpread.Columns[2].Locked = true;
            }

            // The filtered copy holds new items, so the change handler has to be attached to each
            // of them here.
            foreach (var mst in mstKeihiEdit)
            {
                mst.PropertyChanged += new PropertyChangedEventHandler(mstKeihi_PropertyChanged);
            }

            // The active cell is read before ItemsSource changes, so it can be restored if it
            // still fits.
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = mstKeihiEdit;
            // The old position is kept only if that row still exists; with 3 rows and a previous
            // active row of 5, the cursor moves to (0, 0).
            if (masterSpread.RowCount > position.Row)
            {
                masterSpread.ActiveCellPosition = position;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // Both calls run on every filter change, after the grid has been bound to its new
            // rows.
            shumokuKamokuShiborikomi();
            shumokuSaimokuShiborikomi();
        }
    }
}
