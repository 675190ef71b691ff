/*
 * Passes each cell of a detail spread selection through spreadMeisaiUpdate, one at a time, and
 * totals the numeric cells of a selection for the status bar. eventKeyDown takes its cells from
 * every range in SelectedRanges when ActivePanel.isDelPressed is set, and otherwise from the
 * single range stored in ActivePanel.spreadMeishoSelRange. After the updates it records one
 * undo/redo step, unless ActivePanel.isMeisaiSpreadPaste is set. Both methods find the last
 * visible column by scanning all columns, and both read state held on ActivePanel, so that panel
 * must be set before either one runs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interactivity;

using IG_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;

using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;
using Infragistics.Controls.Charts;
using Infragistics.Calculations;
using Infragistics.Calculations.Engine;
using Microsoft.VisualBasic;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// 明細スプレッドの選択範囲の更新
        /// </summary>
        private async Task eventKeyDown(GC_CLIENT_CUSTOM.KSpreadGrid kSpread)
        {
            // Holds a column index, not a row index: the index of the last visible column, used as
            // an exclusive upper bound in the Rows and All cases.
            int intRowIndex;
            //マクロ：明細でDELを押したら指定範囲のクリアしつつUNDO登録
            if (ActivePanel.isDelPressed)
            {
                // Each selected range is processed in turn, so a cell covered by two overlapping
                // ranges is updated once for each range.
                foreach (var item in kSpread.SelectedRanges)
                {
                    if (item.RangeType == CellRangeType.Cells)
                    {
                        // Cells range: each cell of the rectangle is visited row by row, offset
                        // from the range's top-left corner; e.g. Row 3, Column 2 with a 2x2 size
                        // gives (3,2), (3,3), (4,2), (4,3).
                        for (int intRow = 0; intRow < item.RowCount; intRow++)
                        {
                            for (int intCol = 0; intCol < item.ColumnCount; intCol++)
                            {
                                // Each update is awaited before the next one starts, so cells are
                                // processed strictly in order and never at the same time.
                                await spreadMeisaiUpdate(kSpread, kSpread.Columns[item.Column + intCol].Name, item.Row + intRow);
                            }
                        }
                    }
                    else if (item.RangeType == CellRangeType.Columns)
                    {
                        // Whole-column selection: the selected columns are applied to every row of
                        // the grid, from 0 to RowCount - 1.
                        for (int intRow = 0; intRow < kSpread.RowCount; intRow++)
                        {
                            for (int intCol = 0; intCol < item.ColumnCount; intCol++)
                            {
                                await spreadMeisaiUpdate(kSpread, kSpread.Columns[item.Column + intCol].Name, intRow);
                            }
                        }
                    }
                    else if (item.RangeType == CellRangeType.Rows)
                    {
                        intRowIndex = 0;
                        // The scan overwrites the value with each visible column's index, so it
                        // ends at the highest visible index; if no column is visible it stays 0
                        // and the loop below updates nothing.
                        foreach (Column objcolumn in kSpread.Columns)
                        {
                            if (objcolumn.IsVisible)
                            {
                                //最後の可視列
                                intRowIndex = objcolumn.Index;
                            }
                        }
                        for (int intRow = 0; intRow < item.RowCount; intRow++)
                        {
                            //最後の可視列より前の列
                            for (int intCol2 = 0; intCol2 < kSpread.ColumnCount; intCol2++)
                            {
                                // Stops before the last visible column, so that column and any
                                // after it are left untouched; with visible columns 0 to 5 and
                                // hidden columns 6 and 7, only columns 0 to 4 are updated.
                                if (intCol2 >= intRowIndex) break;
                                // Rows are offset from the range's first row, so a range starting
                                // at row 10 with RowCount 2 updates rows 10 and 11.
                                await spreadMeisaiUpdate(kSpread, kSpread.Columns[intCol2].Name, intRow + item.Row);
                            }
                        }
                    }
                    else if (item.RangeType == CellRangeType.All)
                    {
                        intRowIndex = 0;
                        foreach (Column objcolumn in kSpread.Columns)
                        {
                            if (objcolumn.IsVisible)
                            {
                                //最後の可視列
                                intRowIndex = objcolumn.Index;
                            }
                        }
                        // Whole-sheet selection: the same column bound as in the Rows case,
                        // applied to every row of the grid.
                        for (int intRow = 0; intRow < kSpread.RowCount; intRow++)
                        {
                            //最後の可視列より前の列
                            for (int intCol2 = 0; intCol2 < kSpread.ColumnCount; intCol2++)
                            {
                                if (intCol2 >= intRowIndex) break;
                                await spreadMeisaiUpdate(kSpread, kSpread.Columns[intCol2].Name, intRow);
                            }
                        }
                    }
                }
            }
            //マクロ：明細でDELを押さなかった場合
            else
            {
                //範囲は１つだけ可能
                if (ActivePanel.spreadMeishoSelRange.RangeType == CellRangeType.Cells)
                {
                    // Without DEL only the stored spreadMeishoSelRange is used, not the grid's
                    // current SelectedRanges; the four cases mirror the ones above.
                    for (int intRow = 0; intRow < ActivePanel.spreadMeishoSelRange.RowCount; intRow++)
                    {
                        for (int intCol = 0; intCol < ActivePanel.spreadMeishoSelRange.ColumnCount; intCol++)
                        {
                            await spreadMeisaiUpdate(kSpread, kSpread.Columns[intCol + ActivePanel.spreadMeishoSelRange.Column].Name, intRow + ActivePanel.spreadMeishoSelRange.Row);
                        }
                    }
                }
                else if (ActivePanel.spreadMeishoSelRange.RangeType == CellRangeType.Columns)
                {
                    for (int intRow = 0; intRow < kSpread.RowCount; intRow++)
                    {
                        for (int intCol = 0; intCol < ActivePanel.spreadMeishoSelRange.ColumnCount; intCol++)
                        {
                            await spreadMeisaiUpdate(kSpread, kSpread.Columns[intCol + ActivePanel.spreadMeishoSelRange.Column].Name, intRow);
                        }
                    }
                }
                else if (ActivePanel.spreadMeishoSelRange.RangeType == CellRangeType.Rows)
                {
                    intRowIndex = 0;
                    foreach (Column objcolumn in kSpread.Columns)
                    {
                        if (objcolumn.IsVisible)
                        {
                            //最後の可視列
                            intRowIndex = objcolumn.Index;
                        }
                    }
                    for (int intRow = 0; intRow < ActivePanel.spreadMeishoSelRange.RowCount; intRow++)
                    {
                        //最後の可視列より前の列
                        for (int intCol2 = 0; intCol2 < kSpread.ColumnCount; intCol2++)
                        {
                            if (intCol2 >= intRowIndex) break;
                            await spreadMeisaiUpdate(kSpread, kSpread.Columns[intCol2].Name, intRow + ActivePanel.spreadMeishoSelRange.Row);
                        }
                    }
                }
                else if (ActivePanel.spreadMeishoSelRange.RangeType == CellRangeType.All)
                {
                    intRowIndex = 0;
                    foreach (Column objcolumn in kSpread.Columns)
                    {
                        if (objcolumn.IsVisible)
                        {
                            //最後の可視列
                            intRowIndex = objcolumn.Index;
                        }
                    }
                    for (int intRow = 0; intRow < kSpread.RowCount; intRow++)
                    {
                        //最後の可視列より前の列
                        for (int intCol2 = 0; intCol2 < kSpread.ColumnCount; intCol2++)
                        {
                            if (intCol2 >= intRowIndex) break;
                            await spreadMeisaiUpdate(kSpread, kSpread.Columns[intCol2].Name, intRow);
                        }
                    }
                }
            }
            // Undo、Redo処理
            if (!ActivePanel.isMeisaiSpreadPaste)
                await ActivePanel.addUndoRedoMeisaiSpread();
        }

        /// <summary>
        /// SelectionChangedイベント用
        /// </summary>
        private async void spreadSelectionChanged(object sender, EventArgs e)
        {
            // The sender must be a KSpreadGrid, or the cast throws InvalidCastException.
            GC_CLIENT_CUSTOM.KSpreadGrid spread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            // The exclusion color from settings becomes a brush only so that its string form can
            // be compared with each cell's Background string below.
            SolidColorBrush backColorBrush = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));
            string strColorCode = backColorBrush.ToString();
            // Stays null until at least one cell parses, which lets the status bar show an empty
            // string instead of 0 when nothing numeric is selected.
            decimal? sum = null;
            decimal value = 0;
            int countRow = 0, countCol = 0, ActiveRow = 0, ActiveCol = 0, endCount = 0;
            // endCount ends as the index of the last visible column, which sizes whole-row
            // selections below.
            foreach (Column column in spread.Columns)
            {
                if (column.IsVisible)
                {
                    endCount = column.Index;
                }
            }
            //選択範囲ごとに合計する
            foreach (var item in spread.SelectedRanges)
            {
                // A range that reports fewer than one column (a whole-row selection) is widened to
                // columns 0 through endCount; e.g. a last visible column of 7 gives countCol 8.
                if (item.ColumnCount < 1)
                {
                    countCol = endCount + 1;
                }
                //列数
                else
                {
                    countCol = item.ColumnCount;
                }
                // Likewise, a range with fewer than one row covers every row of the grid.
                if (item.RowCount < 1)
                {
                    countRow = spread.RowCount;
                }
                //行数
                else
                {
                    countRow = item.RowCount;
                }
                //開始行
                if (item.Row < 0)
                {
                    // A negative start row, or a start column below 1, is clamped to 0, so
                    // whole-row and whole-column ranges are summed from the first row or column.
                    ActiveRow = 0;
                }
                else
                {
                    ActiveRow = item.Row;
                }
                //開始列
                if (item.Column < 1)
                {
                    ActiveCol = 0;
                }
                else
                {
                    ActiveCol = item.Column;
                }
                if (countCol > 0)
                {
                    //列ごとに処理
                    for (int cc = 0; cc < countCol; cc++)
                    {
                        bool bltype1 = false, bltype2 = false;

                        // A column is summed if its cell type is NumberCellType or its name
                        // matches one of the seven ActivePanel columns listed below, whatever
                        // their cell type; hidden columns are skipped either way.
                        if (spread.Columns[cc + ActiveCol].CellType is NumberCellType)
                        {
                            bltype1 = true;
                        }
                        if (spread.Columns[cc + ActiveCol].Name == ActivePanel.retsuMeisaiSu0Disp.Name ||
                           spread.Columns[cc + ActiveCol].Name == ActivePanel.retsuMeisaiSu1Disp.Name ||
                           spread.Columns[cc + ActiveCol].Name == ActivePanel.retsuMeisaiTN0.Name ||
                           spread.Columns[cc + ActiveCol].Name == ActivePanel.retsuMeisaiTN1.Name ||
                           spread.Columns[cc + ActiveCol].Name == ActivePanel.retsuBugakari0Disp.Name ||
                           spread.Columns[cc + ActiveCol].Name == ActivePanel.retsuKijunTNDisp.Name ||
                           spread.Columns[cc + ActiveCol].Name == ActivePanel.retsuTeikaKgDisp.Name)
                        {
                            bltype2 = true;
                        }
                        //非表示列はスキップ
                        if (!spread.Columns[cc + ActiveCol].IsVisible)
                        {
                           //続ける
                            continue;
                        }
                        //数値列または合計対象列のみ
                        if (bltype1 || bltype2)
                        {
                            //行ごとに処理
                            for (int rc = 0; rc < countRow; rc++)
                            {
                                //非表示行はスキップ
                                if (!spread.Rows[rc + ActiveRow].IsVisible)
                                {
                                    //続ける
                                    continue;
                                }
                                //除外色のセルはスキップ
                                if (!sumAllRangeFlg && ((GC_CLIENT_CUSTOM.KSpreadGrid)spread).Cells[rc + ActiveRow, cc + ActiveCol].Background != null && ((GC_CLIENT_CUSTOM.KSpreadGrid)spread).Cells[rc + ActiveRow, cc + ActiveCol].Background.ToString() == strColorCode && spread.Columns[cc + ActiveCol].Name != ActivePanel.retsuKijunKG.Name && spread.Columns[cc + ActiveCol].Name != ActivePanel.retsuTeikaKingaku.Name)
                                {
                                    //続ける
                                    continue;
                                }
                                // Reached only for visible rows and for cells not painted in the
                                // exclusion color; the color test is skipped when sumAllRangeFlg
                                // is set or the column is retsuKijunKG or retsuTeikaKingaku; empty
                                // text adds nothing.
                                if (!string.IsNullOrEmpty(((GC_CLIENT_CUSTOM.KSpreadGrid)spread).Cells[rc + ActiveRow, cc + ActiveCol].Text))
                                {
                                    // Parses the displayed Text, not the underlying value, using
                                    // decimal.TryParse's default number style and current culture,
                                    // so "1,234" adds 1234 in a culture that uses comma
                                    // separators; text that does not parse is skipped without
                                    // error.
                                    if (decimal.TryParse(((GC_CLIENT_CUSTOM.KSpreadGrid)spread).Cells[rc + ActiveRow, cc + ActiveCol].Text, out value))
                                    {
                                        // The first value that parses turns sum from null into a
                                        // number, and later values add to it.
                                        sum = (sum ?? 0) + value;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (sum.HasValue)
            {
                // The custom format groups thousands and keeps at most four decimals, e.g.
                // 1234.56789 shows as 1,234.5679.
                SetStatusSumValue(sum.Value.ToString("#,###.####"));
            }
            else
            {
                SetStatusSumValue(string.Empty);
            }
            // Runs after the status bar update on every selection change, whether or not anything
            // was summed.
            await ActivePanel.InformWinRegistMeisaiGakushu();
        }
    }
}
