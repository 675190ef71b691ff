/*
 * Adjusts a grid selection so that it covers whole groups of rows sharing a KanriNo, and
 * re-applies a saved selection. selectRowsByNo first changes the incoming range when the Shift+Up
 * or Shift+Down flag is set. To do so it uses the previous range in selectRange, the main group in
 * selectRowKanriNo and the isSkipChangeCellRange flag. It then widens the result to every row
 * whose KanriNo appears in it. getkanriNoListCount and getKanriNoByRow supply group counts and
 * per-row KanriNo, read from MeisaiView or ViewList and from row tags depending on DataKbn.
 * selectRowRange applies NewRowRange once, clamped to the current row count, and clears it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{

    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// 選択範囲を管理No単位で取得する
        /// </summary>
        /// <param name="range"></param>
        /// <returns>選択範囲</returns>
        private CellRange selectRowsByNo(CellRange range)
        {
            // The key flags are one-shot: each is cleared as soon as it is handled, so a step
            // adjustment runs once per key press, while the group widening below also runs when
            // neither flag is set.
            if (shiftAndArrowUpKeyPressed)
            {
                // ShiftKyeが押されて、CellRangeの行数が変更した場合
                shiftAndArrowUpKeyPressed = false;
                // lastRowKanriNo is the group at the grid's last row, and beforSelectRowKanriNo is
                // the group at the start of the previous selection; comparing the latter with
                // selectRowKanriNo decides between shrinking and growing.
                long? lastRowKanriNo = getKanriNoByRow(spread.RowCount - 1);
                long? beforSelectRowKanriNo = getKanriNoByRow(selectRange.Row);
                // endIndex is the last row of the previous range, e.g. Row 4 with RowCount 6 gives
                // 9.
                int endIndex = selectRange.Row + selectRange.RowCount - 1;
                int range_row = 0;
                int range_rowCount = 0;
                int kanriNoListCount = getkanriNoListCount(selectRange);

                // View types other than 1, 2 and 3 leave range_row and range_rowCount at zero, so
                // the range built after the switch starts at row 0 with a row count of 0.
                switch (ViewModel.ViewType)
                {
                    // In this view type, row 0 cannot grow upward, so the previous range is kept
                    // as it is unless it shrinks.
                    case 1:
                        if (selectRange.Row < 1 && !(beforSelectRowKanriNo == selectRowKanriNo && kanriNoListCount > 1))
                        {
                            // The previous range is returned without widening; the key flag is
                            // already cleared, but isSkipChangeCellRange is not reset on this
                            // path.
                            return selectRange;
                        }

                        // 最終行の管理Noと、選択していたメイン行の管理Noが同一の場合、終了行を一つ戻す
                        if (lastRowKanriNo == selectRowKanriNo)
                        {
                            endIndex--;
                        }

                        // If even the adjusted end lies past the last row, the range simply loses
                        // one row.
                        if (endIndex >= spread.RowCount)
                        {
                            range_row = selectRange.Row;
                            range_rowCount = selectRange.RowCount - 1;
                            break;
                        }
                        long? lastBalanceKanriNo = getKanriNoByRow(endIndex);
                        // 選択範囲の終了行の管理Noと一致する行
                        List<Row> selectRowList = DataControl.GetRowListByKanriNo(spread, lastBalanceKanriNo).ToList();
                        // 現在のメイン行の管理Noと、前回のメイン行の管理Noが同一で、複数選択時
                        if (beforSelectRowKanriNo == selectRowKanriNo && kanriNoListCount > 1)
                        {
                            // Shrink from the bottom: the start stays and the group at endIndex is
                            // dropped whole, e.g. Row 4, RowCount 6 with a three-row group at row
                            // 9 gives Row 4, RowCount 3.
                            range_row = selectRange.Row;
                            // メイン行管理No一致分をセルの始まりから引く
                            range_rowCount = selectRange.RowCount - selectRowList.Count();
                        }
                        else
                        {
                            // 一つ前の行の管理Noの件数分、選択範囲を上に広げる
                            List<Row> befoSelectRowList = DataControl.GetRowListByKanriNo(spread, getKanriNoByRow(selectRange.Row - 1)).ToList();
                            // Grow upward by the whole group just above the start, e.g. Row 4,
                            // RowCount 6 with a two-row group at row 3 gives Row 2, RowCount 8.
                            range_row = selectRange.Row - (befoSelectRowList.Count());
                            range_rowCount = selectRange.RowCount + (befoSelectRowList.Count());
                        }
                        break;
                    case 2:
                    case 3:
                        // Starts at 0 rather than null, so when DataKbn is neither UCHIWAKE nor
                        // MEISAI it matches selectRowKanriNo only if that is 0.
                        long? beforSelectKanriNo = 0;
                        // When the previous end lies past the grid and the last group is not the
                        // main one, two rows are removed from the previous range.
                        if (endIndex >= spread.RowCount && !(lastRowKanriNo == selectRowKanriNo))
                        {
                            range_row = selectRange.Row;
                            range_rowCount = selectRange.RowCount - 2;
                            break;
                        }

                        // Same lookup as getKanriNoByRow, applied to the previous start row.
                        if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                        {
                            var tag = (spread.Rows[selectRange.Row].Tag as VmUchiwakeView);
                            beforSelectKanriNo = tag.KanriNo;
                        }
                        else if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                        {
                            var tag = (spread.Rows[selectRange.Row].Tag as VmMeisaiView);
                            beforSelectKanriNo = tag.KanriNo;
                        }

                        if (kanriNoListCount > 1 && beforSelectKanriNo == selectRowKanriNo)
                        {
                            long? itemAfterRowKanriNo = getKanriNoByRow(endIndex);
                            List<Row> itemAfterSelectRowList = DataControl.GetRowListByKanriNo(spread, itemAfterRowKanriNo).ToList();
                            // Unlike view type 1, this shrink starts from the incoming range
                            // rather than selectRange: its start stays and its row count drops by
                            // the size of the group at the previous end row.
                            range_row = range.Row;
                            range_rowCount = range.RowCount - itemAfterSelectRowList.Count();
                        }
                        else
                        {
                            // Otherwise the incoming range grows by one row upward; the widening
                            // below then extends it to whole groups.
                            range_row = range.Row - 1;
                            range_rowCount = range.RowCount + 1;
                            // At row 0 there is no row above, so the incoming start is kept with
                            // one more row and returned without widening or a selectRowKanriNo
                            // update.
                            if (range_row == -1)
                            {
                                return new CellRange(range.Row, -1, range.RowCount + 1, -1);
                            }
                        }

                        break;
                }
                range = new CellRange(range_row, -1, range_rowCount, -1);
                // Clearing the flag lets the next Shift+Down press adjust the range again.
                isSkipChangeCellRange = false;
            }
            else if (shiftAndArrowDownKeyPressed)
            {
                // ShiftKyeが押されて、CellRangeの行数が変更した場合
                shiftAndArrowDownKeyPressed = false;
                // The range already ends at the last row, so it is returned as is, without
                // widening.
                if (range.Row + range.RowCount == spread.Rows.Count)
                {
                    // 末行が選択済み
                    return range;
                }

                // The skip flag is set when a Shift+Down press meets a range of exactly two
                // groups; later Shift+Down presses then leave the range to the widening alone
                // until Shift+Up or a selection change without the flags clears it.
                if (!isSkipChangeCellRange)
                {
                    int range_row = 0;
                    int range_rowCount = 0;
                    int kanriNoListCount = getkanriNoListCount(range);
                    // rowsByKanriNo is the group at the range's first row; its size is the step
                    // used below.
                    List<Row> rowsByKanriNo = DataControl.GetRowListByKanriNo(spread, getKanriNoByRow(range.Row)).ToList();
                    // With two groups this press leaves the range unchanged.
                    if (kanriNoListCount == 2)
                    {
                        // ShiftKyeが押されて、CellRangeの行数が変更した場合でもCellRangeを変更しない
                        isSkipChangeCellRange = true;
                    }
                    else if (kanriNoListCount < 4)
                    {
                        // 物件単位選択
                        if (range.Row == -1)
                        {
                            // A Row of -1 is returned unchanged, without widening.
                            return range;
                        }
                        // One or three groups: the selection moves to the first row after the
                        // first group, clamped to the last row, e.g. Row 5 with a three-row first
                        // group gives row 8 alone, which the widening then extends to that row's
                        // group.
                        range_row = range.Row + rowsByKanriNo.Count();
                        range_rowCount = 1;
                        if (range_row > spread.RowCount - 1)
                        {
                            range_row = spread.RowCount - 1;
                        }

                        range = new CellRange(range_row, -1, range_rowCount, -1);
                    }
                    else
                    {
                        if (range.Row == -1)
                        {
                            return range;
                        }
                        // Four or more groups: the first group is dropped from the top and the
                        // count shrinks by its size plus one, e.g. Row 5, RowCount 12 with a
                        // three-row first group gives Row 8, RowCount 8.
                        range_row = range.Row + rowsByKanriNo.Count();
                        range_rowCount = range.RowCount - (rowsByKanriNo.Count() + 1);

                        range = new CellRange(range_row, -1, range_rowCount, -1);
                    }
                }
            }
            else
            {
                // A selection change without either key flag ends a pending skip.
                isSkipChangeCellRange = false;
            }

            // GetSpreadIndex gives the start row and count used to index MeisaiView or ViewList.
            var spreadIndex = DataControl.GetSpreadIndex(spread, range);
            int rowIdx = spreadIndex.RowIndex;
            int rowCnt = spreadIndex.RowCount;
            DataControl.GetMainRowEdaban();

            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                int meisaiCount = MeisaiView.Count;
                // endRow is the smaller of MeisaiView.Count and rowIdx + rowCnt, so a range
                // reaching past the data stops at its last item.
                int endRow = meisaiCount < rowIdx + rowCnt ? meisaiCount : rowIdx + rowCnt;
                // 選択範囲内の管理No
                IList<long?> selectKanriNoList = new List<long?>();
                for (int i = rowIdx; i < endRow; i++)
                {
                    var meisai = MeisaiView[i];
                    if (!selectKanriNoList.Contains(meisai.KanriNo))
                    {
                        selectKanriNoList.Add(meisai.KanriNo);
                    }
                }

                // selectRowKanriNo, the main group read by the Shift+Up branch, changes only when
                // exactly one group is selected; a multi-group selection keeps the earlier value.
                if (selectKanriNoList.Count == 1)
                {
                    selectRowKanriNo = selectKanriNoList[0];
                }

                // 選択範囲内の管理Noと一致する行
                IList<int> rowIndexList = new List<int>();
                // The whole view is scanned, so rows of a selected group that lie outside the
                // range are pulled in.
                for (int i = 0; i < meisaiCount; i++)
                {
                    var meisai = MeisaiView[i];
                    if (selectKanriNoList.Contains(meisai.KanriNo))
                    {
                        rowIndexList.Add(i);
                    }
                }

                // The result starts at the first matching row and spans as many rows as matched,
                // which equals the covered block when each group's rows are contiguous; Min needs
                // at least one match.
                return new CellRange(rowIndexList.Min(), -1, rowIndexList.Count, -1);
            }

            // ViewList is paired with its indexes so rows can be filtered by position; the
            // anonymous type compares by KanriNo value, so Distinct leaves one entry per group.
            var kanriNoList = (from A in ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                               where A.Key >= rowIdx && A.Key < rowIdx + rowCnt
                               select new { A.Value.KanriNo }).Distinct().ToArray();
            if (kanriNoList.Count() == 1)
            {
                selectRowKanriNo = kanriNoList.FirstOrDefault().KanriNo;
            }

            // Cross join of all rows with the selected groups, yielding once each row index whose
            // KanriNo is among them.
            IEnumerable<int> selectRowIndexList = (from A in ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                                                   from B in kanriNoList
                                                   where A.Value.KanriNo == B.KanriNo
                                                   select A.Key).ToArray();

            int startRow = selectRowIndexList.Min();
            int selectRowCount = selectRowIndexList.Count();
            return new CellRange(startRow, -1, selectRowCount, -1);
        }

        /// <summary>
        /// 選択範囲内の管理Noの件数を取得する
        /// </summary>
        /// <param name="range"></param>
        /// <returns>管理Noの件数</returns>
        private int getkanriNoListCount(CellRange range)
        {
            // Counts groups the same way selectRowsByNo does, but without widening; the Shift
            // branches compare the count with 1, 2 and 4.
            var spreadIndex = DataControl.GetSpreadIndex(spread, range);
            int rowIdx = spreadIndex.RowIndex;
            int rowCnt = spreadIndex.RowCount;
            DataControl.GetMainRowEdaban();

            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                int endRow = MeisaiView.Count;
                if (endRow > rowIdx + rowCnt)
                {
                    endRow = rowIdx + rowCnt;
                }

                IList<long?> selectKanriNoList = new List<long?>();
                for (int i = rowIdx; i < endRow; i++)
                {
                    var meisai = MeisaiView[i];
                    if (!selectKanriNoList.Contains(meisai.KanriNo))
                    {
                        selectKanriNoList.Add(meisai.KanriNo);
                    }
                }
                return selectKanriNoList.Count;
            }

            var kanriNoList = (from A in ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                               where A.Key >= rowIdx && A.Key < rowIdx + rowCnt
                               select new { A.Value.KanriNo }).Distinct().ToArray();
            return kanriNoList.Count();
        }

        /// <summary>
        /// 指定行の管理Noを取得する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns>管理No</returns>
        private long? getKanriNoByRow(int rowIdx)
        {
            // Stays null when DataKbn is neither UCHIWAKE nor MEISAI; rowIdx must be a valid index
            // into spread.Rows.
            long? kanriNo = null;
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    var uchiwake = spread.Rows[rowIdx].Tag as VmUchiwakeView;
                    kanriNo = uchiwake.KanriNo;
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var meisai = spread.Rows[rowIdx].Tag as VmMeisaiView;
                    kanriNo = meisai.KanriNo;
                    break;
            }
            return kanriNo;
        }

        /// <summary>
        /// 保持している選択範囲を再選択する
        /// </summary>
        private void selectRowRange()
        {
            // NewRowRange is one-shot: it is cleared on every path, and an empty grid just drops
            // it.
            if (NewRowRange == null || spread.Rows.Count == 0)
            {
                NewRowRange = null;
                return;
            }

            switch (NewRowRange.RangeType)
            {
                case CellRangeType.Cells:
                case CellRangeType.Rows:
                    int row = NewRowRange.Row;
                    int rowCount = NewRowRange.RowCount;
                    int column = NewRowRange.Column;
                    int columnCount = NewRowRange.ColumnCount;
                    // Clamping, e.g. with 10 rows a saved Row 12 becomes row 9 with one row, and
                    // Row 8 with RowCount 5 keeps row 8 with RowCount 2.
                    if (row >= spread.Rows.Count)
                    {
                        row = spread.Rows.Count - 1;
                        rowCount = 1;
                    }
                    else if (row + rowCount > spread.Rows.Count)
                    {
                        rowCount = spread.Rows.Count - row;
                    }

                    var selectCellRange = new CellRange(row, column, rowCount, columnCount);
                    spread.Select(selectCellRange, SelectionType.New);
                    // The layout is updated before ShowCell so that scrolling to the active cell
                    // uses the new selection's layout.
                    spread.UpdateLayout();
                    spread.ShowCell(spread.ActiveRowIndex, spread.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                    NewRowRange = null;
                    return;
                // Other range types are discarded without selecting anything.
                default:
                    NewRowRange = null;
                    return;
            }
        }
    }
}
