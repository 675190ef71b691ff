/*
 * Moves the active cell of the spread grid one step back or forward, according to the move mode
 * set on the view model. MoveCell first commits any edit in progress. It then either steps with
 * the grid's navigation commands, wrapping to the next row or column at an edge, or hands off to
 * the quantity/unit-price, unit-price or non-input unit-price movers. The quantity/unit-price
 * mover builds a list of target positions. setCellPosition then picks the nearest target in the
 * requested direction, selects it and scrolls it into view.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別積算画面制御クラス
    /// </summary>
    public partial class E010_KamokubetsuControl
    {

        #region メソッド

        /// <summary>
        /// カーソル位置設定
        /// </summary>
        private bool setCellPosition(KSpreadGrid kSpread, E010_MitsumoriCommon.MOVE_KBN moveKbn, IEnumerable<DObjPosition> moveList)
        {
            int rowIdx;
            int columnIdx;

            // Without rows or an active cell there is no reference point, so nothing moves and
            // false is returned.
            if (kSpread.Rows.Count == 0 || kSpread.ActiveCell == null)
            {
                return false;
            }
            else
            {
                rowIdx = kSpread.ActiveCell.Position.Row;
                columnIdx = kSpread.ActiveCell.Position.Column;
            }
            IEnumerable<DObjPosition> resultPosition = null;

            // VERTICAL orders targets column by column; any other value orders them row by row.
            E010_MitsumoriCommon.MOVE_CURSOR_KBN moveCursorKbn = (E010_MitsumoriCommon.MOVE_CURSOR_KBN)this.Panel.ViewModel.CursorMoveKbn;
            // 移動区分ごとに、カーソルを合わせたい部分を抽出する
            switch (moveKbn)
            {
                case E010_MitsumoriCommon.MOVE_KBN.PREV:
                    if (moveCursorKbn == E010_MitsumoriCommon.MOVE_CURSOR_KBN.VERTICAL)
                    {
                        // Keeps targets that come earlier in column-major order: higher in the
                        // same column, or in any column to the left. The descending sort puts the
                        // nearest one first. Example: active (row 5, col 3) with targets (2,3),
                        // (9,2) and (4,3) sorts to (4,3), (2,3), (9,2), so (4,3) is chosen.
                        resultPosition = moveList.Where(A => (columnIdx == A.ColumnNo && rowIdx > A.RowNo) || columnIdx > A.ColumnNo)
                                                 .OrderByDescending(A => A.ColumnNo).ThenByDescending(A => A.RowNo).ToList();
                    }
                    else
                    {
                        // Row-major version: earlier in the same row, or in any row above, with
                        // the nearest first.
                        resultPosition = moveList.Where(A => (A.RowNo == rowIdx && A.ColumnNo < columnIdx) || A.RowNo < rowIdx)
                                                 .OrderByDescending(A => A.RowNo).ThenByDescending(A => A.ColumnNo).ToList();
                    }
                    break;
                case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                    if (moveCursorKbn == E010_MitsumoriCommon.MOVE_CURSOR_KBN.VERTICAL)
                    {
                        // Mirror of the PREV filter. It keeps later targets in column-major order
                        // and sorts them ascending, so the nearest following target is first.
                        resultPosition = moveList.Where(A => (columnIdx == A.ColumnNo && rowIdx < A.RowNo) || columnIdx < A.ColumnNo)
                                                 .OrderBy(A => A.ColumnNo).ThenBy(A => A.RowNo).ToList();
                    }
                    else
                    {
                        // Later in the same row or in any row below, in ascending row-major order.
                        resultPosition = moveList.Where(A => (A.RowNo == rowIdx && A.ColumnNo > columnIdx) || A.RowNo > rowIdx)
                                                 .OrderBy(A => A.RowNo).ThenBy(A => A.ColumnNo).ToList();
                    }
                    break;
            }

            // セル移動
            if (resultPosition.Count() > 0)
            {
                // The first element is the nearest target in the chosen direction. Its row and
                // column numbers are cast to int for the grid API.
                int y = (int)resultPosition.First().RowNo;
                int x = (int)resultPosition.First().ColumnNo;

                CellRange range = new CellRange(y, x, 1, 1);

                // SelectionType.New replaces any existing selection with this single cell.
                kSpread.Select(range, SelectionType.New);
                // Scrolls only when the target is off-screen, and then centres it both ways.
                if (kSpread.IsCellInView(y, x) == false)
                {
                    kSpread.ShowCell(y, x, VerticalPosition.Center, HorizontalPosition.Center);
                }
                return true;
            }
            // No target lies in that direction, so the cursor stays put; there is no wrap-around
            // to the other end.
            return false;
        }

        /// <summary>
        /// セル移動
        /// </summary>
        public void MoveCell(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            KSpreadGrid kSpread = this.Spread;
            // Commits the cell edit and then the row edit, so the typed value is stored before the
            // active cell changes.
            if (kSpread.ActiveCell.IsEditing)
            {
                kSpread.EditCommands.CommitCellEdit.Execute(null);
                kSpread.EditCommands.CommitRowEdit.Execute(null);
            }

            int rowIdx;
            int columnIdx;
            rowIdx = kSpread.ActiveCellPosition.Row;
            columnIdx = kSpread.ActiveCellPosition.Column;

            // The mode flags are tested in this order, and the first one that is true decides the
            // behaviour.
            if (this.Panel.ViewModel.IsMoveHorizontal == true)
            {
                switch (moveKbn)
                {
                    case E010_MitsumoriCommon.MOVE_KBN.PREV:
                        // At the first column the cursor wraps to the last cell of the previous
                        // row; at the top-left cell nothing happens.
                        if (columnIdx == 0)
                        {
                            if (rowIdx != 0)
                            {
                                kSpread.NavigationCommands.MoveToPreviousRow.Execute(null);
                                kSpread.NavigationCommands.MoveToLastInCurrentRow.Execute(null);
                            }
                        }
                        else
                        {
                            kSpread.NavigationCommands.MoveLeft.Execute(null);
                        }
                        break;
                    case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                        // At the last column the cursor wraps to the first cell of the next row;
                        // at the bottom-right cell nothing happens.
                        if (columnIdx == kSpread.Columns.Count - 1)
                        {
                            if (rowIdx != kSpread.Rows.Count - 1)
                            {
                                kSpread.NavigationCommands.MoveToNextRow.Execute(null);
                                kSpread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                            }
                        }
                        else
                        {
                            kSpread.NavigationCommands.MoveRight.Execute(null);
                        }
                        break;
                }
            }
            else if (this.Panel.ViewModel.IsMoveVertical == true)
            {
                switch (moveKbn)
                {
                    case E010_MitsumoriCommon.MOVE_KBN.PREV:
                        // At the top row the cursor goes to the bottom of the same column and then
                        // one column left. Example: from (0,4) it lands on (last row, 3). In
                        // column 0 nothing happens.
                        if (rowIdx == 0)
                        {
                            if (columnIdx != 0)
                            {
                                kSpread.NavigationCommands.MoveToLastInCurrentColumn.Execute(null);
                                kSpread.NavigationCommands.MoveLeft.Execute(null);
                            }
                        }
                        else
                        {
                            kSpread.NavigationCommands.MoveUp.Execute(true);
                        }
                        break;
                    case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                        // At the bottom row the cursor goes to the top of the same column and then
                        // one column right; in the last column nothing happens.
                        if (rowIdx == kSpread.Rows.Count - 1)
                        {
                            if (columnIdx != kSpread.Columns.Count - 1)
                            {
                                kSpread.NavigationCommands.MoveToFirstInCurrentColumn.Execute(null);
                                kSpread.NavigationCommands.MoveRight.Execute(null);
                            }
                        }
                        else
                        {
                            kSpread.NavigationCommands.MoveDown.Execute(true);
                        }
                        break;
                }
            }
            else if (this.Panel.ViewModel.IsMoveSuryoTanka == true)
            {
                this.moveTankaSuryo(moveKbn);
            }
            else if (this.Panel.ViewModel.IsMoveTanka == true)
            {
                this.moveTanka(moveKbn);
            }
            else if (this.Panel.ViewModel.IsMoveNonInputTanka == true)
            {
                this.moveNonInputTanka(moveKbn);
            }
        }

        /// <summary>
        /// セル移動（数量単価移動）
        /// </summary>
        private void moveTankaSuryo(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            KSpreadGrid kSpread = this.Spread;
            IEnumerable<DObjPosition> moveList = null;

            // A node with children uses the positions returned by getShukeiKingakuPositionList
            // instead of the detail rows.
            if (this.CurrentNode.Children != null)
            {
                moveList = this.getShukeiKingakuPositionList();
            }
            else
            {
                string colSuryo = "KAMOKUBETSU__MEISAI_SU__";
                string colTanka = "KAMOKUBETSU__MEISAI_TN__";

                // Pairs each MeisaiView item with its index, and that index is used as the grid
                // row number, so row i is taken to match item i.
                var di = this.MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);
                // Cross-joins every row with every column and keeps the columns whose names start
                // with either prefix. Example: 3 items and 2 matching columns give 6 positions,
                // ordered by row and then by column.
                moveList = di.SelectMany(A => kSpread.Columns, (A, B) => new { A, B })
                             .Where(a => a.B.Name.StartsWith(colSuryo) || a.B.Name.StartsWith(colTanka))
                             .OrderBy(a => a.A.Key).ThenBy(a => a.B.Index)
                             .Select(a => new DObjPosition { RowNo = a.A.Key, ColumnNo = a.B.Index }).ToList();
            }

            // The bool result is not used, so a failed move is silent here.
            this.setCellPosition(kSpread, moveKbn, moveList);
        }
        #endregion
    }
}
