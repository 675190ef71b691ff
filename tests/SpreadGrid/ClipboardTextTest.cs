using System;
using System.Reflection;
using GrapeCity.Windows.SpreadGrid;
using Xunit;

namespace Tests.SpreadGrid
{
    /// <summary>
    /// The grid's paste reads the clipboard as a spreadsheet writes it: the estimate's Ctrl+V of a 摘要 of two lines
    /// copied from a spreadsheet cell fills one cell with both lines, as the estimate's own count of the pasted block
    /// (E010_TextAnalyzer) expects, and a quote inside a cell stays as it is.
    /// </summary>
    public class ClipboardTextTest
    {
        private static string[][] Split(string text)
        {
            Type type = typeof(CellRange).Assembly.GetType("GrapeCity.Windows.SpreadGrid.ClipboardText", true);
            return (string[][])type.GetMethod("Split", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { text });
        }

        [Fact]
        public void QuotedCellsKeepTheirLineBreaksTabsAndQuotes()
        {
            string[][] lines = Split("\"配管\n20A\"\t1/2\"\r\n\"a\"\"b\"\"\"\t\"x\ty\"\r\n");
            Assert.Equal(2, lines.Length);
            Assert.Equal(new[] { "配管\n20A", "1/2\"" }, lines[0]);
            Assert.Equal(new[] { "a\"b\"", "x\ty" }, lines[1]);
        }

        [Fact]
        public void UnclosedQuoteAndEmptyCellsAreReadAsTheyStand()
        {
            Assert.Equal(new[] { new[] { "\"ABC\" 型", "" }, new[] { "" } }, Split("\"ABC\" 型\t\r\n\r\n"));
            Assert.Null(Split(""));
        }
    }
}
