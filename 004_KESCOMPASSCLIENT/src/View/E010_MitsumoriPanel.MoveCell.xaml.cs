/*
 * Handles keyboard cell navigation for the main `spread` grid and the `spreadMeisho` grid.
 * MoveCell is the entry point for the main grid. It commits any pending edit and sends arrow and
 * Tab keys to fixed handlers. For other keys it picks a movement routine from SystemType and the
 * first set movement flag on the view model. MoveCellMeisai does the same for `spreadMeisho` using
 * the grid's built-in navigation commands. moveCellYoko steps across tab-eligible columns,
 * anchored on the current data row's main row, and wraps to the neighbouring main row when it runs
 * out of columns; GetJumpRowNo maps a 1-based row number to a grid row index for the current view
 * type.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using GrapeCity.Windows.SpreadGrid.Editors;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// グリッド内の指定した行が、見積書のどの行に該当するかを返す
        /// </summary>
        /// <param name="idx">判定を行う行</param>
        /// <returns>見積書表示の行</returns>
        public int GetJumpRowNo(int idx)
        {
            // -1 is the "no target" answer. Callers get it when idx is out of range, when no
            // matching main row is found, or when the doubled index of view types 2 and 3 falls
            // outside the grid.
            int result = -1;

            // グリッドの判定する行が範囲外の場合は以下の処理は行わない
            int iJampRow = idx - 1;

            // idx is 1-based, so idx = 1 becomes iJampRow = 0. The range check only bounds the
            // zero-based number against the row count. The doubled index of view types 2 and 3 is
            // checked again separately below.
            int gridRowCount = spread.Rows.Count;

            if (iJampRow < 0 || iJampRow >= gridRowCount)
            {
                return result;
            }

            // NOTE:頑張って動的に切り替えがある前提で切り替える
            switch (this.ViewModel.ViewType)
            {
                case 1:
                    // NOTE:親明細ありのステータスの為、メイン行のみを数える
                    int iCount = -1;
                    for (int i = 0; i < gridRowCount; i++)
                    {
                        // Each grid row carries its view model in Tag. Its KanriRowType and
                        // KanriRowEdaban decide whether the row counts as a main row.
                        VmSpreadViewBase vm = spread.Rows[i].Tag as VmSpreadViewBase;

                        // メイン行判定
                        if (vm.KanriRowType != "T" && vm.KanriRowEdaban == 0)
                        {
                            // iCount starts at -1, so the first main row gets number 0. Example:
                            // idx = 3 gives iJampRow = 2, and the loop stops at the grid index of
                            // the third main row. If fewer main rows exist, result stays -1.
                            iCount++;

                            if (iCount == iJampRow)
                            {
                                result = i;
                                break;
                            }
                        }
                    }

                    break;

                // 見積書
                case 2:
                    // NOTE:通常でも一列多く表示される見積書なため、1足して2倍して−2
                    result = ((iJampRow + 1) * 2) - 2;

                    // 2行下ならOK
                    if (result >= 0 && result < gridRowCount)
                    {
                        ;
                    }
                    else
                    {
                        // ただ、2行下を定位置 その下に１行あるはずなので表示されてない場合は移動をさせない
                        return -1;
                    }
                    break;
                // View type 3 uses the same two-rows-per-number mapping and bounds check as view
                // type 2.
                case 3:
                    // NOTE:通常でも一列多く表示される見積書なため、1足して2倍して−2
                    result = ((iJampRow + 1) * 2) - 2;

                    // 2行下ならOK
                    if (result >= 0 && result < gridRowCount)
                    {
                        ;
                    }
                    else
                    {
                        // ただ、2行下を定位置 その下に１行あるはずなので表示されてない場合は移動をさせない
                        return -1;
                    }
                    break;
                default:
                    // Any other view type maps the number one-to-one. idx = 3 gives grid row 2.
                    result = iJampRow;
                    break;
            }

            return result;
        }
        /// <summary>
        /// 画面デフォルトのセル移動処理
        /// </summary>
        public void MoveCell(E010_MitsumoriCommon.MOVE_KBN kbn)
        {
            // アクティブセルがnullの場合は何もしない
            if (spread.ActiveCell == null)
            {
                // Without an active cell there is no position to move from. Nothing is committed
                // or selected.
                return;
            }

            // 編集中の場合、編集終了しておく
            if (spread.ActiveCell.IsEditing)
            {
                // コミット
                spread.EditCommands.CommitCellEdit.Execute(null);
            }

            // 矢印キー・Tabキーの判定
            switch (kbn)
            {
                // 下矢印
                case E010_MitsumoriCommon.MOVE_KBN.DOWN:
                    // The down arrow always uses its own routine, whatever the system type or
                    // movement flags.
                    moveCellByUnderArrow();
                    return;
                // 上矢印
                case E010_MitsumoriCommon.MOVE_KBN.UP:
                    // The up arrow uses the grid's default upward move and skips the movement-flag
                    // logic.
                    spread.NavigationCommands.MoveUp.Execute(null);
                    return;
                // Tab
                case E010_MitsumoriCommon.MOVE_KBN.TAB:
                    // Tab and Shift+Tab always move horizontally. Only the remaining move kinds,
                    // such as NEXT and PREV, reach the SystemType switch below.
                    moveCellYoko(E010_MitsumoriCommon.MOVE_KBN.NEXT);
                    return;
                // Shift+Tab
                case E010_MitsumoriCommon.MOVE_KBN.SHIFT_TAB:
                    moveCellYoko(E010_MitsumoriCommon.MOVE_KBN.PREV);
                    return;
            }

            // 画面別製番製番用概算区分ごとに分岐する
            switch (this.SystemType)
            {
                #region 更新

                // 通常の見積書の場合
                case 0:

                    // NOTE:見積上部単価パターン
                    // 上部単価の移動は横移動
                    if (this.ViewModel.IsMoveHorizontal == true)
                    {
                        // メイン両方出してる時
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Premium && this.ViewModel.ViewType == 3)
                        {
                            // 上部パターン見積
                            moveCellYokoTwoRec(kbn);
                            // Horizontal movement in Premium mode with view type 3 uses the
                            // two-record variant instead of plain moveCellYoko.
                            break;
                        }

                        // 横移動
                        moveCellYoko(kbn);
                        break;
                    }
                    // 縦移動
                    else if (this.ViewModel.IsMoveVertical == true)
                    {
                        // The flags are tested in a fixed order and only the first true flag acts.
                        // If none is set, system type 0 does not move the cell.
                        moveCellTate(kbn);
                        break;
                    }

                    else if (this.ViewModel.IsMoveSuryoTanka == true)
                    {
                        MoveSuryoTanka(kbn);
                        break;
                    }
                    else if (this.ViewModel.IsMoveTanka == true)
                    {
                        MoveTanka(kbn);
                        break;
                    }

                    //非真貢化していたらエンターキーで移動して単価行に来た場合チェックする
                    else if (this.ViewModel.IsMoveNonInputTanka == true)
                    {
                        MoveNonInputTanka(kbn);
                        break;

                    }
                    // 上位単価の移動は縦移動
                    else if (this.ViewModel.IsMoveUpperSuryoTanka == true)
                    {
                        MoveUpperSuryoTanka(kbn);
                        break;
                    }

                    //新原単価入力の縦移動にて、単価はなくリベートだけ入力ができる行も移動するので、その単価＋リベートの下約補正
                    else if (this.ViewModel.IsMoveUnderSuryoTanka == true)
                    {
                        MoveUnderSuryoTanka(kbn);
                        break;
                    }
                    // 上位2列単価縦移動
                    else if (this.ViewModel.IsMoveUpperAll == true)
                    {
                        // The two-record routine here is also used by the Premium view-type-3
                        // horizontal case above.
                        moveCellYokoTwoRec(kbn);
                    }
                    break;

                #endregion

                #region 製番

                // System type 1 chooses only between horizontal and vertical, based on YokoIdo.
                // Any other SystemType value leaves the cell where it is.
                case 1:
                    // 横移動
                    if (this.ViewModel.YokoIdo == true)
                    {
                        moveCellYoko(kbn);
                        break;
                    }
                    // 縦移動
                    moveCellTate(kbn);
                    break;

                #endregion
            }
        }
        /// <summary>
        /// 画面デフォルトのセル移動処理
        /// </summary>
        public void MoveCellMeisai(E010_MitsumoriCommon.MOVE_KBN kbn)
        {
            // This routine works only on `spreadMeisho`. MoveCell handles the main `spread` grid.
            KSpreadGrid spreadGrid = this.spreadMeisho;

            // アクティブセルがnullの場合は何もしない
            if (spreadGrid.ActiveCell == null)
            {
                return;
            }

            // 編集中
            bool bIsEditing = spreadGrid.ActiveCell.IsEditing;

            // 編集中の場合、編集終了しておく
            if (bIsEditing)
            {
                // コミット
                spreadGrid.EditCommands.CommitCellEdit.Execute(null);
            }

            switch (kbn)
            {
                case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                case E010_MitsumoriCommon.MOVE_KBN.TAB:
                    // NEXT goes down when YokoIdo is false. Tab, and NEXT when YokoIdo is true,
                    // fall through to the MoveNext call.
                    if (kbn == E010_MitsumoriCommon.MOVE_KBN.NEXT)
                    {
                        // 縦移動
                        if (this.ViewModel.YokoIdo == false)
                        {
                            // When the key was pressed while editing the retsuTeiKakeritsuCd
                            // column, the break leaves the active cell in place.
                            if(bIsEditing && spreadGrid.ActiveColumnIndex == this.retsuTeiKakeritsuCd.Index)
                            {
                                // 定額掛率は特殊セルとして別値を参照するため、縦移動しない
                                break;
                            }
                            // 縦移動する
                            spreadGrid.NavigationCommands.MoveDown.Execute(null);
                            break;
                        }
                    }

                    // The same column guard applies to horizontal forward movement.
                    if (bIsEditing && spreadGrid.ActiveColumnIndex == this.retsuTeiKakeritsuCd.Index)
                    {
                        // 定額掛率は特殊セルとして別値を参照するため、横移動しない
                        break;
                    }
                    spreadGrid.NavigationCommands.MoveNext.Execute(null);
                    break;
                case E010_MitsumoriCommon.MOVE_KBN.PREV:
                case E010_MitsumoriCommon.MOVE_KBN.SHIFT_TAB:
                    // PREV goes up when YokoIdo is false, again guarded for the
                    // retsuTeiKakeritsuCd column while editing. Shift+Tab, and PREV when
                    // horizontal, always move to the previous cell whatever the column.
                    if (kbn == E010_MitsumoriCommon.MOVE_KBN.PREV)
                    {
                        // 縦移動
                        if (this.ViewModel.YokoIdo == false)
                        {
                            if (bIsEditing && spreadGrid.ActiveColumnIndex == this.retsuTeiKakeritsuCd.Index)
                            {
                                // 定額掛率は特殊セルとして別値を参照するため、縦移動しない
                                break;
                            }
                            // 縦移動する
                            spreadGrid.NavigationCommands.MoveUp.Execute(null);
                            break;
                        }
                    }
                    spreadGrid.NavigationCommands.MovePrevious.Execute(null);
                    break;
            }

            // アクティブセルが隠れている場合、アクティブセルが表示されている状態になるようにスクロールする
            if (!spreadGrid.IsCellInView(spreadGrid.ActiveRowIndex, spreadGrid.ActiveColumnIndex))
            {
                // Nearest scrolls by the minimum needed to bring the new active cell into view.
                spreadGrid.ShowCell(spreadGrid.ActiveRowIndex, spreadGrid.ActiveColumnIndex, VerticalPosition.Nearest,
                    HorizontalPosition.Nearest);
            }
        }
        /// <summary>
        /// 横移動
        /// </summary>
        /// <param name="moveKbn">移動区分</param>
        void moveCellYoko(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {

            #region 物起こし
            // グリッド
            KSpreadGrid spreadGrid = this.spread;

            // アクティブ行index
            int iActiveRow = spreadGrid.ActiveCell.Position.Row;

            // アクティブ列index
            int colIdx = spreadGrid.ActiveCell.Position.Column;

            // 編集中かどうか
            if (spreadGrid.ActiveCell.IsEditing)
            {
                // コミット
                spreadGrid.EditCommands.CommitCellEdit.Execute(null);
                // The row edit is committed as well as the cell edit, so the row's values are
                // settled before its Tag view model is read and the selection moves.
                spreadGrid.EditCommands.CommitRowEdit.Execute(null);
            }

            // VMClassの取得
            VmSpreadViewBase vmSp = this.spread.Rows[iActiveRow].Tag as VmSpreadViewBase;

            // 対象行がデータ行の行番号を取得
            int iMoveRow = spreadGrid.ActiveCell.Position.Row;

            // 区分に応じて、データ行を判定する
            // NOTE:矢印の時なので内訳か明細の行のみ
            switch (DataKbn)
            {
                // For UCHIWAKE and MEISAI data, iMoveRow becomes the grid index of the row's main
                // row. For other DataKbn values it stays the active row. Later steps use iMoveRow
                // as the anchor for data columns.
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // 対象行が内訳の場合、対象行に該当するメイン行の行番号を取得
                    iMoveRow = this.DataControl.GetUchiwakeMainRowNo(iActiveRow);
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // 対象行が明細の場合、対象行に該当するメイン行の行番号を取得
                    iMoveRow = this.DataControl.GetMeisaiMainRowNo(iActiveRow);
                    break;
            }

            // tabindexが0以上のカラムの数を調べて最小値を決定する
            int iTabIndexCount = spreadGrid.Columns.Where(A => A.TabIndex > 0).Count();
            // Eligible columns need TabIndex >= minTabIndex. Example: TabIndex values {-1, 0, 2}
            // give a count of 1, so minTabIndex = 0 and the -1 column is skipped. Values {-1, 0,
            // 0} give a count of 0, so minTabIndex = -1 and all three columns are eligible.
            int minTabIndex = 0;
            if (iTabIndexCount == 0)
            {
                minTabIndex = -1;
            }
            #endregion

            #region アクティブセルの決定

            GrapeCity.Windows.SpreadGrid.Column activeColumn = null;

            // 時計回り
            switch (moveKbn)
            {
                // PREV picks the nearest eligible column to the left. DefaultIfEmpty().First()
                // yields null when none exists, which triggers the row wrap below.
                case E010_MitsumoriCommon.MOVE_KBN.PREV:

                    // 現在指定列より小さく且つ一番大きいインデックスを持つ、TabIndexが最小値以上の列を取得
                    activeColumn = spreadGrid.Columns
                            .Where(A => A.Index < colIdx && A.TabIndex >= minTabIndex)
                            .OrderByDescending(A => A.Index)
                            .DefaultIfEmpty()
                            .First();
                    break;
                // NEXT picks the nearest eligible column to the right, with null when the current
                // column is the last eligible one.
                case E010_MitsumoriCommon.MOVE_KBN.NEXT:

                    // 現在指定列より大きく且つ一番小さいインデックスを持つ、TabIndexが最小値以上の列を取得
                    activeColumn = spreadGrid.Columns
                            .Where(A => A.Index > colIdx && A.TabIndex >= minTabIndex)
                            .OrderBy(A => A.Index)
                            .DefaultIfEmpty()
                            .First();
                    break;
            }

            // 画面デザインの種類による処理分け(製番用設計画面は見積書レイアウトへ解説のため処理分けが変わる)
            CellRange moveCell = null;
            if (activeColumn != null)
            {
                // The target row depends on the view type. Types 0 and 1 always select on the main
                // row (iMoveRow). Type 3 stays on the active row. Type 2 decides per column. Other
                // types select nothing.
                switch (ViewModel.ViewType)
                {
                    // 更新
                    case 0:
                    // 製番用概算
                    case 1:
                        // 該当の場合、おなじ名称の列を選択
                        moveCell = new CellRange(iMoveRow, activeColumn.Index, 1, 1);
                        spreadGrid.Select(moveCell, SelectionType.Cell);
                        break;
                    // 見積書
                    case 2:
                        // 見積書の場合、カラム内容により移動先の行を切り替える
                        DObjMitsumoriColumnHeader colHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(activeColumn.Name);
                        // In view type 2, the name, remarks and summary columns listed here stay
                        // on the active row. Every other column moves to the main row.
                        switch (colHeader.ItemName)
                        {
                            case "UCHIWAKE_NM":
                            case "UCHIWAKE_BIKO":
                            case "MEISAI_NM":
                            case "MEISAI_BIKO":
                            case "TEKIYO_NM":
                            case "SEKISAN_BIKO":
                                // 該当の場合、アクティブ行
                                moveCell = new CellRange(iActiveRow, activeColumn.Index, 1, 1);
                                break;
                            default:
                                // 該当外の場合、データ行
                                moveCell = new CellRange(iMoveRow, activeColumn.Index, 1, 1);
                                break;
                        }
                        spreadGrid.Select(moveCell, SelectionType.Cell);
                        break;
                    // 製番用見積書
                    case 3:
                        // アクティブ行の列を選択
                        moveCell = new CellRange(iActiveRow, activeColumn.Index, 1, 1);
                        spreadGrid.Select(moveCell, SelectionType.Cell);
                        break;
                    default:
                        break;
                }
            }
            #endregion

            #region 上下移動
            // 移動可能列が存在しない場合、上下に移動する
            if (activeColumn == null)
            {
                // This block runs only when no eligible column exists in the direction of travel,
                // so the move wraps to the neighbouring row.
                int? newRowIndex = null;
                switch (moveKbn)
                {
                    case E010_MitsumoriCommon.MOVE_KBN.PREV:
                        // 上に移動する場合
                        if (iMoveRow != 0)
                        {
                            // Moving back from any row but 0 goes to the previous main row and its
                            // last eligible column. From row 0 newRowIndex stays null and nothing
                            // is selected.
                            newRowIndex = getUpperMainRowIdx(iMoveRow);
                            // TabIndexが最小値以上の最後の列を取得
                            activeColumn = spreadGrid.Columns
                                    .Where(A => A.TabIndex >= minTabIndex)
                                    .OrderByDescending(A => A.Index)
                                    .DefaultIfEmpty()
                                    .First();
                        }
                        break;
                    case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                        // 下に移動する場合
                        if (iActiveRow + 1 != spreadGrid.Rows.Count)
                        {
                            // 現在行の列が親明細がある状態の時に下に行く場合はメイン行へ
                            if (iActiveRow != iMoveRow && vmSp.KanriRowEdaban == 0)
                            {
                                newRowIndex = iMoveRow;
                            }
                            else
                            {
                                newRowIndex = getUnderMainRowIdx(iMoveRow);
                            }

                            // TabIndexが最小値以上の最初の列を取得
                            activeColumn = spreadGrid.Columns
                                    .Where(A => A.TabIndex >= minTabIndex)
                                    .OrderBy(A => A.Index)
                                    .DefaultIfEmpty()
                                    .First();
                        }
                        break;
                }

                // 対象行と、縦移動列の設定があれば、その値を利用して移動
                if (newRowIndex != null && activeColumn != null)
                {
                    // Both the row and the column must be found before the cell is selected. If
                    // either is missing, the selection is left unchanged.
                    CellRange cell = new CellRange(newRowIndex.Value, activeColumn.Index, 1, 1);
                    spreadGrid.Select(cell, GrapeCity.Windows.SpreadGrid.SelectionType.Cell);
                }
            }
            #endregion

            // アクティブセルが隠れている場合、アクティブセルが表示されている状態になるようにスクロールする
            if (!spreadGrid.IsCellInView(spreadGrid.ActiveRowIndex, spreadGrid.ActiveColumnIndex))
            {
                // Scrolling is checked even when no new cell was selected, so the current active
                // cell is also brought into view if hidden.
                spreadGrid.ShowCell(spreadGrid.ActiveRowIndex, spreadGrid.ActiveColumnIndex, VerticalPosition.Nearest,
                    HorizontalPosition.Nearest);
            }
        }
    }
}
