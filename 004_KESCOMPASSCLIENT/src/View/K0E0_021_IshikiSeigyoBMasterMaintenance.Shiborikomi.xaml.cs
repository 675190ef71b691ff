/*
 * Keeps the code columns of a grid of UdtMstIshikiSeigyoB rows consistent, expands or collapses a
 * tree, and builds the rows to save. When a combo cell changes, picking a SHUMOKU or KAMOKU item
 * resets the codes beneath it, unlocks the next column and narrows its choices through
 * shumokuKamokuShiborikomi or shumokuSaimokuShiborikomi. On the new-entry row, the next column
 * gets a fresh combo filtered from shiborikomiKamokuList or shiborikomiSaimokuList before
 * CommitMstData runs. When saving, deleteMstDataShiborikomi runs first, and its result is passed
 * to updateMstDataShiborikomi, which merges it with the edited rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// K0E0_021_IshikiSeigyoBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance {
        /// <summary>
        /// Full master list; deleteMstDataShiborikomi takes its delete candidates from here and
        /// compares them against mstIshikiSeigyoBEdit.
        /// </summary>
        public IEnumerable<UdtMstIshikiSeigyoB> mstIshikiSeigyoBList { get; set; }
        /// <summary>
        /// Rows as currently edited; an UPDATE_CD of "I" excludes a row from the match in the
        /// delete check, and a non-empty UPDATE_CD selects a row for update.
        /// </summary>
        public ObservableCollection<UdtMstIshikiSeigyoB> mstIshikiSeigyoBEdit { get; set; }
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeDataDisp { get; set; }
        /// <summary>
        /// Here it is used only to call UpdateProperties at the end of the combo selection handler.
        /// </summary>
        private ComboBoxCellType shumokuCombo { get; set; }
        /// <summary>
        /// Set by deleteMstDataShiborikomi from the tree's current selection and read by its filter
        /// lambdas.
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }
        /// <summary>
        /// Source lists for the combos built on the new-entry row, filtered by the chosen
        /// SHUMOKU_CD (and KAMOKU_CD for SAIMOKU).
        /// </summary>
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }
        private IEnumerable<UdtMstSaimoku> shiborikomiSaimokuList { get; set; }

        /// <summary>
        /// SpreadComboBoxCellSelectionChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region SpreadComboBoxCellSelectionChangedイベント
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            // A selection change with no added item leaves the row untouched.
            if (e.AddedItems.Count == 0) {
                return;
            }
            // The runtime type of the added item decides the branch: a UdtMstShumoku cast succeeds
            // only for a SHUMOKU pick, and a UdtMstKamoku cast only for a KAMOKU pick.
            var shumokuSelectedItem = e.AddedItems[0] as UdtMstShumoku;
            var kamokuSelectedItem = e.AddedItems[0] as UdtMstKamoku;
            //新規作成行以外
            if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex) {
                //科目or細目が選択された時
                if (shumokuSelectedItem != null) {
                    //項目が表示されていることを前提
                    var udtData = (UdtMstIshikiSeigyoB)masterSpread.SelectedItem;
                    // A new SHUMOKU invalidates the lower codes, so KAMOKU_CD and SAIMOKU_CD are
                    // cleared before column 4 is unlocked.
                    udtData.SHUMOKU_CD = shumokuSelectedItem.SHUMOKU_CD;
                    udtData.KAMOKU_CD = null;
                    udtData.SAIMOKU_CD = null;
                    //科目、細目を絞り込み
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 4].Locked = false;
                    shumokuKamokuShiborikomi();
                } else if (kamokuSelectedItem != null) {
                    //細目が表示されていることを前提
                    var udtData = (UdtMstIshikiSeigyoB)masterSpread.SelectedItem;
                    // A KAMOKU pick also rewrites SHUMOKU_CD from the item, so the row stays
                    // consistent with the chosen KAMOKU's parent.
                    udtData.SHUMOKU_CD = kamokuSelectedItem.SHUMOKU_CD;
                    udtData.KAMOKU_CD = kamokuSelectedItem.KAMOKU_CD;
                    udtData.SAIMOKU_CD = null;
                    //細目を絞り込み
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 5].Locked = false;
                    shumokuSaimokuShiborikomi();
                } else {
                    //上記以外の場合、科目or細目を入力する
                    var kamokuAddedItem = e.AddedItems[0] as UdtMstKamoku;
                    var saimokuAddedItem = e.AddedItems[0] as UdtMstSaimoku;
                    var udtData = (UdtMstIshikiSeigyoB)masterSpread.SelectedItem;
                    if (kamokuAddedItem != null) {
                        udtData.KAMOKU_CD = kamokuAddedItem.KAMOKU_CD;
                    } else {
                        // A SAIMOKU item carries its parent KAMOKU_CD, so both codes are written
                        // together.
                        udtData.KAMOKU_CD = saimokuAddedItem.KAMOKU_CD;
                        udtData.SAIMOKU_CD = saimokuAddedItem.SAIMOKU_CD;
                    }
                }
            } else {
                //新規作成行の場合

                //設定コンボ項目が選択された時、科目or細目を入力可能とする
                if (shumokuSelectedItem != null) {
                    // Column 4 holds the KAMOKU combo on the new-entry row, and column 5 holds the
                    // SAIMOKU combo.
                    masterSpread.Cells[masterSpread.NewRowIndex, 4].Locked = false;
                    // Deferred filter, for example SHUMOKU_CD "01" keeps only KAMOKU entries under
                    // "01"; it is evaluated when the combo enumerates it.
                    var kamokuResult = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == shumokuSelectedItem.SHUMOKU_CD);
                    //科目設定
                    var kamoku = new UdtMstKamoku();
                    var kamokuCombo = new ComboBoxCellType();
                    kamokuCombo.ItemsSource = kamokuResult;
                    // The combo shows KAMOKU_NM and stores KAMOKU_CD in the cell, using the
                    // property names obtained from the lambdas.
                    kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    kamokuCombo.ValueType = ComboBoxValueType.Text;
                    masterSpread[masterSpread.NewRowIndex, 4].CellType = kamokuCombo;

                    // The new row is committed before narrowing, and the selection then moves to
                    // it.
                    CommitMstData();
                    shumokuKamokuShiborikomi();

                    // CellRange(row, column, rowCount, columnCount) selects one cell; with
                    // NewRowIndex 10 this selects row 9, column 0, the row just committed above
                    // the new-entry row.
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.New);
                } else if (kamokuSelectedItem != null) {
                    masterSpread.Cells[masterSpread.NewRowIndex, 5].Locked = false;
                    // SAIMOKU choices must match both the SHUMOKU_CD and the KAMOKU_CD of the
                    // picked KAMOKU.
                    var saimokuResult = shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == kamokuSelectedItem.SHUMOKU_CD && s.KAMOKU_CD == kamokuSelectedItem.KAMOKU_CD);
                    //細目設定
                    var saimoku = new UdtMstSaimoku();
                    var saimokuCombo = new ComboBoxCellType();
                    saimokuCombo.ItemsSource = saimokuResult;
                    saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    saimokuCombo.ValueType = ComboBoxValueType.Text;
                    masterSpread[masterSpread.NewRowIndex, 5].CellType = saimokuCombo;

                    CommitMstData();
                    shumokuSaimokuShiborikomi();

                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.New);
                }
            }
            //一度セッションを閉じる為、フォーカスが取れてしまうので、明示的に再度コンボをアクティブにする
            shumokuCombo.UpdateProperties();
        }
        #endregion

        /// <summary>
        /// ツリー展開ボタン用イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region ツリー展開ボタン用イベント

        public override void masterTreeCloseClick(object sender, RoutedEventArgs e) {
            // Passes the tree root with false to collapse every node; the open handler passes
            // true.
            shumokuKamokuSaimokuTreeDataDisp.ChangeTreeExpanded(this.shumokuKamokuSaimokuTreeDataDisp, false);
        }

        public override void masterTreeOpenClick(object sender, RoutedEventArgs e) {
            shumokuKamokuSaimokuTreeDataDisp.ChangeTreeExpanded(this.shumokuKamokuSaimokuTreeDataDisp, true);
        }
        #endregion

        /// <summary>
        /// 削除用データ絞り込み
        /// </summary>
        /// <returns>削除用データリスト</returns>
        #region 削除用データ絞り込み
        private IEnumerable<UdtMstIshikiSeigyoB> deleteMstDataShiborikomi() {
            // Assumes a tree node is selected; its codes set how deep the delete filter goes.
            selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem;
            IEnumerable<UdtMstIshikiSeigyoB> selectList = null;

            // A node with no SHUMOKU_CD is the root, so every master row is a candidate; each
            // deeper level adds one more matching code.
            if (selectedTree.Tree.SHUMOKU_CD == null) {
                selectList = mstIshikiSeigyoBList;
            } else if (selectedTree.Tree.SHUMOKU_CD != null
                       && selectedTree.Tree.KAMOKU_CD == null) {
                selectList = mstIshikiSeigyoBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
            } else if (selectedTree.Tree.SHUMOKU_CD != null
                     && selectedTree.Tree.KAMOKU_CD != null
                     && selectedTree.Tree.SAIMOKU_CD == null) {
                selectList = mstIshikiSeigyoBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD
                                                          && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);
            } else {
                selectList = mstIshikiSeigyoBList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD
                                                          && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD
                                                          && s.SAIMOKU_CD == selectedTree.Tree.SAIMOKU_CD);
            }
            // Each candidate is paired with every edited row; it survives only if some edited row
            // that is not "I" matches it on all seven key fields. For example, a candidate matched
            // only by an "I" row, or by none, is treated as deleted. The result is sorted by the
            // same seven keys.
            var mstResult = selectList.Where(delData =>
                !selectList.SelectMany(mstData => mstIshikiSeigyoBEdit,
                    (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                    .Where(a =>
                      a.mstData.HASEI_SEIGYO_KBN == a.mstDataEdit.HASEI_SEIGYO_KBN
                     && a.mstData.MEISHO_CD == a.mstDataEdit.MEISHO_CD
                     && a.mstData.TEKIYO_CD == a.mstDataEdit.TEKIYO_CD
                     && a.mstData.SHUMOKU_CD == a.mstDataEdit.SHUMOKU_CD
                     && a.mstData.KAMOKU_CD == a.mstDataEdit.KAMOKU_CD
                     && a.mstData.SAIMOKU_CD == a.mstDataEdit.SAIMOKU_CD
                     && a.mstData.KINGAKU_TAISHOGAI_CD == a.mstDataEdit.KINGAKU_TAISHOGAI_CD
                     && a.mstDataEdit.UPDATE_CD != "I")
                    .Select(a => a.mstData)
                    .Contains(delData))
                    .OrderBy(delData => delData.HASEI_SEIGYO_KBN)
                    .ThenBy(delData => delData.MEISHO_CD)
                    .ThenBy(delData => delData.TEKIYO_CD)
                    .ThenBy(delData => delData.SHUMOKU_CD)
                    .ThenBy(delData => delData.KAMOKU_CD)
                    .ThenBy(delData => delData.SAIMOKU_CD)
                    .ThenBy(delData => delData.KINGAKU_TAISHOGAI_CD);

            foreach (var delData in mstResult) {
                // Marks each row found for deletion; the returned value is still the deferred
                // query, so the caller's later enumerations run the filter again.
                delData.UPDATE_CD = "D";
            }
            return mstResult;
        }
        #endregion

        /// <summary>
        /// 更新用データ絞り込み
        /// </summary>
        /// <param name="enumerable">削除したデータリスト</param>
        /// <returns>更新用データリスト</returns>
        private IEnumerable<UdtMstIshikiSeigyoB> updateMstDataShiborikomi(IEnumerable<UdtMstIshikiSeigyoB> enumerable) {
            // Only edited rows with a non-empty UPDATE_CD are kept for saving, in the same
            // seven-key order as the deleted rows.
            var mstResult = mstIshikiSeigyoBEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD))
                .OrderBy(mstData => mstData.HASEI_SEIGYO_KBN)
                .ThenBy(mstData => mstData.MEISHO_CD)
                .ThenBy(mstData => mstData.TEKIYO_CD)
                .ThenBy(mstData => mstData.SHUMOKU_CD)
                .ThenBy(mstData => mstData.KAMOKU_CD)
                .ThenBy(mstData => mstData.SAIMOKU_CD)
                .ThenBy(mstData => mstData.KINGAKU_TAISHOGAI_CD);
            // Count enumerates the deferred delete query; Union appends the deleted rows after the
            // updated ones and drops duplicates by the type's default equality.
            if (enumerable.Count() > 0) {
                return mstResult.Union(enumerable);
            }
            // With nothing deleted, only the sorted edited rows are returned.
            return mstResult;
        }
    }
}
