/*
 * Handles edits in the expense master grid's combo cells and the tree open/close buttons, and
 * builds the row sets used when saving. A combo change either writes the chosen shumoku, kamoku or
 * saimoku codes into the selected UdtMstKeihi row, or gives the new row a narrowed kamoku or
 * saimoku combo, and then rebuilds the dependent combos. shumokuKamokuShiborikomi fills the kamoku
 * column (column 1), per row or for the whole column depending on the selected tree node.
 * deleteMstDataShiborikomi and updateMstDataShiborikomi both read the shared mstKeihiList,
 * mstKeihiEdit and selectedTree state: the first marks rows with "D", and the second merges edited
 * rows with a given sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Data;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;

using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;


namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_010_KeihiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        /// <summary>
        /// マスターセルコンボボックスの内容が変更されたときのイベントです
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A change that only removes items leaves AddedItems empty; returning here also skips
            // the UpdateProperties call at the end.
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            // 選択した項目
            UdtMstShumoku objShumoku = e.AddedItems[0] as UdtMstShumoku;
            // 選択した科目
            UdtMstKamoku objKamoku = e.AddedItems[0] as UdtMstKamoku;

            // The type of the added item tells which column's combo changed. An existing row is
            // edited through the bound UdtMstKeihi in SelectedItem, while the new row has its
            // dependent combo replaced directly.
            if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex)
            {
                // 既存行を変更した場合
                if (objShumoku != null) 
                {
                    // Choosing a shumoku invalidates the lower levels, so the kamoku and saimoku
                    // codes are cleared and the kamoku cell in column 1 is unlocked for a fresh
                    // choice.
                    UdtMstKeihi mstKeihi = (UdtMstKeihi)masterSpread.SelectedItem;
                    mstKeihi.SHUMOKU_CD = objShumoku.SHUMOKU_CD;
                    mstKeihi.KAMOKU_CD = null;
                    mstKeihi.SAIMOKU_CD = null;
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 1].Locked = false;

                    // Rebuilds the column 1 combos so this row's kamoku list follows its new
                    // SHUMOKU_CD.
                    shumokuKamokuShiborikomi();
                }
                else if (objKamoku != null)
                {
                    UdtMstKeihi mstKeihi = (UdtMstKeihi)masterSpread.SelectedItem;
                    // Both parent codes are taken from the kamoku entry, so SHUMOKU_CD stays
                    // consistent with it; the saimoku code is then cleared and column 2 is
                    // unlocked.
                    mstKeihi.SHUMOKU_CD = objKamoku.SHUMOKU_CD;
                    mstKeihi.KAMOKU_CD = objKamoku.KAMOKU_CD;
                    mstKeihi.SAIMOKU_CD = null;
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 2].Locked = false;

                    shumokuSaimokuShiborikomi();
                }
                else
                {
                    // 選択した科目及び細目
                    UdtMstKamoku objShiborikomiKamoku = e.AddedItems[0] as UdtMstKamoku;
                    UdtMstSaimoku objShiborikomiSaimoku = e.AddedItems[0] as UdtMstSaimoku;

                    UdtMstKeihi mstKeihi = (UdtMstKeihi)masterSpread.SelectedItem;
                    if (objShiborikomiKamoku != null)
                    {
                        mstKeihi.KAMOKU_CD = objShiborikomiKamoku.KAMOKU_CD;
                    }
                    else
                    {
                        // An item that is neither shumoku nor kamoku is read as a saimoku entry;
                        // its KAMOKU_CD and SAIMOKU_CD are copied and SHUMOKU_CD is left as it is.
                        mstKeihi.KAMOKU_CD = objShiborikomiSaimoku.KAMOKU_CD;
                        mstKeihi.SAIMOKU_CD = objShiborikomiSaimoku.SAIMOKU_CD;
                    }
                }
            }
            else
            {
                // 新規行を追加した場合
                if (objShumoku != null)
                {
                    // In the unfiltered view, shumokuKamokuShiborikomi later gives the row at
                    // NewRowIndex a locked blank combo. The row at NewRowIndex - 1 gets a kamoku
                    // combo built from its own record.
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = false;
                    
                    // コンボボックスで使用する科目リスト
                    var kamokuList = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == objShumoku.SHUMOKU_CD);
                    
                    // This instance exists only as the target of the lambdas passed to
                    // GetPropertyName. The combo shows KAMOKU_NM and stores KAMOKU_CD as the cell
                    // value.
                    UdtMstKamoku kamoku = new UdtMstKamoku();
                    ComboBoxCellType kamokuCombo = new ComboBoxCellType();
                    kamokuCombo.ItemsSource = kamokuList;
                    kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    kamokuCombo.ValueType = ComboBoxValueType.SelectedValuePath;
                    masterSpread[masterSpread.NewRowIndex, 1].CellType = kamokuCombo;

                    // The commit runs before the combo rebuild and the reselection below, and both
                    // of those address rows relative to NewRowIndex after the commit.
                    CommitMstData();
                    shumokuKamokuShiborikomi();
                    // The range covers a single cell at column 0 of the row just before
                    // NewRowIndex, and ToggleSelection flips its selection state.
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.ToggleSelection);
                }
                else if (objKamoku != null)
                {
                    // Same pattern one level down: column 2 is unlocked and offered the saimoku
                    // entries that match both the SHUMOKU_CD and the KAMOKU_CD of the chosen
                    // kamoku.
                    masterSpread.Cells[masterSpread.NewRowIndex, 2].Locked = false;

                    // 科目の配下にある細目リスト
                    var saimokuList = shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == objKamoku.SHUMOKU_CD && s.KAMOKU_CD == objKamoku.KAMOKU_CD);

                    UdtMstSaimoku saimoku = new UdtMstSaimoku();
                    ComboBoxCellType saimokuCombo = new ComboBoxCellType();
                    saimokuCombo.ItemsSource = saimokuList;
                    saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    saimokuCombo.ValueType = ComboBoxValueType.SelectedValuePath;
                    masterSpread[masterSpread.NewRowIndex, 2].CellType = saimokuCombo;

                    CommitMstData();
                    shumokuSaimokuShiborikomi();
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.ToggleSelection);
                }
            }

            // Runs for every non-empty change, including a new-row change whose item matched
            // neither type.
            shumokuCombo.UpdateProperties();
        }

        /// <summary>
        /// ツリーのクローズボタン押下時のイベントです
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Collapses the whole tree display; the same object is passed as both target and
            // argument.
            shumokuKamokuSaimokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuSaimokuTreeDataDisp, false);
        }

        /// <summary>
        /// ツリーのオープンボタン押下時のイベントです
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            shumokuKamokuSaimokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuSaimokuTreeDataDisp, true);
        }

        /// <summary>
        /// 削除されたマスターの情報を画面用のデータに反映する
        /// </summary>
        private IEnumerable<UdtMstKeihi> deleteMstDataShiborikomi()
        {
            // 画面上で表示されているマスターデータを抽出
            IEnumerable<UdtMstKeihi> selectList = null;
            // The level of the selected tree node sets the scope. Example: SHUMOKU_CD "01",
            // KAMOKU_CD "02", SAIMOKU_CD null takes the third branch and keeps only rows with both
            // codes.
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                // 全件
                selectList = mstKeihiList;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null &&
                     selectedTree.Tree.KAMOKU_CD == null)
            {
                // 項目が選択されている場合
                selectList = mstKeihiList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null &&
                     selectedTree.Tree.KAMOKU_CD != null &&
                     selectedTree.Tree.SAIMOKU_CD == null)
            {
                // 科目が選択されている場合
                selectList = mstKeihiList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD &&
                                                     s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);
            }
            else
            {
                // 細目が選択されている場合
                selectList = mstKeihiList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD &&
                                                     s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD &&
                                                     s.SAIMOKU_CD == selectedTree.Tree.SAIMOKU_CD);
            }

            // A row in scope counts as deleted when no mstKeihiEdit row shares all five key codes
            // with it and has an UPDATE_CD other than "I". An edit row with a null update code
            // therefore still keeps its match. For each candidate, the inner join over selectList
            // and mstKeihiEdit is run again.
            var resultData = selectList.Where(delData => (!(from mstData in selectList
                                                            from mstDataEdit in this.mstKeihiEdit
                                                            where mstData.SHUMOKU_CD == mstDataEdit.SHUMOKU_CD &&
                                                                  mstData.KAMOKU_CD == mstDataEdit.KAMOKU_CD &&
                                                                  mstData.SAIMOKU_CD == mstDataEdit.SAIMOKU_CD &&
                                                                  mstData.MEISHO_CD == mstDataEdit.MEISHO_CD &&
                                                                  mstData.TEKIYO_CD == mstDataEdit.TEKIYO_CD &&
                                                                  mstDataEdit.UPDATE_CD != "I"
                                                            select new
                                                            {
                                                                mstData,
                                                                mstDataEdit
                                                            }).Select(a => a.mstData).Contains(delData))).OrderBy(delData => delData.SHUMOKU_CD)
                                                                                                            .ThenBy(delData => delData.KAMOKU_CD)
                                                                                                            .ThenBy(delData => delData.SAIMOKU_CD)
                                                                                                            .ThenBy(delData => delData.MEISHO_CD)
                                                                                                            .ThenBy(delData => delData.TEKIYO_CD);

            // The query is deferred, so this loop evaluates it first. UPDATE_CD is modified
            // through the iteration variable, so UdtMstKeihi is a class and "D" lands on the
            // mstKeihiList objects themselves.
            foreach (var exDataChk in resultData)
            {
                // 更新区分を「D」とする
                exDataChk.UPDATE_CD = "D";
            }

            // Returns the deferred query, not a snapshot: enumerating it again re-runs the filter
            // against the current mstKeihiEdit and selectedTree.Tree.
            return resultData;
        }

        /// <summary>
        /// 画面用のマスターデータに、データベースから取得したデータを追加する
        /// </summary>
        /// <param name="enumerable">データベースから取得したデータ</param>
        private IEnumerable<UdtMstKeihi> updateMstDataShiborikomi(IEnumerable<UdtMstKeihi> enumerable)
        {
            // Keeps only edit rows that carry an update code, sorted by the five key codes.
            var listDisp = mstKeihiEdit.Where(mstData => !String.IsNullOrEmpty(mstData.UPDATE_CD))
                                        .OrderBy(mstData => mstData.SHUMOKU_CD)
                                        .ThenBy(mstData => mstData.KAMOKU_CD)
                                        .ThenBy(mstData => mstData.SAIMOKU_CD)
                                        .ThenBy(mstData => mstData.MEISHO_CD)
                                        .ThenBy(mstData => mstData.TEKIYO_CD);

            // Count() enumerates the argument once, which re-runs its query if it is deferred. A
            // non-empty argument is appended with Union. Union puts listDisp's order first and
            // drops elements that UdtMstKeihi's default equality finds equal.
            if (enumerable.Count() > 0)
            {
                return listDisp.Union(enumerable);
            }

            return listDisp;
        }

        /// <summary>
        /// 項目科目絞込みを設定する。
        /// </summary>
        private void shumokuKamokuShiborikomi()
        {
            // With no shumoku chosen in the tree, rows can carry different shumoku codes, so each
            // row needs its own kamoku combo. Otherwise one combo serves the whole column.
            if (string.IsNullOrEmpty(this.selectedTree.Tree.SHUMOKU_CD))
            {
                // ※項目で行が絞り込まれるケースがあるため、
                // マスターシートの行数分、科目コンボボックスを作成する。

                // マスターシートの行数を取得する
                int intRowCount = mstKeihiEdit.Count();

                // Grid row intRow is paired with element intRow of mstKeihiEdit.
                for (int intRow = 0; intRow < intRowCount; intRow++)
                {
                    //新規行に科目コンボボックスを作成する
                    if (masterSpread.NewRowIndex - 1 == intRow)
                    {
                        // The row at NewRowIndex gets an empty, locked combo, so no kamoku can be
                        // picked before a shumoku; the selection handler unlocks it.
                        ComboBoxCellType kamokuComboBlank = new ComboBoxCellType();
                        masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = true;
                        masterSpread.Cells[masterSpread.NewRowIndex, 1].CellType = kamokuComboBlank;
                    }

                    //科目リスト(行毎)
                    UdtMstKeihi targetRecord = mstKeihiEdit.ElementAt(intRow);
                    // Each iteration captures its own targetRecord. The deferred filter reads that
                    // record's SHUMOKU_CD when the combo lists its items, so later changes to the
                    // record show up.
                    var kamokuList = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD);

                    UdtMstKamoku kamoku = new UdtMstKamoku();
                    ComboBoxCellType kamokuCombo = new ComboBoxCellType();
                    kamokuCombo.ItemsSource = kamokuList;
                    kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    kamokuCombo.ValueType = ComboBoxValueType.SelectedValuePath;
                    masterSpread[intRow, 1].CellType = kamokuCombo;
                }
            }
            else
            {
                // 絞り込まれた項目に紐づく科目リスト
                var kamokuList = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD);

                UdtMstKamoku kamoku = new UdtMstKamoku();
                ComboBoxCellType kamokuCombo = new ComboBoxCellType();
                kamokuCombo.ItemsSource = kamokuList;
                kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                kamokuCombo.ValueType = ComboBoxValueType.SelectedValuePath;
                // Assigned to the column rather than to each cell, since every visible row shares
                // the selected shumoku.
                masterSpread.Columns[1].CellType = kamokuCombo;
            }


        }
    }
}
