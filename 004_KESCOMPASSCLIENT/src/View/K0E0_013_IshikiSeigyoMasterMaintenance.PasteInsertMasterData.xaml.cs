/*
 * Keeps an editable copy of the ishiki seigyo master in a spread grid and ties it to the selection
 * in a code tree. shiborikomiMstData filters mstIshikiSeigyoList by the tree node's SHUMOKU_CD,
 * KAMOKU_CD and SAIMOKU_CD into mstIshikiSeigyoEdit. It then binds that list to masterSpread and
 * locks the code columns the node already fixes. Each row in the edit list has
 * mstIshikiSeigyo_PropertyChanged attached, which marks the row "I" or "U", clears dependent codes
 * and clears the redo list. PasteInsertMasterData adds blank rows, prefilled from the tree node,
 * for the copied range, either at the end or above the selected row.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 意識制御マスタメンテナンス画面
    /// </summary>
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region イベント処理

        /// <summary>
        /// 編集中の意識制御の値変更時のイベント
        /// </summary>
        private void mstIshikiSeigyo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD and SEDAI_NO are ignored, so the handler's own assignment of
            // UPDATE_CD below does not re-run this logic on the same row.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).SEDAI_NO))
            {
                // The new-input row is skipped because it has no entry in mstIshikiSeigyoEdit to
                // look up by ActiveRowIndex.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).SHUMOKU_CD)
                && (masterSpread).ActiveRowIndex != (masterSpread).NewRowIndex)
                {
                    // The grid's active row index is used directly as an index into
                    // mstIshikiSeigyoEdit, so grid row order must match the list order bound as
                    // ItemsSource.
                    var editRow = this.mstIshikiSeigyoEdit.ElementAt((masterSpread).ActiveRowIndex);
                    if (string.IsNullOrEmpty(((UdtMstIshikiSeigyo)sender).SHUMOKU_CD))
                    {
                        // The sender row has an empty category, so this keeps the sender row
                        // selected.
                        masterSpread.SelectedItem = (UdtMstIshikiSeigyo)sender;

                        // With no SHUMOKU_CD the KAMOKU_CD is cleared and its cell in column 4 is
                        // locked, so a kamoku cannot remain under an empty shumoku.
                        editRow.KAMOKU_CD = null;
                        (masterSpread)[(masterSpread).ActiveRowIndex, 4].Locked = true;
                    }
                    else
                    {
                        (masterSpread)[(masterSpread).ActiveRowIndex, 4].Locked = false;
                        // A non-empty shumoku unlocks column 4 and refreshes the kamoku choices
                        // for it.
                        shumokuKamokuShiborikomi();
                    }
                }
                // Same rule one level down: KAMOKU_CD controls the SAIMOKU_CD cell in column 5.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).KAMOKU_CD)
                    && (masterSpread).ActiveRowIndex != (masterSpread).NewRowIndex)
                {
                    var editRow = this.mstIshikiSeigyoEdit.ElementAt((masterSpread).ActiveRowIndex);
                    if (string.IsNullOrEmpty(((UdtMstIshikiSeigyo)sender).KAMOKU_CD))
                    {
                        masterSpread.SelectedItem = (UdtMstIshikiSeigyo)sender;

                        // An empty kamoku clears SAIMOKU_CD and locks column 5 for this row.
                        editRow.SAIMOKU_CD = null;
                        (masterSpread)[(masterSpread).ActiveRowIndex, 5].Locked = true;
                    }
                    else
                    {
                        (masterSpread)[(masterSpread).ActiveRowIndex, 5].Locked = false;
                        // A non-empty kamoku unlocks column 5 and refreshes the saimoku choices.
                        shumokuSaimokuShiborikomi();
                    }
                }

                // 編集行の変更内容が変更時Iに変換
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).SHUMOKU_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).KAMOKU_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).SAIMOKU_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).HASEI_SEIGYO_KBN)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).MEISHO_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).TEKIYO_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshikiSeigyo)sender).KINGAKU_TAISHOGAI_CD))
                {
                    ((UdtMstIshikiSeigyo)sender).UPDATE_CD = "I";
                }

                // Rows already marked "I" stay "I", and any other tracked change marks the row
                // "U". For example, editing TEKIYO_CD gives "I", but editing
                // MOTO_ISHIKI_KAKE_RT_KEISU on a loaded row gives "U".
                if (((UdtMstIshikiSeigyo)sender).UPDATE_CD != "I")
                {
                    ((UdtMstIshikiSeigyo)sender).UPDATE_CD = "U";
                }
                // やり直しリストをクリアする
                this.RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                // Records that the edit list now differs from what was loaded.
                updateMasterFlg = true;
            }

        }

        /// <summary>
        /// 編集中のListをUndoListに残す処理
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current mstIshikiSeigyoEdit through MyUndoPush as the state an undo
            // returns to.
            MyUndoPush(this.mstIshikiSeigyoEdit);
        }

        #endregion イベント処理

        #region ボタン処理

        /// <summary>
        /// 貼り付け機能
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the copied cell ranges, and nothing is pasted while it is null.
            if (this.range != null)
            {
                // The active cell is saved here and restored after rows are added.
                var tmpCell = masterSpread.ActiveCellPosition;
                // When the new-input row is active, blank rows are appended to the end of the
                // list.
                if ((masterSpread).ActiveRowIndex == (masterSpread).NewRowIndex)
                {
                    // 空データを入れる
                    foreach (CellRange tmpRange in this.range)
                    {
                        // One blank row is added per copied row. For example, ranges of 3 and 2
                        // rows append 5 rows. Cell values from the copy are not put into these
                        // rows.
                        for (int j = 1; j <= tmpRange.RowCount; j++)
                        {
                            UdtMstIshikiSeigyo editMstIshikiSeigyo = new UdtMstIshikiSeigyo();
                            // New rows start as "I", and the handler keeps them "I" when they are
                            // edited later.
                            editMstIshikiSeigyo.UPDATE_CD = "I";
                            // SEDAI_NO comes from the selected value of sedaiList, cast to int.
                            editMstIshikiSeigyo.SEDAI_NO = (int)((ComboBox)(sedaiList)).SelectedValue;
                            editMstIshikiSeigyo.HASEI_SEIGYO_KBN = default(int?);
                            editMstIshikiSeigyo.MEISHO_CD = string.Empty;
                            editMstIshikiSeigyo.TEKIYO_CD = string.Empty;
                            // Codes set on the selected tree node are copied onto the row, and
                            // codes that are null are left at the object's default.
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.SHUMOKU_CD != null)
                            {
                                editMstIshikiSeigyo.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.SHUMOKU_CD;

                            }
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.KAMOKU_CD != null)
                            {
                                editMstIshikiSeigyo.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.KAMOKU_CD;

                            }
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.SAIMOKU_CD != null)
                            {
                                editMstIshikiSeigyo.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.SAIMOKU_CD;

                            }
                            editMstIshikiSeigyo.KINGAKU_TAISHOGAI_CD = string.Empty;
                            editMstIshikiSeigyo.MOTO_ISHIKI_KAKE_RT_KEISU = default(decimal?);
                            editMstIshikiSeigyo.TEI_ISHIKI_KAKE_RT_KEISU = default(decimal?);
                            // The handler is attached so later edits to this row get the same
                            // marking and cascade rules as loaded rows.
                            editMstIshikiSeigyo.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
                            this.mstIshikiSeigyoEdit.Add(editMstIshikiSeigyo);
                        }
                    }
                }
                else if ((masterSpread).SelectedItem != null)
                {
                    // 上にコピー、データを挿入する
                    foreach (CellRange tmpRange in this.range)
                    {
                        // A range with no rows adds nothing.
                        if (tmpRange.RowCount > 0)
                        {
                            for (int j = 1; j <= tmpRange.RowCount; j++)
                            {
                                // The index is looked up again on every pass. Each insert pushes
                                // the selected row down by one, so the next row also goes directly
                                // above it. For example, with the selected row at 4, rows go in at
                                // 4 and then 5, and the selected row ends at 6.
                                int index = this.mstIshikiSeigyoEdit.IndexOf((UdtMstIshikiSeigyo)(masterSpread).SelectedItem);
                                UdtMstIshikiSeigyo editMstIshikiSeigyo = new UdtMstIshikiSeigyo();
                                editMstIshikiSeigyo.UPDATE_CD = "I";
                                editMstIshikiSeigyo.SEDAI_NO = (int)((ComboBox)(sedaiList)).SelectedValue;
                                editMstIshikiSeigyo.HASEI_SEIGYO_KBN = default(int?);
                                editMstIshikiSeigyo.MEISHO_CD = string.Empty;
                                editMstIshikiSeigyo.TEKIYO_CD = string.Empty;
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.SHUMOKU_CD != null)
                                {
                                    editMstIshikiSeigyo.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.SHUMOKU_CD;

                                }
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.KAMOKU_CD != null)
                                {
                                    editMstIshikiSeigyo.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.KAMOKU_CD;

                                }
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.SAIMOKU_CD != null)
                                {
                                    editMstIshikiSeigyo.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem).Tree.SAIMOKU_CD;

                                }
                                editMstIshikiSeigyo.KINGAKU_TAISHOGAI_CD = string.Empty;
                                editMstIshikiSeigyo.MOTO_ISHIKI_KAKE_RT_KEISU = default(decimal?);
                                editMstIshikiSeigyo.TEI_ISHIKI_KAKE_RT_KEISU = default(decimal?);
                                editMstIshikiSeigyo.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
                                // Inserts the blank row above the selected row.
                                this.mstIshikiSeigyoEdit.Insert(index, editMstIshikiSeigyo);
                            }
                        }
                    }
                }
                // Restores the active cell saved before the rows were added.
                masterSpread.ActiveCellPosition = tmpCell;
                updateMasterFlg = true;
            }
        }
        #endregion ボタン処理

        /// <summary>
        /// 選択ツリーデータを絞り込む
        /// </summary>
        public override void shiborikomiMstData()
        {
            // ツリーのアイテムを取得
            selectedTree = ((VmTree<UdtShumokuKamokuSaimokuTree>)(masterTree).SelectedItem);

            IEnumerable<UdtMstIshikiSeigyo> filterMstIshikiSeigyo;
            // No SHUMOKU_CD on the node means the root is selected, so every row is shown and all
            // three code columns stay editable.
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                // The rows go through CommonUtility.DeepCopy, and the grid edits the result rather
                // than mstIshikiSeigyoList itself.
                this.mstIshikiSeigyoEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstIshikiSeigyo>(this.mstIshikiSeigyoList));
                (masterSpread).Columns[3].Locked = false;
                (masterSpread).Columns[4].Locked = false;
                (masterSpread).Columns[5].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
            {
                // The Where query is enumerated at once by the ObservableCollection constructor,
                // so it uses the node selected here.
                filterMstIshikiSeigyo = this.mstIshikiSeigyoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
                this.mstIshikiSeigyoEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstIshikiSeigyo>(filterMstIshikiSeigyo));
                (masterSpread).Columns[3].Locked = true;
                (masterSpread).Columns[4].Locked = false;
                (masterSpread).Columns[5].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD != null && selectedTree.Tree.SAIMOKU_CD == null)
            {
                // At the kamoku level, rows must match both codes. Columns 3 and 4 are locked
                // because the node fixes those values, and column 5 stays open.
                filterMstIshikiSeigyo = this.mstIshikiSeigyoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD
                                                                              && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);
                this.mstIshikiSeigyoEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstIshikiSeigyo>(filterMstIshikiSeigyo));
                (masterSpread).Columns[3].Locked = true;
                (masterSpread).Columns[4].Locked = true;
                (masterSpread).Columns[5].Locked = false;
            }
            else
            {
                // At the saimoku level, all three codes must match and all three columns are
                // locked.
                filterMstIshikiSeigyo = this.mstIshikiSeigyoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD
                                                                              && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD
                                                                              && s.SAIMOKU_CD == selectedTree.Tree.SAIMOKU_CD);
                this.mstIshikiSeigyoEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstIshikiSeigyo>(filterMstIshikiSeigyo));
                (masterSpread).Columns[3].Locked = true;
                (masterSpread).Columns[4].Locked = true;
                (masterSpread).Columns[5].Locked = true;
            }

            // The handler is attached to every row of the new list so that edits made after
            // filtering are tracked.
            foreach (var tmpIshikiSeigyo in this.mstIshikiSeigyoEdit)
            {
                tmpIshikiSeigyo.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
            }

            // The active cell is kept only if its row still exists after rebinding. For example,
            // an active row of 7 with 5 rows now bound falls back to cell (0, 0).
            var tmpCell = masterSpread.ActiveCellPosition;
            masterSpread.ItemsSource = this.mstIshikiSeigyoEdit;
            if ((masterSpread).RowCount > tmpCell.Row)
            {
                masterSpread.ActiveCellPosition = tmpCell;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
            // 科目、細目の絞込み
            shumokuKamokuShiborikomi();
            // These run after the new ItemsSource and active cell are set, so they act on the
            // newly bound rows.
            shumokuSaimokuShiborikomi();
        }
    }
}
