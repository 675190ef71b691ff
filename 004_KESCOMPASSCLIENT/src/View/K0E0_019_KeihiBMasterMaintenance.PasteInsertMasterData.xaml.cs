/*
 * Edits a per-building expense master (UdtMstKeihiB rows) in a grid that is filtered by the node
 * chosen in a three-level shumoku/kamoku/saimoku tree. shiborikomiMstData builds mstKeihiBEdit as
 * a deep copy of the matching rows of mstKeihiBList, binds it to masterSpread and attaches
 * mstKeihiB_PropertyChanged to every row. That handler marks each edited row as inserted or
 * updated, clears and locks dependent code cells when a parent code is blanked, clears the redo
 * history and sets updateMasterFlg. PasteInsertMasterData adds blank rows pre-filled from the tree
 * selection and attaches the same handler, so pasted rows are tracked like edited ones.
 */
using GrapeCity.Windows.SpreadGrid;
using SymetecSystem.Framework.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid.Data;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Linq.Expressions;
using System.Windows.Media.Animation;
using System.Data.SqlClient;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_019_KeihiBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// Keeps the row's change code and the dependent code cells in step with edits; every row
        /// in mstKeihiBEdit is subscribed to this handler.
        /// </summary>
        private void mstKeihiB_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // UPDATE_CD and BUKEN_NO are skipped because this handler itself writes UPDATE_CD, and
            // reacting to that write would start the marking again.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).BUKEN_NO))
            {
                // The new-row placeholder has no element in mstKeihiBEdit, so
                // ElementAt(ActiveRowIndex) is only reached for existing rows.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).SHUMOKU_CD)
                    && masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                {
                    var tmp = mstKeihiBEdit.ElementAt(masterSpread.ActiveRowIndex);
                    // A blank shumoku leaves no valid kamoku, so the kamoku is cleared and its
                    // cell (column 1) is locked until a shumoku is entered again.
                    if (String.IsNullOrEmpty(((UdtMstKeihiB)sender).SHUMOKU_CD))
                    {
                        masterSpread.SelectedItem = (UdtMstKeihiB)sender;
                        tmp.KAMOKU_CD = null;
                        masterSpread[masterSpread.ActiveRowIndex, 1].Locked = true;
                    }
                    else
                    {
                        masterSpread[masterSpread.ActiveRowIndex, 1].Locked = false;
                        // With a shumoku present, the kamoku cell is reopened and its choices are
                        // narrowed to that shumoku.
                        shumokuKamokuShiborikomi();
                    }                   
                }

                // Same cascade one level down: a blank kamoku clears the saimoku and locks column
                // 2, and a non-blank one reopens it and narrows the saimoku choices.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).KAMOKU_CD)
                    && masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                {
                    var tmp = mstKeihiBEdit.ElementAt(masterSpread.ActiveRowIndex);
                    if (String.IsNullOrEmpty(((UdtMstKeihiB)sender).KAMOKU_CD))
                    {
                        masterSpread.SelectedItem = (UdtMstKeihiB)sender;
                        tmp.SAIMOKU_CD = null;
                        masterSpread[masterSpread.ActiveRowIndex, 2].Locked = true;
                    }
                    else
                    {
                        masterSpread[masterSpread.ActiveRowIndex, 2].Locked = false;
                        shumokuSaimokuShiborikomi();
                    }
                }

                // A change to any of the five code fields marks the row "I". The save step may
                // treat these codes as the row key, so such a row is handled as new.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).SHUMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).KAMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).SAIMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).MEISHO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKeihiB)sender).TEKIYO_CD))
                {
                    ((UdtMstKeihiB)sender).UPDATE_CD = "I";                    
                }
                // Any other edit marks the row "U", unless it is already "I". For example, a
                // pasted row that then has a rate edited keeps "I".
                if (((UdtMstKeihiB)sender).UPDATE_CD != "I")
                {
                    ((UdtMstKeihiB)sender).UPDATE_CD = "U";                    
                }
                // A fresh edit invalidates redo, so the redo list is emptied and both redo buttons
                // are disabled.
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Saves the current working collection as one undo step.
        /// </summary>
        protected override void MakingUndoList()
        {
            MyUndoPush(mstKeihiBEdit);
        }

        /// <summary>
        /// Inserts one blank row for each row of the copied range. Cell values are not copied here.
        /// Nothing happens when range is null.
        /// </summary>
        public override void PasteInsertMasterData()
        {
            if (range != null)
            {
                // The active cell is saved here and restored at the end, because adding rows to
                // the bound collection can move it.
                CellPosition cp = masterSpread.ActiveCellPosition;
                //シートが空白の場合、又は選択しているセルが空白部分の場合は末尾に追加
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    foreach (CellRange cr in range)
                    {
                        // For example, with one CellRange of 3 rows, this loop runs for i = 1, 2,
                        // 3 and appends three rows.
                        for (int i = 1; i <= cr.RowCount; i++)
                        {
                            var listIndex = mstKeihiBEdit.IndexOf((UdtMstKeihiB)masterSpread.SelectedItem);//spread列インデックスからlist値を取る
                            UdtMstKeihiB tmpBin = new UdtMstKeihiB();
                            tmpBin.UPDATE_CD = "I";
                            tmpBin.BUKEN_NO = (int)bukenNO.Value;
                            // Each code is taken from the selected tree node only when that level
                            // is set. A node at kamoku level gives shumoku and kamoku and leaves
                            // the saimoku at its default.
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                            {
                                tmpBin.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                            }
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                            {
                                tmpBin.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                            }
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
                            {
                                tmpBin.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD;
                            }                            
                            // The name and summary codes start empty and the batch number and both
                            // rates start null, so the new row holds only the codes inherited from
                            // the tree.
                            tmpBin.MEISHO_CD = String.Empty;
                            tmpBin.TEKIYO_CD = String.Empty;
                            tmpBin.IKATSU_SHORI_NO = null;
                            tmpBin.MOTO_ISHIKI_KAKE_RT = null;
                            tmpBin.TEI_ISHIKI_KAKE_RT = null;
                            // The handler is attached before the row joins the collection, so
                            // later edits to it clear redo and set updateMasterFlg in the same way
                            // as loaded rows.
                            tmpBin.PropertyChanged += new PropertyChangedEventHandler(mstKeihiB_PropertyChanged);
                            mstKeihiBEdit.Add(tmpBin);
                        }
                    }
                }

                // With an existing row selected, the blank rows go in above it. This check is
                // separate from the append branch above, so both blocks can run in one call.
                if ((UdtMstKeihiB)masterSpread.SelectedItem != null)
                {
                    foreach (CellRange cr in range)
                    {
                        if (cr.RowCount > 0)
                        {
                            for (int i = 1; i <= cr.RowCount; i++)
                            {
                                // The index is looked up again on each pass. If the selection
                                // stays on the same object, each insert lands directly above it.
                                // For a selected row at index 5 and 3 copied rows, the new rows
                                // take indexes 5 to 7 and the selected row moves to 8.
                                var listIndex = mstKeihiBEdit.IndexOf((UdtMstKeihiB)masterSpread.SelectedItem);//spread列インデックスからlist値を取る
                                UdtMstKeihiB tmpBin = new UdtMstKeihiB();
                                tmpBin.UPDATE_CD = "I";
                                tmpBin.BUKEN_NO = (int)bukenNO.Value;
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                                {
                                    tmpBin.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                                }
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                                {
                                    tmpBin.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                                }
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
                                {
                                    tmpBin.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD;
                                }
                                tmpBin.MEISHO_CD = String.Empty;
                                tmpBin.TEKIYO_CD = String.Empty;
                                tmpBin.IKATSU_SHORI_NO = null;
                                tmpBin.MOTO_ISHIKI_KAKE_RT = null;
                                tmpBin.TEI_ISHIKI_KAKE_RT = null;
                                tmpBin.PropertyChanged += new PropertyChangedEventHandler(mstKeihiB_PropertyChanged);
                                mstKeihiBEdit.Insert(listIndex, tmpBin);
                            }
                        }
                    }
                }
                masterSpread.ActiveCellPosition = cp;
                // Marks the master as changed even though the new rows have not yet been edited.
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Rebuilds the working collection for the tree node now selected and locks the code
        /// columns that the node fixes.
        /// </summary>
        public override void shiborikomiMstData()
        {
            selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem;
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                // The root node (no shumoku) shows every row and leaves all three code columns
                // editable. DeepCopy means edits in the grid do not touch mstKeihiBList until they
                // are saved.
                mstKeihiBEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeihiB>(mstKeihiBList));
                masterSpread.Columns[0].Locked = false;
                masterSpread.Columns[1].Locked = false;
                masterSpread.Columns[2].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
            {
                // At shumoku level, rows are filtered on that shumoku and column 0 is locked,
                // since every row shown must keep it.
                var linqResult = mstKeihiBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
                mstKeihiBEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeihiB>(linqResult));
                masterSpread.Columns[0].Locked = true;
                masterSpread.Columns[1].Locked = false;
                masterSpread.Columns[2].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD != null && selectedTree.Tree.SAIMOKU_CD == null)
            {
                // At kamoku level, rows are filtered on both codes and columns 0 and 1 are locked.
                var linqResult = mstKeihiBList.Where(s => (s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD)
                                                  && (s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD));
                mstKeihiBEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeihiB>(linqResult));
                masterSpread.Columns[0].Locked = true;
                masterSpread.Columns[1].Locked = true;
                masterSpread.Columns[2].Locked = false;
            }
            else
            {
                // The else branch covers a node with all three codes set, so all three code
                // columns are locked.
                var linqResult = mstKeihiBList.Where(s => (s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD)
                                                  && (s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD)
                                                  && (s.SAIMOKU_CD == selectedTree.Tree.SAIMOKU_CD));
                mstKeihiBEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeihiB>(linqResult));
                masterSpread.Columns[0].Locked = true;
                masterSpread.Columns[1].Locked = true;
                masterSpread.Columns[2].Locked = true;
            }
            // The deep copies are new objects, so the handler has to be attached again on each
            // rebuild.
            foreach (var tmp in mstKeihiBEdit)
            {
                tmp.PropertyChanged += new PropertyChangedEventHandler(mstKeihiB_PropertyChanged);
            }
            CellPosition cp = masterSpread.ActiveCellPosition;
            masterSpread.ItemsSource = mstKeihiBEdit;
            // The previous active row is kept only if it still exists in the filtered list.
            // Otherwise the cursor goes back to the first cell, because a smaller result can leave
            // cp.Row past the last row.
            if (masterSpread.RowCount > cp.Row)
            {
                masterSpread.ActiveCellPosition = cp;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
            // Rebuilding the list invalidates the narrowed kamoku and saimoku choices, so both are
            // recomputed for the new rows.
            shumokuKamokuShiborikomi();
            shumokuSaimokuShiborikomi();
        }
    }
}
