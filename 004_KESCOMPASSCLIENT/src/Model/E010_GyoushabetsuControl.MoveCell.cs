/*
 * Moves the cursor around the estimate detail spread grid and opens the unit price and quantity
 * check windows. MoveCell first commits any edit in progress, then picks one movement style from
 * the view-model flags in a fixed priority order. The style can be plain horizontal or vertical
 * stepping with wrap-around, or a jump between unit price and quantity cells. For the jump,
 * moveTankaSuryo builds a list of candidate row and column positions. setCellPosition then filters
 * that list against the active cell, ordered row-major or column-major by CursorMoveKbn, and
 * selects and scrolls to the nearest match. The methods share the Spread grid, Panel.ViewModel,
 * CurrentNode and the two cached check windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_GyoushabetsuControl
    {
        #region 初期化

        /// <summary>
        /// 工種別明細グリッド情報
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public VmKamokubetsuMeisaiView getViewSimByRowIdx(int rowIdx)
        {
            // A new VmKamokubetsuMeisaiView is constructed on each call and returned as is;
            // nothing is cached or filled in.
            var vmTree = new VmKamokubetsuMeisaiView();

            return vmTree;
        }

        #endregion

        #region 窓制御

        #region 単価、数量確認用窓
        /// <summary>
        /// 単価、数量確認用窓表示
        /// </summary>
        /// <param name="kbnTankaSuryo">単価/数量区分</param>
        public void ShowTankaSuryoCheck(E010_MitsumoriCommon.TANKA_SURYO_KBN kbnTankaSuryo)
        {
            // win stays null only in the default branch, and that branch returns before win is
            // used.
            Window win = null;
            switch (kbnTankaSuryo)
            {
                case E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA:
                    // A loaded window is reused. Once it has been closed, IsLoaded is false and a
                    // new instance is created, because WPF cannot show a closed Window again.
                    if (this.winTankaCheck == null
                     || this.winTankaCheck.IsLoaded == false)
                    {
                        this.winTankaCheck
                            = new View.E010_170_TankaSuryoCheck(this.Panel, kbnTankaSuryo);
                        // Setting Owner keeps the check window above the main window and minimizes
                        // it together with the main window.
                        this.winTankaCheck.Owner = this.Win;
                    }
                    // Unit price and quantity each keep their own field, so both check windows can
                    // be open at the same time.
                    win = this.winTankaCheck;
                    break;
                case E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO:
                    if (this.winSuryoCheck == null
                     || this.winSuryoCheck.IsLoaded == false)
                    {
                        this.winSuryoCheck
                            = new View.E010_170_TankaSuryoCheck(this.Panel, kbnTankaSuryo);
                        this.winSuryoCheck.Owner = this.Win;
                    }
                    win = this.winSuryoCheck;
                    break;
                default:
                    return;
            }

            // 表示
            var state = win.WindowState;
            // Show does not restore a minimized window, so the state is reset to Normal instead.
            if (state == WindowState.Minimized)
            {
                win.WindowState = WindowState.Normal;
            }
            else
            {
                win.Show();
            }
            // Activate runs in both cases so that an already open window hidden behind others
            // comes to the front with focus.
            win.Activate();
        }
        #endregion
        #endregion

        #region 見積入力補助
        #region カーソル移動
        /// <summary>
        /// 単価、数量へ移動チェック
        /// </summary>
        /// <param name="tankaSuryoKbn"></param>
        public void MoveCheck(
            E010_MitsumoriCommon.TANKA_SURYO_KBN tankaSuryoKbn,
            E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            // 工種の場合は実行しない
            if (this.CurrentNode.Children != null) return;
            // A node with children (a work category) returned above, so only detail rows reach the
            // move.
            KSpreadGrid kSpread = this.Spread;

            // 編集中の場合は終了させてから移動
            if (kSpread.ActiveCell.IsEditing)
            {
                // The cell edit and then the row edit are committed, so the typed value is stored
                // before the active cell changes.
                kSpread.EditCommands.CommitCellEdit.Execute(null);
                kSpread.EditCommands.CommitRowEdit.Execute(null);
            }

            // 単価、数量セルのみ行う
            IEnumerable<DObjPosition> movePositin = null;
            switch (tankaSuryoKbn)
            {
                case E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA:
                    break;
                case E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO:
                    break;
                default:
                    break;
            }

            // setCellPosition returns false when no candidate lies beyond the active cell in the
            // requested direction. An information message specific to unit price or quantity is
            // then shown, owned by the main window.
            if (this.setCellPosition(kSpread, moveKbn, movePositin) == false)
            {
                switch (tankaSuryoKbn)
                {
                    case E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA:
                        MessageBox.Show(this.Win, Message.IE010_020, Display.DLG_MESSAGE,
                            MessageBoxButton.OK, MessageBoxImage.Information);
                        break;
                    case E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO:
                        MessageBox.Show(this.Win, Message.IE010_021, Display.DLG_MESSAGE,
                            MessageBoxButton.OK, MessageBoxImage.Information);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// セルに移動
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="moveKbn"></param>
        /// <param name="moveList"></param>
        /// <returns></returns>
        private bool setCellPosition(
            KSpreadGrid kSpread,
            E010_MitsumoriCommon.MOVE_KBN moveKbn,
            IEnumerable<DObjPosition> moveList)
        {
            // 対象行がなければ終了
            if (kSpread.Rows.Count == 0 || kSpread.ActiveCell == null) return false;

            // The active cell is the reference point, and the strict comparisons below exclude it.
            // Repeated calls therefore always advance past the current cell.
            int rowIdx = kSpread.ActiveCell.Position.Row;
            int columnIdx = kSpread.ActiveCell.Position.Column;

            IEnumerable<DObjPosition> list = null;

            // The stored CursorMoveKbn value is cast to the enum. VERTICAL gives column-major
            // ordering, and any other value gives row-major ordering.
            E010_MitsumoriCommon.MOVE_CURSOR_KBN moveCursorKbn = 
                (E010_MitsumoriCommon.MOVE_CURSOR_KBN)this.Panel.ViewModel.CursorMoveKbn;

            // 移動位置特定
            #region 移動位置特定
            switch (moveKbn)
            {
                case E010_MitsumoriCommon.MOVE_KBN.PREV:
                    // 対象セルより前の位置から対象位置を検索
                    switch (moveCursorKbn)
                    {
                        case E010_MitsumoriCommon.MOVE_CURSOR_KBN.VERTICAL:
                            // This keeps positions above the active cell in the same column, or in
                            // any column to the left, sorted by column then row, both descending.
                            // With the active cell at (row 3, col 5), the candidates (1,5), (8,4)
                            // and (2,4) are ordered (1,5), (8,4), (2,4), so (1,5) is picked.
                            list = moveList
                                .Where(A => 
                                    (columnIdx == A.ColumnNo
                                     && rowIdx > A.RowNo)
                                    || columnIdx > A.ColumnNo
                                )
                                .OrderByDescending(A => A.ColumnNo)
                                .ThenByDescending(A => A.RowNo)
                                .ToList();
                            break;
                        default:
                            // This keeps positions left of the active cell in the same row, or in
                            // any earlier row, sorted by row then column, descending. With the
                            // active cell at (2,3), the candidates (2,1), (1,9) and (2,5) become
                            // (2,1), (1,9), and (2,5) is dropped.
                            list = moveList
                                .Where(A =>
                                    (A.RowNo == rowIdx
                                     && A.ColumnNo < columnIdx)
                                    || A.RowNo < rowIdx
                                )
                                .OrderByDescending(A => A.RowNo)
                                .ThenByDescending(A => A.ColumnNo)
                                .ToList();
                            break;
                    }
                    break;
                case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                    // 対象セルより後の位置から対象位置を検索
                    switch (moveCursorKbn)
                    {
                        case E010_MitsumoriCommon.MOVE_CURSOR_KBN.VERTICAL:
                            // This is the column-major forward search: positions below in the same
                            // column or in any column to the right, ascending by column then row.
                            // The first entry is therefore the next cell reading down the columns.
                            list = moveList
                                .Where(A =>
                                    (columnIdx == A.ColumnNo
                                     && rowIdx < A.RowNo)
                                    || columnIdx < A.ColumnNo
                                )
                                .OrderBy(A => A.ColumnNo)
                                .ThenBy(A => A.RowNo)
                                .ToList();
                            break;
                        default:
                            // This is the row-major forward search. With the active cell at (2,3),
                            // the candidates (2,7), (3,1) and (2,2) become (2,7), (3,1), so (2,7)
                            // is chosen.
                            list = moveList
                                .Where(A =>
                                    (A.RowNo == rowIdx
                                     && A.ColumnNo > columnIdx)
                                    || A.RowNo > rowIdx
                                )
                                .OrderBy(A => A.RowNo)
                                .ThenBy(A => A.ColumnNo)
                                .ToList();
                            break;
                    }
                    break;
            }
            #endregion

            // 対象セルが特定できたら
            if(list.Count() > 0)
            {
                // The first entry after sorting is the nearest position in the chosen direction.
                var rowNo = (int)list.First().RowNo;
                var colNo = (int)list.First().ColumnNo;

                // The range is one row by one column starting at the target, so exactly one cell
                // is selected.
                var range = new CellRange(rowNo, colNo, 1, 1);
                kSpread.Select(range, SelectionType.SingleCell);

                // 見えなかったら
                if(kSpread.IsCellInView(rowNo, colNo) == false)
                {
                    // Scrolling happens only when the cell is off screen, and Nearest scrolls just
                    // far enough to bring it into view.
                    kSpread.ShowCell(rowNo, colNo,
                        VerticalPosition.Nearest, HorizontalPosition.Nearest
                    );
                }
                // true tells the caller a target was found and selected.
                return true;
            }

            // No candidate lay beyond the active cell, so the grid selection is left unchanged.
            return false;
        }

        /// <summary>
        /// セル移動
        /// </summary>
        /// <param name="moveKbn"></param>
        public void MoveCell(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            // The grid is the same shared Spread used by the other move methods.
            KSpreadGrid kSpread = this.Spread;

            // 編集中の場合は終了させてから移動
            if (kSpread.ActiveCell.IsEditing)
            {
                // The edit is committed before reading the position, for the same reason as in
                // MoveCheck.
                kSpread.EditCommands.CommitCellEdit.Execute(null);
                kSpread.EditCommands.CommitRowEdit.Execute(null);
            }

            // These coordinates decide whether the move wraps to another row or column.
            int iRowNo = kSpread.ActiveCellPosition.Row;
            int iColNo = kSpread.ActiveCellPosition.Column;

            // 横移動
            if (this.Panel.ViewModel.IsMoveHorizontal == true)
            {
                // Horizontal mode is checked first and returns afterwards, so the flags checked
                // later have no effect while it is set.
                switch (moveKbn)
                {
                    case E010_MitsumoriCommon.MOVE_KBN.PREV:
                        // 1列目の場合
                        if (iColNo == 0)
                        {
                            // 1行目の場合
                            if (iRowNo == 0)
                            {
                                // At the top-left cell a backward move does nothing.
                                break;
                            }

                            // From the first column the cursor wraps to the last cell of the
                            // previous row, for example from (4,0) to (3, last column).
                            kSpread.NavigationCommands
                                .MoveToPreviousRow.Execute(null);
                            kSpread.NavigationCommands
                                .MoveToLastInCurrentRow.Execute(null);
                        }
                        else
                        {
                            kSpread.NavigationCommands
                                .MoveLeft.Execute(null);
                        }
                        break;
                    case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                        // 最終列の場合
                        if (iColNo == kSpread.Columns.Count - 1)
                        {
                            // 最終行の場合
                            if (iRowNo == kSpread.Rows.Count - 1)
                            {
                                // At the bottom-right cell a forward move does nothing.
                                break;
                            }

                            // From the last column the cursor wraps to the first cell of the next
                            // row.
                            kSpread.NavigationCommands
                                .MoveToNextRow.Execute(null);
                            kSpread.NavigationCommands
                                .MoveToFirstInCurrentRow.Execute(null);
                        }
                        else
                        {
                            kSpread.NavigationCommands
                                .MoveRight.Execute(null);
                        }
                        break;
                }
                return;
            }

            // 縦移動
            if (this.Panel.ViewModel.IsMoveVertical == true)
            {
                // Vertical mode steps down the columns and wraps between them, mirroring
                // horizontal mode.
                switch (moveKbn)
                {
                    case E010_MitsumoriCommon.MOVE_KBN.PREV:
                        // 1行目の場合
                        if (iRowNo == 0)
                        {
                            // 1列目の場合
                            if (iColNo == 0)
                            {
                                break;
                            }

                            // From the top row the cursor goes to the bottom of the same column
                            // and then one column left, for example from (0,5) to (last row, 4).
                            kSpread.NavigationCommands
                                .MoveToLastInCurrentColumn.Execute(null);
                            kSpread.NavigationCommands
                                .MoveLeft.Execute(null);
                        }
                        else
                        {
                            kSpread.NavigationCommands
                                .MoveUp.Execute(true);
                        }
                        break;
                    case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                        // 最終行の場合
                        if (iRowNo == kSpread.Rows.Count - 1)
                        {
                            // 最終列の場合
                            if (iColNo == kSpread.Columns.Count - 1)
                            {
                                break;
                            }

                            // From the bottom row the cursor goes to the top of the same column
                            // and then one column right.
                            kSpread.NavigationCommands
                                .MoveToFirstInCurrentColumn.Execute(null);
                            kSpread.NavigationCommands
                                .MoveRight.Execute(null);
                        }
                        else
                        {
                            kSpread.NavigationCommands
                                .MoveDown.Execute(true);
                        }
                        break;
                }
                return;
            }

            // 単価、数量移動モード
            if (this.Panel.ViewModel.IsMoveSuryoTanka== true)
            {
                // The remaining modes are checked in order, and the first flag that is true
                // handles the move. If none is set, the cursor stays where it is.
                this.moveTankaSuryo(moveKbn);
                return;
            }

            // 単価移動モード
            if (this.Panel.ViewModel.IsMoveTanka == true)
            {
                this.moveTanka(moveKbn);
                return;
            }

            // 単価入力有無セル移動モード
            if (this.Panel.ViewModel.IsMoveNonInputTanka == true)
            {
                this.moveNonInputTanka(moveKbn);
                return;
            }
        }

        /// <summary>
        /// 前後の単価、数量セルに移動
        /// </summary>
        /// <param name="moveKbn"></param>
        private void moveTankaSuryo(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            KSpreadGrid kSpread = this.Spread;

            IEnumerable<DObjPosition> movePositin = null;

            // 工種の場合
            if (this.CurrentNode.Children != null)
            {
                // 集計金額欄を移動
                movePositin = getShukeiKingakuPositionList();
            }
            else
            {
                // Every column whose Name starts with either prefix is a target, so several
                // quantity and unit price columns can qualify per row.
                string colSuryo = "KAMOKUBETSU__MEISAI_SU__";
                string colTanka = "KAMOKUBETSU__MEISAI_TN__";

                // Each MeisaiView item is keyed by its position in the sequence, and that key is
                // used directly as the grid row number.
                var dic = MeisaiView
                    .Select((n, index) => new { index, n })
                    .ToDictionary(n => n.index, n => n.n);
                // Each row is cross-joined with every grid column and filtered to the target
                // columns. With two items and target columns at indexes 4 and 6, this yields
                // (0,4), (0,6), (1,4), (1,6).
                movePositin = dic
                    .SelectMany(A => kSpread.Columns,
                        (A, B) => new { A = A, B = B })
                    .Where(a => a.B.Name.StartsWith(colSuryo)
                             || a.B.Name.StartsWith(colTanka))
                    .OrderBy(a => a.A.Key)
                    .ThenBy(a => a.B.Index)
                    .Select(a => new DObjPosition()
                    {
                        RowNo = a.A.Key,
                        ColumnNo = a.B.Index
                    })
                    .ToList();
            }

            // The boolean result is discarded here, so unlike MoveCheck no message appears when no
            // further cell exists.
            this.setCellPosition(kSpread, moveKbn, movePositin);

        }
        #endregion
        #endregion
    }
}
