/*
 * Narrows the combo-box choices in the expense master grid so that each row's KAMOKU and SAIMOKU
 * lists hold only entries under the codes chosen to their left, and builds the row sets used for
 * saving. A pick in a grid combo writes the chosen codes into the row's UdtMstKeihiB, or on the
 * new-entry row replaces the next cell's combo and commits, then rebuilds the KAMOKU lists through
 * shumokuKamokuShiborikomi. The tree node held in selectedTree decides how wide that narrowing is
 * and which rows of mstKeihiBList deleteMstDataShiborikomi compares against the edited rows in
 * mstKeihiBEdit. updateMstDataShiborikomi merges the edited rows that carry an UPDATE_CD with a
 * list it is given.
 */
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_019_KeihiBMaster.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// Spreadのコンボボックス変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The added item is tested against each master type, so one handler can serve the
            // category, item and sub-item columns. A cleared selection carries no item and is
            // ignored.
            if (e.AddedItems.Count == 0)
            {
                return;
            }
            // Only one of these casts can succeed for a given item; the other stays null, and that
            // decides which branch below runs.
            var objShumoku = e.AddedItems[0] as UdtMstShumoku;
            var objKamoku = e.AddedItems[0] as UdtMstKamoku;


            // Existing rows are edited through the bound UdtMstKeihiB in SelectedItem. The
            // new-entry row has no bound item yet, so its cells are reconfigured directly instead.
            if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex)
            { 

                if (objShumoku != null)
                {
                    var drv = (UdtMstKeihiB)masterSpread.SelectedItem;
                    drv.SHUMOKU_CD = objShumoku.SHUMOKU_CD;

                    // A new SHUMOKU_CD invalidates the lower codes, so they are cleared. Column 1
                    // is then unlocked so a KAMOKU can be picked from the list that
                    // shumokuKamokuShiborikomi rebuilds.
                    drv.KAMOKU_CD = null;
                    drv.SAIMOKU_CD = null;

                    masterSpread.Cells[masterSpread.ActiveRowIndex, 1].Locked = false;
                    shumokuKamokuShiborikomi();
                    
                }
                else if (objKamoku != null)
                {
                    var drv = (UdtMstKeihiB)masterSpread.SelectedItem;
                    // A KAMOKU item carries its own SHUMOKU_CD, so both codes are copied from it
                    // and SAIMOKU_CD is cleared. Column 2 is unlocked for the SAIMOKU pick.
                    drv.SHUMOKU_CD = objKamoku.SHUMOKU_CD;
                    drv.KAMOKU_CD = objKamoku.KAMOKU_CD;

                    drv.SAIMOKU_CD = null;

                    masterSpread.Cells[masterSpread.ActiveRowIndex, 2].Locked = false;
                    shumokuSaimokuShiborikomi();
                    
                }
                else
                {
                    // When the item is a UdtMstSaimoku, its KAMOKU_CD and SAIMOKU_CD are both
                    // copied into the row, and SHUMOKU_CD keeps its earlier value.
                    UdtMstKamoku objSelectKamoku = e.AddedItems[0] as UdtMstKamoku;
                    UdtMstSaimoku objSelectSaimoku = e.AddedItems[0] as UdtMstSaimoku;

                    var drv = (UdtMstKeihiB)masterSpread.SelectedItem;

                    if (objSelectKamoku != null)
                    {
                        drv.KAMOKU_CD = objSelectKamoku.KAMOKU_CD;
                    }
                    else
                    {
                        drv.KAMOKU_CD = objSelectSaimoku.KAMOKU_CD;
                        drv.SAIMOKU_CD = objSelectSaimoku.SAIMOKU_CD;
                    }
                }

            }
            else
            {



                if (objShumoku != null)
                {
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = false;

                    // The new row's KAMOKU combo lists only KAMOKU entries whose SHUMOKU_CD
                    // matches the pick. ValueType Code makes the cell store KAMOKU_CD while it
                    // shows KAMOKU_NM.
                    var shiborikomidAdd = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == objShumoku.SHUMOKU_CD);

                    var kamoku = new UdtMstKamoku();

                    var combo = new ComboBoxCellType();

                    combo.ItemsSource = shiborikomidAdd;
                    combo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    combo.ValueType = ComboBoxValueType.Code;

                    masterSpread[masterSpread.NewRowIndex, 1].CellType = combo;

                    // CommitMstData runs before the rebuild, and the rebuild walks mstKeihiBEdit
                    // row by row.
                    CommitMstData();
                    shumokuKamokuShiborikomi();

                    //１件目はコンボボックス値取得できないのでその対策
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.Cell);
                }
                else if (objKamoku != null)
                {

                    masterSpread.Cells[masterSpread.NewRowIndex, 2].Locked = false;

                    // The SAIMOKU combo of the new row follows the same steps, filtered on both
                    // the SHUMOKU_CD and the KAMOKU_CD of the picked KAMOKU.
                    var shiborikomidAdd = shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == objKamoku.SHUMOKU_CD &&
                                                                             s.KAMOKU_CD == objKamoku.KAMOKU_CD);
                    
                    var saimoku = new UdtMstSaimoku();

                    var combo = new ComboBoxCellType();

                    combo.ItemsSource = shiborikomidAdd;
                    combo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    combo.ValueType = ComboBoxValueType.Code;

                    masterSpread[masterSpread.NewRowIndex, 2].CellType = combo;

                    CommitMstData();
                    shumokuSaimokuShiborikomi();

                    //１件目はコンボボックス値取得できないのでその対策
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.Cell);
                }
            }

            // Runs after every non-empty selection, whichever branch ran.
            shumokuCombo.UpdateProperties();

        }

        /// <summary>
        /// ツリー 縮小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // The tree passes itself to ChangeTreeExpanded with false here; masterTreeOpenClick
            // below passes true.
            shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, false);
        }

        /// <summary>
        /// ツリー 展開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, true);
        }

        /// <summary>
        /// ツリーごとの掘り込み
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstKeihiB> deleteMstDataShiborikomi()
        {
            // How deep the tree selection goes sets the scope. With SHUMOKU_CD null, all of
            // mstKeihiBList is in scope; with only SHUMOKU_CD set, rows with that code; with
            // KAMOKU_CD also set, rows matching both codes; otherwise rows matching all three.
            // Example: a node with SHUMOKU_CD "10", KAMOKU_CD "20" and SAIMOKU_CD null keeps only
            // rows whose first two codes are "10" and "20".
            var selectList = selectedTree.Tree.SHUMOKU_CD == null ? mstKeihiBList : //ツリー階層が無選択
                             selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null ? mstKeihiBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD) ://ツリー階層が項目
                             selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD != null && selectedTree.Tree.SAIMOKU_CD == null ? mstKeihiBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD) ://ツリー階層が科目
                             mstKeihiBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD && s.SAIMOKU_CD == selectedTree.Tree.SAIMOKU_CD);//ツリー階層が細目

            // A scoped master row counts as deleted when no row in mstKeihiBEdit has the same five
            // codes with an UPDATE_CD other than "I". A row whose only match is an "I" row is
            // deleted as well. Contains compares rows with the default equality of UdtMstKeihiB.
            var delList = from delData in selectList
                          where !(from mstData in selectList
                                  from mstDataEdit in mstKeihiBEdit
                                  where mstData.SHUMOKU_CD == mstDataEdit.SHUMOKU_CD &&
                                         mstData.KAMOKU_CD == mstDataEdit.KAMOKU_CD &&
                                         mstData.SAIMOKU_CD == mstDataEdit.SAIMOKU_CD &&
                                         mstData.MEISHO_CD == mstDataEdit.MEISHO_CD &&
                                         mstData.TEKIYO_CD == mstDataEdit.TEKIYO_CD &&
                                         mstDataEdit.UPDATE_CD != "I"
                                  select mstData).Contains(delData)
                          orderby delData.SHUMOKU_CD, delData.KAMOKU_CD, delData.SAIMOKU_CD, delData.MEISHO_CD, delData.TEKIYO_CD
                          select delData;

            // delList is a deferred query. This loop runs it once to mark the rows, and the
            // returned sequence runs it again each time a caller enumerates it.
            foreach (var objDelDat in delList)
            {
                objDelDat.UPDATE_CD = "D";
            }

            return delList;

        }

        /// <summary>
        /// 編集されたデータを更新項目によって分ける
        /// </summary>
        /// <param name="updateKeihiList"></param>
        /// <returns></returns>
        private IEnumerable<UdtMstKeihiB> updateMstDataShiborikomi(IEnumerable<UdtMstKeihiB> updateKeihiList)
        {

            //大項目の更新情報でソート
            var EditList = from mstData in mstKeihiBEdit
                           where !string.IsNullOrEmpty(mstData.UPDATE_CD)
                           orderby mstData.SHUMOKU_CD, mstData.KAMOKU_CD, mstData.SAIMOKU_CD, mstData.MEISHO_CD, mstData.TEKIYO_CD
                           select mstData;

            // EditList keeps only edited rows with a non-empty UPDATE_CD, sorted by the five
            // codes. Union puts the argument's rows after them without re-sorting and drops any
            // duplicates. Count() here enumerates the argument one extra time.
            if (updateKeihiList.Count() > 0)
                return EditList.Union(updateKeihiList);

            return EditList;
        }

        /// <summary>
        /// 項目科目コンボボックスのしぼりこみ
        /// </summary>
        private void shumokuKamokuShiborikomi()
        {
            // Grid row i is treated as matching element i of mstKeihiBEdit.
            int countRow = mstKeihiBEdit.Count();

            //コンボボックスにデータ入れ替え
            if (String.IsNullOrEmpty(selectedTree.Tree.SHUMOKU_CD))
            {
                // With no SHUMOKU chosen in the tree, rows can differ in SHUMOKU_CD, so each row's
                // KAMOKU cell gets its own filtered combo.
                for (int i = 0; i < countRow; i++)
                {

                    // On the last data row, the new row's KAMOKU cell is reset to an empty, locked
                    // combo until a SHUMOKU is picked. The data row's own cell stays locked while
                    // its SHUMOKU_CD is empty. Example: with NewRowIndex 5, this runs at i = 4.
                    if (masterSpread.NewRowIndex - 1 == i)
                    {

                        var combo = new ComboBoxCellType();
                        masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = true;
                        masterSpread.Cells[masterSpread.NewRowIndex, 1].CellType = combo;
                        masterSpread.Cells[i, 1].Locked = string.IsNullOrEmpty(mstKeihiBEdit.ElementAt(i).SHUMOKU_CD);

                    }

                    var targetRecord = mstKeihiBEdit.ElementAt(i);

                    // Example: a row with SHUMOKU_CD "10" lists only KAMOKU entries whose
                    // SHUMOKU_CD is "10".
                    var shiborikomidAdd = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD);



                    var kamoku = new UdtMstKamoku();

                    var combo2 = new ComboBoxCellType();

                    combo2.ItemsSource = shiborikomidAdd;
                    combo2.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    combo2.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    combo2.ValueType = ComboBoxValueType.Code;

                    masterSpread[i, 1].CellType = combo2;
                }
            }
            else
            {
                // With a SHUMOKU chosen in the tree, a single combo filtered by that code is set
                // on the whole of column 1 instead of cell by cell.
                var shiborikomidAdd = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);

                var kamoku = new UdtMstKamoku();

                var combo = new ComboBoxCellType();

                combo.ItemsSource = shiborikomidAdd;
                combo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                combo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                combo.ValueType = ComboBoxValueType.Code;

                masterSpread.Columns[1].CellType = combo;
                
            }
            
        }
    }
}
