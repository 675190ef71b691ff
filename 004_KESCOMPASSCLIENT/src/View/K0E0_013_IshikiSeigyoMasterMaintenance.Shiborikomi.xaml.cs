/*
 * Narrows a master-maintenance grid and tree by the shumoku → kamoku → saimoku code hierarchy.
 * When a combo cell changes, the chosen codes are written into the grid row and the next-level
 * cell is unlocked. On the new-entry row, the next-level combo is instead refilled with items
 * filtered by the chosen code. Two click handlers expand or collapse the whole tree. The two query
 * methods work as a pair: deleteMstDataShiborikomi marks rows under the selected tree node as "D",
 * and updateMstDataShiborikomi merges those with the edited rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance :K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// The branch taken depends on whether the active row is the new-entry row and on the
        /// runtime type of the selected item.
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Only the first added item is read. An empty selection leaves nothing to apply.
            if (e.AddedItems.Count == 0)
            {
                return;
            }
            // Each `as` cast yields null when the item is not of that type, and the branches below
            // choose on these results.
            var shumokuSelected = e.AddedItems[0] as UdtMstShumoku;
            var kamokuSelected = e.AddedItems[0] as UdtMstKamoku;

            // This path edits an existing row in place through the grid's selected item.
            if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex)
            {
                if (shumokuSelected != null)
                {
                    var activeData = (UdtMstIshikiSeigyo)masterSpread.SelectedItem;
                    activeData.SHUMOKU_CD = shumokuSelected.SHUMOKU_CD;
                    // Lower-level codes are cleared so the row cannot keep a kamoku or saimoku
                    // that belonged to the previous shumoku.
                    activeData.KAMOKU_CD = null;
                    activeData.SAIMOKU_CD = null;
                    // Column 4 is unlocked once a shumoku is set, and column 5 once a kamoku is
                    // set.
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 4].Locked = false;
                    shumokuKamokuShiborikomi();
                }
                else if (kamokuSelected != null)
                {
                    var activeData = (UdtMstIshikiSeigyo)masterSpread.SelectedItem;
                    activeData.SHUMOKU_CD = kamokuSelected.SHUMOKU_CD;
                    activeData.KAMOKU_CD = kamokuSelected.KAMOKU_CD;
                    activeData.SAIMOKU_CD = null;
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 5].Locked = false;
                    shumokuSaimokuShiborikomi();
                }
                else
                {
                    var kamokuSelectedData = e.AddedItems[0] as UdtMstKamoku;
                    var saimokuSelectedData = e.AddedItems[0] as UdtMstSaimoku;
                    var activeData = (UdtMstIshikiSeigyo)masterSpread.SelectedItem;
                    if (kamokuSelectedData != null)
                    {
                        activeData.KAMOKU_CD = kamokuSelectedData.KAMOKU_CD;
                    }
                    else
                    {
                        // A saimoku selection writes both its kamoku code and its saimoku code
                        // into the row.
                        activeData.KAMOKU_CD = saimokuSelectedData.KAMOKU_CD;
                        activeData.SAIMOKU_CD = saimokuSelectedData.SAIMOKU_CD;
                    }
                }
            }
            else
            {
                // This path handles the new-entry row: it builds the next-level combo rather than
                // writing codes into a data object.
                if (shumokuSelected != null)
                {
                    masterSpread.Cells[masterSpread.NewRowIndex, 4].Locked = false;
                    // Only kamoku whose SHUMOKU_CD matches the chosen shumoku are offered. The
                    // query is deferred, so it is evaluated when the combo enumerates it.
                    var kamokuList = from UdtMstKamoku s in shiborikomiKamokuList where s.SHUMOKU_CD == shumokuSelected.SHUMOKU_CD select s;
                    var kamokuCombo = new UdtMstKamoku();
                    var kamokuComboList = new ComboBoxCellType()
                    {
                        ItemsSource = kamokuList,
                        ContentPath = CommonUtility.GetPropertyName(() => kamokuCombo.KAMOKU_NM),
                        SelectedValuePath = CommonUtility.GetPropertyName(() => kamokuCombo.KAMOKU_CD),
                        ValueType = ComboBoxValueType.Member
                    };
                    masterSpread[masterSpread.NewRowIndex, 4].CellType = kamokuComboList;
                    // The row is committed before narrowing is refreshed.
                    CommitMstData();
                    shumokuKamokuShiborikomi();
                    // Selects the single cell in column 0 of the row just above the new-entry row;
                    // for example, with NewRowIndex 10 the selection is cell (9, 0).
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.New);
                }
                else if (kamokuSelected != null)
                {
                    masterSpread.Cells[masterSpread.NewRowIndex, 5].Locked = false;
                    // Saimoku must match both the shumoku code and the kamoku code of the chosen
                    // kamoku.
                    var saimokuList = from UdtMstSaimoku s in shiborikomiSaimokuList where (s.SHUMOKU_CD == kamokuSelected.SHUMOKU_CD) && (s.KAMOKU_CD == kamokuSelected.KAMOKU_CD) select s;
                    var saimokuCombo = new UdtMstSaimoku();
                    var saimokuComboList = new ComboBoxCellType()
                    {
                        ItemsSource = saimokuList,
                        ContentPath = CommonUtility.GetPropertyName(() => saimokuCombo.SAIMOKU_NM),
                        SelectedValuePath = CommonUtility.GetPropertyName(() => saimokuCombo.SAIMOKU_CD),
                        ValueType = ComboBoxValueType.Member
                    };
                    masterSpread[masterSpread.NewRowIndex, 5].CellType = saimokuComboList;
                    CommitMstData();
                    shumokuSaimokuShiborikomi();
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.New);
                }
            }
            // Runs on every path except an empty selection, which returns earlier.
            shumokuCombo.UpdateProperties();

        }

        /// <summary>
        /// Collapses every node of the tree.
        /// </summary>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            shumokuKamokuSaimokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuSaimokuTreeDataDisp, false);
        }

        /// <summary>
        /// Expands every node of the tree.
        /// </summary>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            shumokuKamokuSaimokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuSaimokuTreeDataDisp, true);
        }

        /// <summary>
        /// Returns rows under the selected tree node that have no matching edit row, and marks each
        /// of them with UPDATE_CD "D".
        /// </summary>
        private IEnumerable<UdtMstIshikiSeigyo> deleteMstDataShiborikomi()
        {
            IEnumerable<UdtMstIshikiSeigyo> selectList = null;
            // Stores the tree selection in the shared selectedTree field. The node's level follows
            // from which codes are null: a null shumoku means the root, a null kamoku means
            // shumoku level, and so on.
            selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem;
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                selectList = mstIshikiSeigyoList;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
            {
                selectList = from UdtMstIshikiSeigyo s in mstIshikiSeigyoList where s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD select s;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD != null && selectedTree.Tree.SAIMOKU_CD == null)
            {
                selectList = from UdtMstIshikiSeigyo s in mstIshikiSeigyoList where (s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD) && (s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD) select s;
            }
            else
            {
                selectList = from UdtMstIshikiSeigyo s in mstIshikiSeigyoList where (s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD) && (s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD) && (s.SAIMOKU_CD == selectedTree.Tree.SAIMOKU_CD) select s;
            }
            // A row is kept when no edit row equals it on all seven key fields while also having
            // an UPDATE_CD other than "I". Results are ordered by those same seven fields.
            var enumerable =
                (from UdtMstIshikiSeigyo delData in selectList
                 where !(from mstData in selectList
                         from mstDataEdit in mstIshikiSeigyoEdit
                         where (mstData.HASEI_SEIGYO_KBN == mstDataEdit.HASEI_SEIGYO_KBN)
                                && (mstData.MEISHO_CD == mstDataEdit.MEISHO_CD)
                                && (mstData.TEKIYO_CD == mstDataEdit.TEKIYO_CD)
                                && (mstData.SHUMOKU_CD == mstDataEdit.SHUMOKU_CD)
                                && (mstData.KAMOKU_CD == mstDataEdit.KAMOKU_CD)
                                && (mstData.SAIMOKU_CD == mstDataEdit.SAIMOKU_CD)
                                && (mstData.KINGAKU_TAISHOGAI_CD == mstDataEdit.KINGAKU_TAISHOGAI_CD)
                                && (mstDataEdit.UPDATE_CD != "I")
                         select mstData).Contains(delData)
                 orderby delData.HASEI_SEIGYO_KBN, delData.MEISHO_CD, delData.TEKIYO_CD, delData.SHUMOKU_CD, delData.KAMOKU_CD, delData.SAIMOKU_CD, delData.KINGAKU_TAISHOGAI_CD
                 select delData);
            // Enumerating the query sets "D" on the matched objects. The method still returns the
            // deferred query, which runs again each time it is enumerated.
            foreach (var delData in enumerable)
            {
                delData.UPDATE_CD = "D";
            }

            return enumerable;
        }

        /// <summary>
        /// Combines the edit rows that carry an update code with the deletion rows passed in.
        /// </summary>
        private IEnumerable<UdtMstIshikiSeigyo> updateMstDataShiborikomi(IEnumerable<UdtMstIshikiSeigyo> enumerable)
        {
            IEnumerable<UdtMstIshikiSeigyo> selectlist = null;
            // Edit rows with a null or empty UPDATE_CD are left out, and the rest are ordered by
            // the seven key fields.
            var addlist = from UdtMstIshikiSeigyo s in mstIshikiSeigyoEdit
                          where !string.IsNullOrEmpty(s.UPDATE_CD)
                          orderby
                              s.HASEI_SEIGYO_KBN,
                              s.MEISHO_CD,
                              s.TEKIYO_CD,
                              s.SHUMOKU_CD,
                              s.KAMOKU_CD,
                              s.SAIMOKU_CD,
                              s.KINGAKU_TAISHOGAI_CD
                          select s;
            // Count() enumerates the deferred deletion query once more.
            if (enumerable.Count() > 0)
            {

                {
                    // Union keeps the edit rows first, then adds any deletion rows not already
                    // present, using the element type's equality.
                    selectlist = addlist.Union(enumerable);
                }

            }
            else
            {
                // With no deletion rows, only the edit rows are returned.
                selectlist = addlist;
            }

            return selectlist;


        }

    }
}
