/*
 * Implements row navigation, column filtering and sorting, row-drag and blank input row upkeep,
 * saving and restoring the cell selection, and jumping to a row on the estimate grid. The filter
 * and sort toggles flip the grid's own flags, copy them to DataControl, then call resetRowDrag and
 * resetNewRow, which read those same flags and share one edit condition. ReserveCellRange or
 * ReserveCellRangeForShitaMit stores a selection in fields and sets restoreCellRangeFlg. The
 * matching Restore method uses it once, and every path through it ends by calling
 * ClearReserveCellRange. The two move methods pick the nearest eligible row above or below the
 * active row, select it, and return that row's base data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 行ソート（行移動上下ボタン実行時）
        /// </summary>
        /// <param name="kbn">上／下区分</param>
        /// <param name="isMessage">移動できない際にメッセージを出すか</param>
        /// <returns></returns>
        private UdtIOUchiwakeInf moveRowUchiwake(E010_MitsumoriCommon.CONTROL_KBN kbn, bool isMessage)
        {
            // In view types 2 and 3, only entries with branch number 1 are candidates, and the
            // start index moves down by one. For example, active row 4 is compared as 5, so UP
            // takes keys below 5 and DOWN takes keys above 5.
            var rowIdx = spread.ActiveRowIndex;
            int edaban = 0;
            if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3)
            {
                edaban = 1;
                rowIdx += 1;
            }

            // Each entry is keyed by its position in UchiwakeView, and rows of type "T" are
            // skipped. For UP, the descending key puts the nearest row above first. For DOWN,
            // every primary key is 0, so the ThenBy ascending order puts the nearest row below
            // first. With start 5 and candidates 1, 3, 7 and 9, UP picks 3 and DOWN picks 7.
            var list
                = UchiwakeView.Select((n, index) => new { n, index })
                                .ToDictionary(x => x.index, x => x.n)
                                .Where(A =>
                                        A.Value.KanriRowType != "T" &&
                                        A.Value.KanriRowEdaban == edaban &&
                                        (kbn == E010_MitsumoriCommon.CONTROL_KBN.UP && A.Key < rowIdx
                                        || kbn == E010_MitsumoriCommon.CONTROL_KBN.DOWN && A.Key > rowIdx))
                                .OrderByDescending(A => kbn == E010_MitsumoriCommon.CONTROL_KBN.UP ? A.Key : 0)
                                .ThenBy(A => kbn == E010_MitsumoriCommon.CONTROL_KBN.DOWN ? A.Key : 0)
                                .ToList<KeyValuePair<int, VmUchiwakeView>>();
            // No eligible row in the chosen direction: the warning appears only when isMessage is
            // set, and callers receive null.
            if (list.Count() == 0)
            {
                if (isMessage)
                    MessageBox.Show(
                    Win,
                    Message.IE010_001,
                    Display.DLG_MESSAGE,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return null;
            }

            //新しく選択された内訳情報へのスクロール
            var A1 = list.First();

            // Column -1 with column count -1 makes a range of one whole row, which replaces the
            // current selection.
            CellRange cellRange = new CellRange(A1.Key, -1, 1, -1);
            spread.Select(cellRange, SelectionType.New);

            // Returns the base data of the newly selected row rather than its view row.
            return A1.Value.UchiwakeKihon;
        }

        /// <summary>
        /// 行ソート（行移動上下ボタン実行時）
        /// </summary>
        /// <param name="kbn">上／下区分</param>
        /// <param name="isMessage">移動できない際にメッセージを出すか</param>
        /// <returns></returns>
        private UdtIOMeisaiInf moveRowMeisai(E010_MitsumoriCommon.CONTROL_KBN kbn, bool isMessage)
        {
            // Uses the same selection rule as moveRowUchiwake, applied to MeisaiView.
            int rowIdx = spread.ActiveRowIndex;
            int edaban = 0;
            if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3)
            {
                edaban = 1;
                rowIdx += 1;
            }

            // Sorting by position puts the nearest row in the chosen direction first. Rows of type
            // "T" and rows with a different branch number are excluded.
            var list
                = MeisaiView.Select((n, index) => new { n, index })
                                .ToDictionary(x => x.index, x => x.n)
                                .Where(A =>
                                        A.Value.KanriRowType != "T" &&
                                        A.Value.KanriRowEdaban == edaban &&
                                        (kbn == E010_MitsumoriCommon.CONTROL_KBN.UP && A.Key < rowIdx
                                        || kbn == E010_MitsumoriCommon.CONTROL_KBN.DOWN && A.Key > rowIdx))
                                .OrderByDescending(A => kbn == E010_MitsumoriCommon.CONTROL_KBN.UP ? A.Key : 0)
                                .ThenBy(A => kbn == E010_MitsumoriCommon.CONTROL_KBN.DOWN ? A.Key : 0)
                                .ToList<KeyValuePair<int, VmMeisaiView>>();
            // When no row qualifies, the method returns null and shows the warning only if
            // isMessage is set.
            if (list.Count() == 0)
            {
                if (isMessage)
                    MessageBox.Show(
                    Win,
                    Message.IE010_001,
                    Display.DLG_MESSAGE,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return null;
            }

            //新しく選択された明細情報へのスクロール
            var A1 = list.First();

            // Selects the chosen detail row across all columns, replacing the previous selection.
            CellRange cellRange = new CellRange(A1.Key, -1, 1, -1);
            spread.Select(cellRange, SelectionType.New);

            return A1.Value.MeisaiKihon;
        }

        #region フィルター

        /// <summary>
        /// フィルター
        /// </summary>
        public void filter()
        {
            // Each call toggles column filtering, so two calls restore the starting state.
            if (!spread.CanUserFilterColumns)
            {
                spread.CanUserFilterColumns = true;
                ViewModel.BtnFilterOnOff = Display.BTN_FILTER_ON;
            }
            else
            {
                spread.CanUserFilterColumns = false;
                // Turning filtering off also drops the active filter conditions, so that rows
                // hidden by them come back.
                spread.FilterDescriptions.Clear();
                ViewModel.BtnFilterOnOff = Display.BTN_FILTER_OFF;
            }

            // DataControl keeps its own copy of the filter state. resetRowDrag and resetNewRow
            // must run after the grid flag changes, because both of them read it.
            DataControl.FilterFlg = spread.CanUserFilterColumns;

            //ドラッグ設定
            resetRowDrag();

            //フィルター有効の場合は空行を削除
            //フィルター無効の場合は空行を追加（カーソルは移動しない）
            resetNewRow();
        }

        #endregion

        #region ソート

        /// <summary>
        /// ソート
        /// </summary>
        public void sort()
        {
            // Toggles column sorting in the same way that filter() toggles filtering.
            if (!spread.CanUserSortColumns)
            {
                spread.CanUserSortColumns = true;
                ViewModel.BtnSortOnOff = Display.BTN_SORT_ON;
            }
            else
            {
                spread.CanUserSortColumns = false;
                // Turning sorting off resets the sort descriptions, so the rows return to the
                // collection's order.
                spread.SortDescriptions.Reset();
                ViewModel.BtnSortOnOff = Display.BTN_SORT_OFF;
            }

            // Copies the new sort state to DataControl before the drag and blank-row settings are
            // recalculated from it.
            DataControl.SortFlg = spread.CanUserSortColumns;

            //ドラッグ設定
            resetRowDrag();

            //フィルター有効の場合は空行を削除
            //フィルター無効の場合は空行を追加（カーソルは移動しない）
            resetNewRow();
        }

        #endregion

        #region フィルター＆ソートリセット
        /// <summary>
        /// フィルター＆ソートを初期化
        /// </summary>
        public void resetFilterAndSort()
        {
            // ボタン初期化
            ViewModel.IsFilter = false;
            // The grid's filter and sort follow these flags (ViewModel_PropertyChanged), so clearing a
            // set flag turns them off.
            ViewModel.IsSort = false;
        }
        #endregion

        /// <summary>
        /// 行ドラッグの設定のリセット
        /// </summary>
        private void resetRowDrag()
        {
            //見積の場合ソート・フィルター、もしくは行作成されていり場合は行ドラッグ非設定
            //UpdateLayoutが先に走り、たまに下部計算による影響を受けるせいかドラッグ設定してもうまく効かないケースがあるため対処
            if (CanEdit && !CanNotNewRow && !spread.CanUserFilterColumns && !spread.CanUserSortColumns
                 && ShoriMode != E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // 行追加の場合は行ドラッグは使用不可
                if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && IsAsyncReadProcessing())
                {
                    // Row drag stays off for detail data while an asynchronous read is still
                    // running.
                    spread.RowDragMode = DragMode.None;
                }
                else
                {
                    // Row drag is enabled only when editing is allowed, new rows are permitted,
                    // neither filter nor sort is on, the mode is not GYOUSHABETSU, and no detail
                    // read is pending.
                    spread.RowDragMode = DragMode.Row;
                }
            }
            else
            {
                // Any one of those conditions failing turns row drag off.
                spread.RowDragMode = DragMode.None;
            }

        }

        /// <summary>
        /// 空行の再作成（EXCEL時やAVKは少し時間がかかる為、最後に空行を追加するようにする為に変更）
        /// </summary>
        /// <param name="forceAddAutoKaragyo"></param>
        internal void resetNewRow(bool forceAddAutoKaragyo = false)
        {
            // Uses the same condition as resetRowDrag. When it fails, the else branch removes the
            // new-input rows instead of adding them.
            if (CanEdit && !CanNotNewRow && !spread.CanUserFilterColumns && !spread.CanUserSortColumns
                 && ShoriMode != E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                //フィルター＆ソートをパスした行数で空行追加判断
                var cnt = ViewList.Where(A => A.KanriRowState == "N").Count();

                // A new input row is added only when no row in state "N" exists, which prevents
                // duplicates. forceAddAutoKaragyo skips this check.
                if (cnt == 0 || forceAddAutoKaragyo)
                {
                    #region 新規入力行
                    // A forced call skips the standard input row and goes straight to the option's
                    // extra blank rows.
                    if (!forceAddAutoKaragyo)
                        switch (DataKbn)
                        {
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                DataControl.AddUchiwakeInputRow();
                                break;
                            case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                DataControl.AddMeisaiInputRow();
                                break;
                        }
                    #endregion

                    #region オプション：数行空行（Optionの場合、部分更新処理に準拠して殆どのメソッドから通る為、常時作成する）
                    //通常起動の場合のみここを通して、他画面から起動時等は入力行は見積は作らないでおく
                    if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.NORMAL || forceAddAutoKaragyo)
                    {
                        //オプションオリジナル条件：空き行数の追加
                        switch (((App)Application.Current).OptionCode)
                        {
                            // Pads the grid so that the row total reaches a multiple of
                            // OP5_AntoKaragyo_Count, plus that many rows and three more.
                            case ClientConstant.OPT_CODE.OP5_AntoKaragyo:
                                int shusei_Count = 0;
                                int totalRow = 0;
                                if (spread != null)
                                {
                                    switch (ViewModel.ViewType)
                                    {
                                        case 0:
                                        case 1:
                                            // In view types 0 and 1, each record takes one grid
                                            // row.
                                            totalRow = spread.RowCount;
                                            break;
                                        default:
                                            // In the other view types, each record takes two grid
                                            // rows, so the grid row count is halved.
                                            totalRow = spread.RowCount / 2;
                                            break;
                                    }
                                }
                                // With a count of 10 and 23 rows, this gives 10 - 3 = 7 and adds
                                // 10 + 3 + 7 = 20 rows. With exactly 20 rows, the result is 10,
                                // not 0, so 23 rows are added.
                                shusei_Count = OP5_AntoKaragyo_Count - (totalRow % OP5_AntoKaragyo_Count);

                                addRowByMoveCell(true, true, OP5_AntoKaragyo_Count + 3 + shusei_Count);
                                break;
                        }
                    }
                    #endregion

                    // 空行検索方法変更対応にて新規行作成時のヘッダー設定を追加
                    var rowIndex = spread.RowCount - 1;
                    // Marks the last grid row's header with "*" so that the new input row can be
                    // recognised.
                    spread.RowHeader[rowIndex, 0].Text = "*";
                }

            }
            else
            {
                //フィルターOnの場合は新規行を削除

                //Viewのソート＆フィルター対象データが残ってしまうため比較的に判定させて削除
                switch (DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        // Takes the matching rows into a list first, so the collection is not
                        // changed while it is being enumerated.
                        var tmpU = UchiwakeView.Where(A => A.KanriRowState == "N").ToList();
                        foreach (var del in tmpU)
                        {
                            UchiwakeView.Remove(del);
                        }
                        break;
                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        // Removes the detail rows in state "N" in the same way, so that no blank
                        // row stays visible under the filter or sort.
                        var tmpM = MeisaiView.Where(A => A.KanriRowState == "N").ToList();
                        foreach (var del in tmpM)
                        {
                            MeisaiView.Remove(del);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// セルレンジを予約(通常)
        /// </summary>
        /// <param name="range"></param>
        public void ReserveCellRange(CellRange range)
        {
            // Stores the four parts of a single range for a later RestoreCellRange call.
            reserveRowIdx = range.Row;
            reserveRowCnt = range.RowCount;
            reserveColIdx = range.Column;
            reserveColCnt = range.ColumnCount;
            // The flag makes the next restore call apply this range. Without it, the restore only
            // clears.
            restoreCellRangeFlg = true;
        }

        /// <summary>
        /// セルレンジを予約(下見積番号が存在すると通勤費を複数行選択するため専用の予約)
        /// </summary>
        /// <param name="ranges"></param>
        public void ReserveCellRangeForShitaMit(ReadOnlyCollection<CellRange> ranges)
        {
            // Starts a fresh list on each call, so earlier reservations are discarded.
            reserveCellRange = new List<CellRange>();

            CellRange reserveRange = null;
            foreach (CellRange range in ranges)
            {
                // Stores a new CellRange built from each range's values, one entry per selected
                // block.
                reserveRange = new CellRange(range.Row, range.Column, range.RowCount, range.ColumnCount);
                reserveCellRange.Add(reserveRange);
            }

            restoreCellRangeFlg = true;
        }

        /// <summary>
        /// セルレンジをクリア
        /// </summary>
        public void ClearReserveCellRange()
        {
            // Nulls the single-range fields but empties the list in place, because
            // RestoreCellRangeForShitaMit reads the list's Count.
            reserveRowIdx = null;
            reserveRowCnt = null;
            reserveColIdx = null;
            reserveColCnt = null;
            if (reserveCellRange != null)
            {
                reserveCellRange.Clear();
            }
            restoreCellRangeFlg = false;
        }

        /// <summary>
        /// セルレンジを復元(通常)
        /// </summary>
        public void RestoreCellRange(KSpreadGrid kSpread)
        {
            // If nothing was reserved or the grid has no rows, there is nothing to restore, and
            // the reservation is discarded.
            if (!restoreCellRangeFlg || kSpread.Rows.Count == 0)
            {
                ClearReserveCellRange();
                return;
            }
            // Clears the flag before selecting, so the reservation is used once.
            restoreCellRangeFlg = false;

            int reserveRow = 0;
            int reserveRowCount = 0;
            int reserveColumn = 0;
            int reserveColumnCount = 0;

            // These values require that ReserveCellRange filled the fields earlier.
            reserveRow = reserveRowIdx.Value;
            reserveRowCount = reserveRowCnt.Value;
            reserveColumn = reserveColIdx.Value;
            reserveColumnCount = reserveColCnt.Value;

            //行が範囲外なら現在行を１行選択する
            if (reserveRow >= kSpread.Rows.Count)
            {
                // A start row past the end is moved to the last row with one row selected. For
                // example, with 10 rows, row 12 becomes row 9.
                reserveRow = kSpread.Rows.Count - 1;
                reserveRowCount = 1;
            }
            else if (reserveRow + reserveRowCount > kSpread.Rows.Count)
            {
                // A range that runs past the end is shortened. For example, with 10 rows, row 8
                // with count 5 becomes count 2.
                reserveRowCount = kSpread.Rows.Count - reserveRow;
            }

            //列が範囲外なら現在列を１列選択する
            if (reserveColumn >= kSpread.Columns.Count)
            {
                // Columns are clamped in the same way as rows, so the restored range always fits
                // the current grid.
                reserveColumn = kSpread.Columns.Count - 1;
                reserveColumnCount = 1;
            }
            else if (reserveColumn + reserveColumnCount > kSpread.Columns.Count)
            {
                reserveColumnCount = kSpread.Columns.Count - reserveColumn;
            }
            CellRange cellRange = new CellRange(reserveRow,
                                                reserveColumn,
                                                reserveRowCount,
                                                reserveColumnCount);
            // Replaces the current selection with the clamped range.
            kSpread.Select(cellRange, SelectionType.New);

            ClearReserveCellRange();
        }

        /// <summary>
        /// セルレンジを復元(下見積番号が存在すると通勤費を複数行選択するため専用の復元)
        /// </summary>
        public void RestoreCellRangeForShitaMit(KSpreadGrid kSpread)
        {
            if (!restoreCellRangeFlg || kSpread.Rows.Count == 0)
            {
                ClearReserveCellRange();
                return;
            }
            restoreCellRangeFlg = false;

            // An empty list means nothing was reserved for this grid.
            if (reserveCellRange.Count == 0)
            {
                ClearReserveCellRange();
                return;
            }

            // 選択セルの範囲が下見積行を含めた複数行の時（通常のCellRangeではない時
            // 一行コピーして範囲を指定しているため配列の要素数は行数を表している
            kSpread.Select(reserveCellRange[0], SelectionType.New);
            // The first range replaced the selection. Each later range is appended, which rebuilds
            // the multi-row selection.
            for (int i = 1; i < reserveCellRange.Count; i++)
            {
                kSpread.Select(reserveCellRange[i], SelectionType.Append);

            }
            ClearReserveCellRange();
        }

        #region 行ジャンプ
        /// <summary>
        /// 行ジャンプ
        /// </summary>
        /// <param name="rowNo"></param>
        public void JumpSpread(int rowNo)
        {
            // GetJumpRowNo returns a negative value when the number matches no row. In that case,
            // the user gets an information message and the selection is left unchanged.
            int rowIdx = GetJumpRowNo(rowNo);
            if (rowIdx < 0)
            {
                MessageBox.Show(Win, Message.IE010_014, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // 行選択
            spread.ShowRow(rowIdx, VerticalPosition.Near);
            // After the row is scrolled to the top of the view, the whole row is selected as a new
            // selection.
            CellRange cellRange = new CellRange(rowIdx, -1, 1, -1);
            spread.Select(cellRange, SelectionType.New);
        }
        #endregion
    }
}
