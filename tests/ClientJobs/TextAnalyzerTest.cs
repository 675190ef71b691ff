using Xunit;

namespace Tests.ClientJobs
{
    public class TextAnalyzerTest
    {
        // The grids' paste: AnalyzeExcel on the clipboard text decides whether one value is pasted
        // into every selected cell (1 row, 1 column) or the block is pasted as it is.
        [Theory]
        [InlineData("1500\r\n", 1, 1)]
        [InlineData("\"配管\r\n20A\"\r\n", 1, 1)]
        [InlineData("a\tb\r\nc\td\r\ne\tf\r\n", 3, 2)]
        [InlineData("a\t\"b\tc\"", 1, 2)]
        public void ClipboardTextIsCountedInRowsAndColumns(string clipboard, int rows, int columns)
        {
            dynamic analyzer = System.Activator.CreateInstance(ClientJob.Model("E010_TextAnalyzer"));
            analyzer.AnalyzeExcel(clipboard);

            Assert.Equal(rows, (int)analyzer.RowCount);
            Assert.Equal(columns, (int)analyzer.ColumnCount);
            Assert.Equal(rows, (int)analyzer.Result.Count);
        }
    }
}
