/*
 * Exercises TableCreator, which splits a grid into zones by its fixed left, right, top and bottom
 * counts and renders it with GetHTML. The tests check fragments of the generated markup and the
 * TableCreatorException raised for layouts without a middle zone, bad merges and selections that
 * don't fit a setter. The setters take zero-based column then row, while cell ids in the markup
 * are one-based, R then C.
 */
using System.Text.RegularExpressions;
using JalvoRia.Html;
using Xunit;

namespace Tests.JalvoRiaHtml
{
    public class TableCreatorTests
    {
        [Fact]
        public void GetHtmlWritesTheZonesCellsStylesMergedCellImageReferenceAndStyleSheet()
        {
            // 4 cols x 5 rows, left 1 col, top 1 row, bottom 1 row fixed
            var table = new TableCreator("t", 4, 5, 1, 0, 1, 1);
            table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 1, 0, "Item");
            table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 3, 2, "1500");
            table.ConbineCell(1, 4, 2, 1);
            table.SetFont(SelectMethod.row, TableZone.all, 0, 0, 0, FontStyle.italic, FontVariant.small_caps, FontWeight.bold, "12px", "16px", "Arial");
            table.SetValueType(SelectMethod.cell, TableZone.all, 0, 3, 2, ValueType.number);
            table.SetBackGroundImage(SelectMethod.zone, TableZone.middle_center, 0, 0, 0, "bg.png", BackgroundRepeat.no_repeat, BackgroundPosition.center, BackgroundAttachment.@fixed);
            table.SetBorder(SelectMethod.zone, TableZone.top_left, 0, 0, 0, "1px", "black", BorderStyle.@double);
            table.AddImage(3, 4, 2, 3, "16px", "16px", "ok.png", "ok");
            table.AddReferenceVariable("total", "9000");
            table.AddStyleSheet("#t .sum", "color", "red");

            string html = table.GetHTML(400, 200, false, true, 0);

            Assert.Contains("#t_topleft td {  border:1px black double; }", html);
            Assert.Contains("#t .sum {  color:red; }", html);
            // The reference value is written as a JSON number, and its quotes are encoded so they
            // fit inside the single-quoted attribute.
            Assert.Contains("data-adv-reference='{&quot;total&quot;:9000}'", html);
            // Row 0 lies in the top zone, yet its tr id is t_centerrow1; the font family is
            // lowercased and its quotes are HTML-encoded.
            Assert.Contains("<tr id=\"t_centerrow1\" style=\" font: italic small-caps bold 12px/16px &#39;arial&#39;;\" ><td id=\"t_R1C2\" >Item</td>", html);
            // Column 3, row 2 becomes t_R3C4, and the number type is written as a data-adv-type
            // attribute.
            Assert.Contains("<td id=\"t_R3C4\" data-adv-type=\"number\" >1500</td>", html);
            Assert.Contains("background:url(bg.png) no-repeat center fixed;", html);
            // The merge at column 1, row 4 spanning two columns gives one td with colspan 2, and
            // the covered cell t_R5C3 is not written at all.
            Assert.Contains("<td id=\"t_R5C2\" colspan=\"2\" ></td><td id=\"t_R5C4\" >", html);
            Assert.DoesNotContain("t_R5C3", html);
            // zones in order, the image inside the bottom-center zone it was placed in
            Assert.Matches(new Regex("t_topleft\".*t_topcenter\".*t_middleleft\".*t_middlecenter\".*t_bottomleft\".*t_bottomcenter\"", RegexOptions.Singleline), html);
            // The image is written after the table with its column and row made one-based (3,4
            // becomes 4,5) and its spans 2,3 left unchanged.
            Assert.EndsWith("</table>\r\n<img src='ok.png' alt='ok' width='16px' height='16px' data-adv-position='4,5,2,3' style='position:absolute;' />\r\n</div>\r\n</div>\r\n", html);
            // The right fixed count is 0, so no right zone is written.
            Assert.DoesNotContain("right\"", html);

            // The empty string sits in the font-size position, and an empty size is refused.
            var ex = Assert.Throws<TableCreatorException>(() =>
                table.SetFont(SelectMethod.cell, TableZone.all, 0, 0, 0, null, null, null, "", null, "Arial"));
            Assert.Contains("フォントサイズ", ex.Message);
        }

        [Theory]
        [InlineData(0, 5, 0, 0, 0, 0)]   // no columns
        [InlineData(4, 5, 2, 2, 0, 0)]   // fixed columns leave no middle zone
        [InlineData(4, 5, 0, 0, 3, 2)]   // fixed rows leave no middle zone
        public void TheConstructorRejectsTablesWithoutAMiddleZone(int cols, int rows, int left, int right, int top, int bottom)
        {
            // Each case leaves no middle columns or rows: 0 columns, or 4 - 2 - 2 = 0 columns, or
            // 5 - 3 - 2 = 0 rows.
            Assert.Throws<TableCreatorException>(() => new TableCreator("t", cols, rows, left, right, top, bottom));
        }

        [Theory]
        [InlineData(2, 2, 2, 2)]   // overlaps the merged block at (1,1)-(2,2)
        [InlineData(3, 0, 2, 1)]   // runs past the last column
        [InlineData(0, 3, 2, 1)]   // crosses from the left zone into the middle
        [InlineData(1, 3, 1, 2)]   // crosses from the middle into the bottom zone
        public void ConbineCellRejectsOverlapsOutOfRangeAndZoneCrossing(int col, int row, int cols, int rows)
        {
            // With one left column and one top and bottom row, the middle zone is columns 1 to 3
            // and rows 1 to 3, and a merge must stay inside a single zone.
            var table = new TableCreator("t", 4, 5, 1, 0, 1, 1);
            table.ConbineCell(1, 1, 2, 2);
            Assert.Throws<TableCreatorException>(() => table.ConbineCell(col, row, cols, rows));
        }

        [Fact]
        public void SelectionsThatDoNotFitTheMethodAreRejected()
        {
            var table = new TableCreator("t", 4, 5, 1, 0, 1, 1);
            // All five calls are refused: the row and column methods with a named zone, colGroup
            // with all, a width set per cell and a height set per column.
            Assert.Throws<TableCreatorException>(() => table.SetColor(SelectMethod.row, TableZone.top, 0, 0, 1, "red"));
            Assert.Throws<TableCreatorException>(() => table.SetColor(SelectMethod.col, TableZone.left, 0, 0, 1, "red"));
            Assert.Throws<TableCreatorException>(() => table.SetColor(SelectMethod.colGroup, TableZone.all, 0, 0, 0, "red"));
            Assert.Throws<TableCreatorException>(() => table.SetColWidth(SelectMethod.cell, TableZone.all, 0, 0, 0, "10px"));
            Assert.Throws<TableCreatorException>(() => table.SetRowHeight(SelectMethod.col, TableZone.all, 0, 0, 0, "10px"));
        }
    }
}
