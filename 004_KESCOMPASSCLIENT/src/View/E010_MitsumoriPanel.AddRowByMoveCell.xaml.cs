/*
 * Adds new rows to the estimate grid and moves the cursor between candidate cells, as one part of
 * the panel class. addRowByMoveCell picks a target row, which is the active cell or the last grid
 * row when isAutoSpace is set, and runs a series of guards. It then sets the KanriRowState of the
 * row or row pair there to "D", calls AddUchiwakeNewRow or AddMeisaiNewRow, and sets the last row
 * or pair to "N"/"M". The Move* methods each ask getTankaSuryoCellList for one kind of candidate
 * cell. setCellPosition then picks the nearest candidate before or after the active cell in
 * row-then-column order, and the caller scrolls the result into view. DataKbn decides which
 * collection is touched, and ViewModel.ViewType decides how many grid rows make one record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Model;
using System.ComponentModel;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 下に行追加
        /// </summary>
        private void addRowByMoveCell(bool isAutoSpace, bool notRequestRowInView, int addCount)
        {
            // Runs inside try/finally so that RowSelectingFlg is cleared and settingActiveCellIme
            // is called on every exit, including each early return below. isAutoSpace makes the
            // method work on the end of the grid instead of the active cell, and it skips the
            // async-read guard, the move-down shortcut and the undo entry. notRequestRowInView and
            // addCount are only passed through to the row-adding helpers.
            try
            {
                RowSelectingFlg = true;

                int rowIdx;
                int columnIdx;
                KSpreadGrid sprInput = spread;

                if (isAutoSpace)
                {
                    // With isAutoSpace the target is the last cell: for a grid of 10 rows and 8
                    // columns that is row 9, column 7. An empty grid gives -1, which the checks
                    // below clamp to 0.
                    rowIdx = sprInput.RowCount - 1;
                    columnIdx = sprInput.ColumnCount - 1;
                    if (rowIdx < 0)
                    {
                        rowIdx = 0;
                    }
                    if (columnIdx < 0)
                    {
                        columnIdx = 0;
                    }
                }
                else
                {
                    // Otherwise the target is the active cell, and its row index decides which
                    // view entries are marked below.
                    CellPosition pos = sprInput.ActiveCell.Position;
                    rowIdx = pos.Row;
                    columnIdx = sprInput.ActiveCell.Position.Column;
                }

                // Each guard from here returns without touching any data, while the finally block
                // still resets the flag. Having filtering or sorting enabled on the grid is enough
                // to block the add, as is CanNotNewRow or the GYOUSHABETSU mode.
                if (!CanEdit
                    || sprInput.CanUserFilterColumns || sprInput.CanUserSortColumns)
                {
                    return;
                }

                if (this.CanNotNewRow)
                {
                    return;
                }

                if (this.ShoriMode == SHORI_MODE.GYOUSHABETSU)
                {
                    return;
                }

                // 非同期処理実行中
                if (this.IsAsyncReadProcessing() && !isAutoSpace)
                {
                    // This guard applies only to calls without isAutoSpace, so an isAutoSpace call
                    // goes on while an async read is still running.
                    return;
                }

                // For a call without isAutoSpace, an open cell edit only gets finished: the cell
                // and row are committed, the cursor moves one row down, and no row is added. With
                // isAutoSpace the edit is committed the same way but the add goes on, so the
                // pending value is stored before any rows are marked.
                if (sprInput.ActiveCell != null && sprInput.ActiveCell.IsEditing && !isAutoSpace)
                {
                    sprInput.CommitCellEdit(true);
                    sprInput.CommitRowEdit(true);
                    sprInput.NavigationCommands.MoveDown.Execute(null);
                    return;
                }
                else if (sprInput.ActiveCell != null && sprInput.ActiveCell.IsEditing)
                {
                    sprInput.CommitCellEdit(true);
                    sprInput.CommitRowEdit(true);
                }

                int? rowsPerNewRow = null;
                int? newRowPosition = null;

                // DataKbn selects UchiwakeView or MeisaiView, and ViewType sets how many rows form
                // one record: one in types 0 and 1, two in types 2 and 3. Any other DataKbn or
                // ViewType adds and marks nothing, but a call without isAutoSpace still pushes the
                // undo entry below.
                switch (DataKbn)
                {
                    case DATA_KBN.UCHIWAKE:
                        switch (ViewModel.ViewType)
                        {
                            case 0:
                            case 1:
                                // 削除すべき行を削除
                                // 最後の行は帳合先・帳合目途行
                                {
                                    // The target row is marked "D" with its KanriRowType cleared
                                    // before the add, so the marking uses the index read above
                                    // rather than one shifted by the insertion.
                                    var deleteRow1 = DataControl.UchiwakeView[rowIdx];
                                    deleteRow1.KanriRowState = "D";
                                    deleteRow1.KanriRowType = null;
                                }

                                rowsPerNewRow = 0; // rowIdx - 新しく行を追加する
                                newRowPosition = 3; // 帳合先のIndex
                                AddUchiwakeNewRow(rowIdx, addCount, rowsPerNewRow, newRowPosition, null, notRequestRowInView);

                                // After the add, rowIdx is reused as the last index of the view,
                                // and that entry is set to "N"/"M". Example: if the view holds 12
                                // entries after the call, entry 11 is marked.
                                rowIdx = UchiwakeView.Count - 1;
                                {
                                    var detailRow2 = DataControl.UchiwakeView[rowIdx];
                                    detailRow2.KanriRowState = "N";
                                    detailRow2.KanriRowType = "M";
                                }
                                break;
                            case 2:
                            case 3:
                                // 削除すべき行を削除
                                // 最後の行は帳合先・帳合目途行
                                {
                                    // In view types 2 and 3 each record spans two grid rows, so
                                    // both rowIdx - 1 and rowIdx are marked. A rowIdx of 0 here
                                    // marks rows 1 and 0, the two rows of the first record.
                                    var deleteRow1 = DataControl.UchiwakeView[rowIdx == 0 ? 1 : rowIdx - 1];
                                    deleteRow1.KanriRowState = "D";
                                    deleteRow1.KanriRowType = null;
                                    // The second row of the pair is always the row at rowIdx
                                    // itself.
                                    var deleteRow2 = DataControl.UchiwakeView[rowIdx];
                                    deleteRow2.KanriRowState = "D";
                                    deleteRow2.KanriRowType = null;
                                }

                                rowsPerNewRow = 0; // rowIdx - 新しく行を追加する
                                newRowPosition = 3; // 帳合先のIndex
                                AddUchiwakeNewRow(rowIdx, addCount, rowsPerNewRow, newRowPosition, null, notRequestRowInView);

                                // In two-row layouts the last two entries form the final record,
                                // so both Count - 2 and Count - 1 get "N"/"M"; with 12 entries
                                // these are entries 10 and 11.
                                rowIdx = UchiwakeView.Count - 1;
                                {
                                    var detailRow2 = DataControl.UchiwakeView[rowIdx - 1];
                                    detailRow2.KanriRowState = "N";
                                    detailRow2.KanriRowType = "M";
                                    var detailRow3 = DataControl.UchiwakeView[rowIdx];
                                    detailRow3.KanriRowState = "N";
                                    detailRow3.KanriRowType = "M";
                                }
                                break;
                        }
                        break;
                    case DATA_KBN.MEISAI:

                        switch (ViewModel.ViewType)
                        {
                            case 0:
                            case 1:
                                {
                                    // Same marking pattern as for UCHIWAKE, applied to MeisaiView.
                                    // Unlike the UCHIWAKE helper, AddMeisaiNewRow also receives
                                    // isAutoSpace and a final true.
                                    var editRow1 = DataControl.MeisaiView[rowIdx];
                                    editRow1.KanriRowState = "D";
                                    editRow1.KanriRowType = null;
                                }
                                rowsPerNewRow = 0; // rowIdx - 新しく行を追加する
                                newRowPosition = 0; // 帳合先のIndex
                                // 引数増やしたので行追加以外の部分も普通に動く
                                AddMeisaiNewRow(rowIdx, addCount, rowsPerNewRow, newRowPosition, null, isAutoSpace, notRequestRowInView, true);

                                // The last MeisaiView entry becomes "N"/"M" once the add has run.
                                rowIdx = MeisaiView.Count - 1;
                                {
                                    var detailRow1 = DataControl.MeisaiView[rowIdx];
                                    detailRow1.KanriRowState = "N";
                                    detailRow1.KanriRowType = "M";
                                }
                                break;
                            case 2:
                            case 3:
                                {
                                    // These are the two rows of one record in view types 2 and 3.
                                    // When rowIdx is 0, rows 1 and 0 are marked.
                                    var editRow1 = DataControl.MeisaiView[rowIdx == 0 ? 1 : rowIdx - 1];
                                    editRow1.KanriRowState = "D";
                                    editRow1.KanriRowType = null;
                                    var editRow2 = DataControl.MeisaiView[rowIdx];
                                    editRow2.KanriRowState = "D";
                                    editRow2.KanriRowType = null;
                                }
                                rowsPerNewRow = 0; // rowIdx - 新しく行を追加する
                                newRowPosition = 0; // 帳合先のIndex
                                // 引数増やしたので行追加以外の部分も普通に動く
                                AddMeisaiNewRow(rowIdx, addCount, rowsPerNewRow, newRowPosition, null, isAutoSpace, notRequestRowInView, true);

                                // Both rows of the last two-row record are marked "N"/"M", at
                                // Count - 2 and Count - 1.
                                rowIdx = MeisaiView.Count - 1;
                                {
                                    var detailRow1 = DataControl.MeisaiView[rowIdx - 1];
                                    detailRow1.KanriRowState = "N";
                                    detailRow1.KanriRowType = "M";
                                    var detailRow2 = DataControl.MeisaiView[rowIdx];
                                    detailRow2.KanriRowState = "N";
                                    detailRow2.KanriRowType = "M";
                                }
                                break;
                        }
                        break;
                }

                // Only calls without isAutoSpace record a layout action and an undo entry.
                // PushUndo comes after every data change above, so it runs once the rows have been
                // marked and added.
                if (!isAutoSpace)
                {
                    LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.NEW_ROW_ADD_BY_DOWN;

                    // Undoを登録
                    this.PushUndo(true);
                }
            }
            finally
            {
                RowSelectingFlg = false;
                settingActiveCellIme();
            }
        }

        /// <summary>
        /// Moves to the previous or next SURYO_TANKA candidate cell with no row adjustment (chosei
        /// is null), then makes sure the active cell is visible. The other Move* methods differ
        /// only in the cursor kind and the chosei value they pass.
        /// </summary>
        public void MoveSuryoTanka(MOVE_KBN moveKbn)
        {
            IEnumerable<DObjPosition> posList = getTankaSuryoCellList(MOVE_CURSOR_KBN.SURYO_TANKA);

            setCellPosition(moveKbn, posList, null);

            KSpreadGrid grid = this.spread;
            // This check runs even when setCellPosition found no target, so an off-screen active
            // cell is still scrolled into view with Nearest alignment. After a move,
            // setCellPosition has already centered the new cell, so this check then does nothing.
            if (!grid.IsCellInView(grid.ActiveRowIndex, grid.ActiveColumnIndex))
            {
                grid.ShowCell(grid.ActiveRowIndex, grid.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }
        }

        public void MoveTanka(MOVE_KBN moveKbn)
        {
            IEnumerable<DObjPosition> posList = getTankaSuryoCellList(MOVE_CURSOR_KBN.TANKA);

            setCellPosition(moveKbn, posList, null);

            KSpreadGrid grid = this.spread;
            if (!grid.IsCellInView(grid.ActiveRowIndex, grid.ActiveColumnIndex))
            {
                grid.ShowCell(grid.ActiveRowIndex, grid.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }
        }

        public void MoveNonInputTanka(MOVE_KBN moveKbn)
        {
            IEnumerable<DObjPosition> posList = getTankaSuryoCellList(MOVE_CURSOR_KBN.NON_INPUT_TANKA);

            setCellPosition(moveKbn, posList, null);

            KSpreadGrid grid = this.spread;
            if (!grid.IsCellInView(grid.ActiveRowIndex, grid.ActiveColumnIndex))
            {
                grid.ShowCell(grid.ActiveRowIndex, grid.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }
        }

        public void MoveUpperSuryoTanka(MOVE_KBN moveKbn)
        {
            IEnumerable<DObjPosition> posList = getTankaSuryoCellList(MOVE_CURSOR_KBN.UPPER_SURYO_TANKA);

            // chosei 1 makes the search start one row above the record's main row, as computed in
            // setCellPosition.
            setCellPosition(moveKbn, posList, 1);

            KSpreadGrid grid = this.spread;
            if (!grid.IsCellInView(grid.ActiveRowIndex, grid.ActiveColumnIndex))
            {
                grid.ShowCell(grid.ActiveRowIndex, grid.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }
        }

        public void MoveUnderSuryoTanka(MOVE_KBN moveKbn)
        {

            IEnumerable<DObjPosition> posList = getTankaSuryoCellList(MOVE_CURSOR_KBN.UNDER_SURYO_TANKA);
            // chosei 0 starts the search at the record's main row itself instead of the active
            // row.
            setCellPosition(moveKbn, posList, 0);

            KSpreadGrid grid = this.spread;
            if (!grid.IsCellInView(grid.ActiveRowIndex, grid.ActiveColumnIndex))
            {
                grid.ShowCell(grid.ActiveRowIndex, grid.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }
        }

        public void MoveUpperAll(MOVE_KBN moveKbn)
        {
            // Uses the UNDER_SURYO_TANKA candidate list with chosei 1, so it differs from
            // MoveUnderSuryoTanka only by starting one row above the main row.
            IEnumerable<DObjPosition> posList = getTankaSuryoCellList(MOVE_CURSOR_KBN.UNDER_SURYO_TANKA);
            setCellPosition(moveKbn, posList, 1);

            KSpreadGrid grid = this.spread;
            if (!grid.IsCellInView(grid.ActiveRowIndex, grid.ActiveColumnIndex))
            {
                grid.ShowCell(grid.ActiveRowIndex, grid.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }
        }


        /// <summary>
        /// Finds the first candidate strictly before (PREV) or after (NEXT) the start position in
        /// row-then-column order, selects it and centers it if hidden. Returns true when it moved,
        /// and false when no candidate lies in that direction or moveKbn is neither value. There is
        /// no wrap-around, so at either end the active cell stays where it is.
        /// </summary>
        private bool setCellPosition(MOVE_KBN moveKbn, IEnumerable<DObjPosition> moveList, int? chosei)
        {
            KSpreadGrid sprInput = this.spread;
            int rowIdx = sprInput.ActiveCell.Position.Row;
            int columnIdx = sprInput.ActiveCell.Position.Column;

            if (chosei != null)
            {
                switch (DataKbn)
                {
                    case DATA_KBN.UCHIWAKE:
                        // With chosei set, the start row becomes the record's main row minus
                        // chosei: a main row of 6 with chosei 1 gives 5. The column stays the
                        // active column, so the same-row comparisons below use the real column
                        // with the adjusted row.
                        rowIdx = DataControl.GetUchiwakeMainRowNo(rowIdx) - (int)chosei;
                        break;
                    case DATA_KBN.MEISAI:
                        rowIdx = DataControl.GetMeisaiMainRowNo(rowIdx) - (int)chosei;
                        break;
                }
            }

            // Any open edit is committed before the selection changes.
            if (sprInput.ActiveCell.IsEditing)
            {
                sprInput.EditCommands.CommitCellEdit.Execute(null);
            }

            IEnumerable<DObjPosition> posList = null;
            switch (moveKbn)
            {
                case MOVE_KBN.PREV:
                    // Example for PREV with the start at (5,3) and candidates (4,9), (5,1), (5,7),
                    // (6,0): the filter keeps (4,9) and (5,1), and sorting by row, then column,
                    // descending puts (5,1) first.
                    posList = moveList.Where(Data => (Data.RowNo == rowIdx && Data.ColumnNo < columnIdx) || Data.RowNo < rowIdx).
                        OrderByDescending(Data => Data.RowNo).ThenByDescending(Data => Data.ColumnNo).ToList();

                    break;

                case MOVE_KBN.NEXT:
                    // For NEXT the same candidates leave (5,7) and (6,0), sorted ascending, so
                    // (5,7) is chosen as the nearest cell after the start in reading order.
                    posList = moveList.Where(Data => (Data.RowNo == rowIdx && Data.ColumnNo > columnIdx) || Data.RowNo > rowIdx).
                        OrderBy(Data => Data.RowNo).ThenBy(Data => Data.ColumnNo).ToList();
                    break;
            }

            // ToList above builds the list once, so Count and First here do not run the filter
            // again.
            if (posList != null && posList.Count() > 0)
            {
                //カーソルを移動する対象となるセル範囲
                int newRowIdx = posList.First().RowNo.Value;
                int newColumnIdx = posList.First().ColumnNo.Value;
                // SelectionType.New replaces any existing selection with this one cell.
                CellRange newRange = new CellRange(newRowIdx, newColumnIdx, 1, 1);
                //アクティブセルを移動する
                sprInput.Select(newRange, SelectionType.New);
                if (!sprInput.IsCellInView(newRowIdx, newColumnIdx))
                {
                    sprInput.ShowCell(newRowIdx, newColumnIdx, VerticalPosition.Center, HorizontalPosition.Center);
                }
                return true;
            }
            return false;
        }
    }
}
