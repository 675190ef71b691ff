/*
 * Manages editing of unit-price detail rows (UdtMstKenTankaMeisaiInf) in a spread grid, scoped to
 * the node picked in a category/subject tree. shiborikomiMstData filters mstKenTankaList by that
 * node, binds the grid to a DeepCopy-built mstKenTankaEdit and wires
 * mstKamokuKensaku_PropertyChanged to every row. Rows added by the grid's new-row slot or by paste
 * get the same handler plus defaults from the tree node and generation list. The handler then
 * tracks the I/U update code, clears redo and raises updateMasterFlg. The combo-selection handler
 * cascades category to subject by clearing the subject code and locking or unlocking its cell.
 * New-row code needs a selected tree node and a selected generation.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;

using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// クラス名：E050_010_TankaMasterMaintenance
    /// 説明　　：顧客別単価形状マスタメンテ
    /// </summary>
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        #region==============================イベント===========================================

        /// <summary>
        /// ソース変更検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Undoリストを作成
            MakingUndoList();

            // The grid supplies the row it is about to add; the cast holds because
            // shiborikomiMstData binds the grid to a collection of this type.
            UdtMstKenTankaMeisaiInf m = (UdtMstKenTankaMeisaiInf)e.NewItem;

            // "I" marks the row for insertion; the (int) unboxing needs a generation to be
            // selected in sedaiList.
            m.UPDATE_CD = "I";
            m.SEDAI_NO = (int)sedaiList.SelectedValue;

            // A category-level node supplies only SHUMOKU_CD and a subject-level node supplies
            // both codes; the root supplies neither, so both stay unset.
            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
            {//ツリーで選択された値をデフォルト値としてセットする
                m.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
            }
            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
            {//ツリーで選択された値をデフォルト値としてセットする
                m.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
            }
            // A later change to KEN_MEISAI_NO reaches the handler, which forces the update code
            // back to I.
            m.KEN_MEISAI_NO = default(long?);//同じ主キー対策

            // From here on, every edit of this row flows through the handler that keeps the I/U
            // code and the redo state.
            m.PropertyChanged += mstKamokuKensaku_PropertyChanged;
            updateMasterFlg = true;
        }

        /// <summary>
        /// プロパティ情報変更時(行追加、編集など)発生イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mstKamokuKensaku_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //プロパティの変更が更新区分でも世代Noでもない場合
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKenTankaMeisaiInf)sender).UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKenTankaMeisaiInf)sender).SEDAI_NO))
            {
                //プロパティの変更が種目コードの場合
                if(e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKenTankaMeisaiInf)sender).SHUMOKU_CD))
                {
                    // Changes to UPDATE_CD and SEDAI_NO are filtered out above because this
                    // handler writes UPDATE_CD itself, so without that filter each write would
                    // re-enter it. The new-row slot is skipped here because its subject combo is
                    // set up by masterSpread_ComboBoxCellSelectionChanged.
                    if (masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                    { //選択行が新規行でない
                        var target = (UdtMstKenTankaMeisaiInf)sender;
                        if (string.IsNullOrEmpty(((UdtMstKenTankaMeisaiInf)sender).SHUMOKU_CD))
                        { //種目が未選択の場合
                            // The edited row stays selected so the category lock applies to it.
                            masterSpread.SelectedItem = (UdtMstKenTankaMeisaiInf)sender;
                            // Clearing the subject re-enters this handler as an ordinary edit,
                            // which marks the row U. The lock then keeps a subject from being
                            // picked while no category is set.
                            target.KAMOKU_CD = null;
                            masterSpread[masterSpread.ActiveRowIndex, 1].Locked = true;
                        }
                        else
                        {
                            // The row is located by its index in mstKenTankaEdit instead of
                            // ActiveRowIndex, which assumes grid rows follow that collection's
                            // order; re-filtering then refreshes the subject choices for the new
                            // category.
                            masterSpread[mstKenTankaEdit.IndexOf(target), 1].Locked = false;
                            shumokuKamokuShiborikomi();
                        }
                    }
                }

                //プロパティの変更が検査明細Noの場合
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKenTankaMeisaiInf)sender).KEN_MEISAI_NO))
                {
                    ((UdtMstKenTankaMeisaiInf)sender).UPDATE_CD = "I";
                }
                if (((UdtMstKenTankaMeisaiInf)sender).UPDATE_CD != "I")
                {
                    ((UdtMstKenTankaMeisaiInf)sender).UPDATE_CD = "U";
                }
                // Redoリストクリア
                RedoList.Clear();
                // Any edit invalidates the redo history, so both redo buttons are disabled; the
                // undo state is left as it is.
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                updateMasterFlg = true;
            }
        }

        #endregion

        #region==============================メソッド===========================================

        /// <summary>
        /// Undoリスト作成
        /// </summary>
        protected override void MakingUndoList()
        {
            // InitializingNewItem calls this before the new row is filled, so the pushed state is
            // the one before the add.
            MyUndoPush(mstKenTankaEdit);
        }

        /// <summary>
        /// 貼付時処理
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // With no copied range the method does nothing, not even setting updateMasterFlg.
            if (range != null)
            {
                //貼付終了時のアクティブセルをセットする
                CellPosition activeCellPosition = masterSpread.ActiveCellPosition;

                // When the cursor is on the new-row slot, blank rows are appended to the end of
                // mstKenTankaEdit.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {//新規行の場合はアイテムを追加
                    foreach (CellRange selectedCell in range)
                    { //貼付範囲数繰り返し
                        // One blank row is added per source row of each range; for example, ranges
                        // of 3 and 2 rows add 5 rows. Only defaults are filled here.
                        for (int i = 1; i <= selectedCell.RowCount; i++)
                        {
                            //選択アイテム取得
                            int targetIndex = mstKenTankaEdit.IndexOf((UdtMstKenTankaMeisaiInf)masterSpread.SelectedItem);

                            //新規Element決定事項追加
                            UdtMstKenTankaMeisaiInf m = new UdtMstKenTankaMeisaiInf();
                            // Same defaults as a grid-added row, except that KEN_MEISAI_NO is not
                            // touched.
                            m.UPDATE_CD = "I";
                            m.SEDAI_NO = (int)sedaiList.SelectedValue;

                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                            {//ツリーで選択された値をデフォルト値としてセットする
                                m.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                            }
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                            {//ツリーで選択された値をデフォルト値としてセットする
                                m.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                            }

                            // Wired before Add so that edits made right after the paste are
                            // tracked.
                            m.PropertyChanged += mstKamokuKensaku_PropertyChanged;

                            //アイテム追加
                            mstKenTankaEdit.Add(m);
                        }
                    }
                }
                // Runs instead of the new-row branch; when a row is selected, that many blank
                // rows are inserted at its position.
                else if (masterSpread.SelectedItem != null)
                {//選択行がある場合は途中に挿入
                    foreach (CellRange selectedCell in range)
                    { //貼付元範囲行数分行挿入
                        // A range with zero rows adds nothing.
                        if (selectedCell.RowCount > 0)
                        { //貼付行数分コピー
                            for (int i = 1; i <= selectedCell.RowCount; i++)
                            {
                                //選択アイテム取得
                                int targetIndex = mstKenTankaEdit.IndexOf((UdtMstKenTankaMeisaiInf)masterSpread.SelectedItem);

                                //新規Element決定事項追加
                                UdtMstKenTankaMeisaiInf m = new UdtMstKenTankaMeisaiInf();
                                m.UPDATE_CD = "I";
                                m.SEDAI_NO = (int)sedaiList.SelectedValue;

                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                                {//ツリーで選択された値をデフォルト値としてセットする
                                    m.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                                }

                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                                {//ツリーで選択された値をデフォルト値としてセットする
                                    m.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                                }
   
                                m.PropertyChanged += mstKamokuKensaku_PropertyChanged;

                                //アイテム追加
                                mstKenTankaEdit.Insert(targetIndex, m);
                            }
                        }
                    }
                }

                // Add and Insert can move the active cell, so the position saved before the paste
                // is put back.
                masterSpread.ActiveCellPosition = activeCellPosition;

                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 科目と種目を絞り込む
        /// </summary>
        public override void shiborikomiMstData()
        {
            // Stored in the selectedTree field so that later code can use the current node.
            selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem;

            if(selectedTree == null)
            {//ツリーが選択されていない場合抜け
                return;
            }

            // ツリーのコードとマスタデータの種目・科目をチェックして絞り込み
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                // The root node shows every row; both code columns stay editable.
                mstKenTankaAtTreeNode = mstKenTankaList;
                mstKenTankaEdit = new ObservableCollection<UdtMstKenTankaMeisaiInf>(CommonUtility.DeepCopy(mstKenTankaList));

                // 種目コードと科目コードを活性化
                masterSpread.Columns[0].Locked = false;
                masterSpread.Columns[1].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
            {
                // A category node shows only rows of that category, and the category column is
                // locked so edits cannot move rows out of the node.
                mstKenTankaAtTreeNode = mstKenTankaList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD).ToArray();
                mstKenTankaEdit = new ObservableCollection<UdtMstKenTankaMeisaiInf>(CommonUtility.DeepCopy(mstKenTankaAtTreeNode));

                // 種目を固定化
                masterSpread.Columns[0].Locked = true;
                masterSpread.Columns[1].Locked = false;
            }
            else
            {
                // A subject node filters on both codes and locks both columns.
                mstKenTankaAtTreeNode = mstKenTankaList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD).ToArray();
                mstKenTankaEdit = new ObservableCollection<UdtMstKenTankaMeisaiInf>(CommonUtility.DeepCopy(mstKenTankaAtTreeNode));

                // 種目コードと科目コードを固定化
                masterSpread.Columns[0].Locked = true;
                masterSpread.Columns[1].Locked = true;
            }

            // mstKenTankaEdit is rebuilt on every call, so the handler must be attached to each
            // row of the new collection.
            foreach (UdtMstKenTankaMeisaiInf mstKenTanka in mstKenTankaEdit)
            {
                mstKenTanka.PropertyChanged += mstKamokuKensaku_PropertyChanged;
            }
            masterSpread.ItemsSource = mstKenTankaEdit;

            {//アクティブセルを同じとこに当てる
                CellPosition pos = masterSpread.ActiveCellPosition;
                // The old active cell is kept only if its row still exists. For example, if row 5
                // was active and the new list has 3 rows, the cursor moves to (0,0); with no rows
                // it is left unchanged.
                if (masterSpread.RowCount > pos.Row)
                {
                    masterSpread.ActiveCellPosition = pos;
                }
                else if (masterSpread.RowCount > 0)
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                shumokuKamokuShiborikomi();
                RowHeightAdjust();

                // Outside write mode both code columns end up locked, overriding the per-node
                // settings above.
                if (myMode != WindowMode.WRITE)
                {
                    masterSpread.Columns[0].Locked = true;
                    masterSpread.Columns[1].Locked = true;
                }
            }
        }
        #endregion

        #region==============================機能ボタン===========================================
        /// <summary>
        /// コンボボックスの選択項目が変更されたら呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void masterSpread_ComboBoxCellSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A selection that was only cleared carries no item and is ignored.
            if (e.AddedItems.Count == 0)
            {
                return;
            }
            // A null result means the item came from the subject combo, which holds UdtMstKamoku.
            UdtMstShumoku shumoku = e.AddedItems[0] as UdtMstShumoku;

            if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex)
            {
                if (shumoku != null)
                { //種目コンボボックスで変更があったとき

                    UdtMstKenTankaMeisaiInf shiyou = (UdtMstKenTankaMeisaiInf)masterSpread.SelectedItem;
                    // Setting SHUMOKU_CD also fires mstKamokuKensaku_PropertyChanged for this row,
                    // which marks it U.
                    shiyou.SHUMOKU_CD = shumoku.SHUMOKU_CD;
                    shiyou.KAMOKU_CD = null;

                    // The subject cell is unlocked for the newly chosen category, and the subject
                    // choices are re-filtered.
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 1].Locked = false;
                    shumokuKamokuShiborikomi();
                }
                else
                { //科目コンボボックスで変更があったとき
                    // Set only for existing rows; a subject picked on the new-row slot changes
                    // nothing here besides refreshing the category combo.
                    UdtMstKamoku kamoku = e.AddedItems[0] as UdtMstKamoku;

                    UdtMstKenTankaMeisaiInf shiyou = (UdtMstKenTankaMeisaiInf)masterSpread.SelectedItem;
                    shiyou.KAMOKU_CD = kamoku.KAMOKU_CD;
                }
            }
            else
            {
                if (shumoku != null)
                { //種目コンボボックスで変更があったとき
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = false;

                    // Only subjects of the chosen category are offered for the new row.
                    var kamokuList = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == shumoku.SHUMOKU_CD);

                    // This instance only serves as the target of the GetPropertyName expressions
                    // below.
                    UdtMstKamoku shiyou = new UdtMstKamoku();

                    GrapeCity.Windows.SpreadGrid.ComboBoxCellType kamokuCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    kamokuCombo.ItemsSource = kamokuList;
                    kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shiyou.KAMOKU_NM);
                    kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shiyou.KAMOKU_CD);
                    // SelectedValue makes the cell store KAMOKU_CD, while KAMOKU_NM is what the
                    // user sees.
                    kamokuCombo.ValueType = GrapeCity.Windows.SpreadGrid.ComboBoxValueType.SelectedValue;

                    // The combo is assigned to the new row's subject cell only, so other rows keep
                    // their own choices.
                    masterSpread[masterSpread.NewRowIndex, 1].CellType = kamokuCombo;
                    // After the commit, the row just above the new-row slot is selected, which
                    // assumes the committed row sits last.
                    CommitMstData();
                    shumokuKamokuShiborikomi();

                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.New);
                }
            }

            // The category combo is refreshed on every path that gets past the empty-selection
            // check.
            shumokuCombo.UpdateProperties();
        }
        
        /// <summary>
        /// ツリー閉じるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Collapses every node of the category/subject tree.
            shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, false);
        }

        /// <summary>
        /// ツリー開くボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            // Expands every node of the category/subject tree.
            shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, true);
        }
        #endregion
    }
}
