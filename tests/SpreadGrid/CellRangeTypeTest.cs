using GrapeCity.Windows.SpreadGrid;
using Xunit;

namespace Tests.SpreadGrid
{
    /// <summary>
    /// The names the screens test a range's kind by: the masters' Ctrl+X removes whole rows when a range is EntireRow
    /// or Whole, the title page's row copy keeps its rows when it is Full, a row deletion takes every row when it is
    /// EntireColumn, ColumnRange, EntireSheet, WholeSheetRange or Sheet, and the estimate copies whole columns when it is
    /// ColumnRange and the whole grid when it is AllRange. The estimate's paste reads the kind as the text "Cells" or
    /// "Rows", and its ribbon cut refuses only FullRow.
    /// </summary>
    public class CellRangeTypeTest
    {
        [Fact]
        public void RangesReportTheKindsTheScreensTestUnderTheirOtherNames()
        {
            var rows = new CellRange(3);
            var column = new CellRange(-1, 4, -1, 1);
            var sheet = new CellRange(-1, -1, -1, -1);
            Assert.Equal(CellRangeType.EntireRow, rows.RangeType);
            Assert.Equal(CellRangeType.Full, rows.RangeType);
            Assert.Equal(CellRangeType.Whole, rows.RangeType);
            Assert.NotEqual(CellRangeType.FullRow, rows.RangeType);
            Assert.Equal(CellRangeType.EntireColumn, column.RangeType);
            Assert.Equal(CellRangeType.ColumnRange, column.RangeType);
            foreach (CellRangeType name in new[] { CellRangeType.AllRange, CellRangeType.EntireSheet, CellRangeType.WholeSheetRange, CellRangeType.Sheet })
            {
                Assert.Equal(name, sheet.RangeType);
            }
            Assert.Equal("Rows", rows.RangeType.ToString());
            Assert.Equal("Cells", new CellRange(1, 2, 3, 4).RangeType.ToString());
            Assert.Equal("Columns", column.RangeType.ToString());
            Assert.Equal("All", sheet.RangeType.ToString());
        }
    }
}
