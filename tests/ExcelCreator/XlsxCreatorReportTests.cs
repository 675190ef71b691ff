/*
 * Builds a template workbook with ClosedXML, runs XlsxCreator through a whole report against it,
 * and reopens the saved file with ClosedXML to check the result cell by cell. XlsxCreator
 * positions are zero-based, column then row, so Pos(1, 0) is B1 and row index 2 is sheet row 3. A
 * second test checks that a failed open leaves the creator in an error state and writes no file.
 */
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using Xunit;

namespace Tests.ExcelCreator
{
    public class XlsxCreatorReportTests
    {
        // The client's reports: copy a template book, copy its template sheet per report sheet, fill the
        // header, grow the detail rows from the template's detail row, total them, drop the template, save.
        [Fact]
        public void AReportWrittenFromATemplateIsARealWorkbook()
        {
            // A random folder name per run keeps the saved book apart from the files of other
            // runs.
            string dir = Path.Combine(Path.GetTempPath(), "xlsx-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "report.xlsx");
            using (var template = new XLWorkbook())
            {
                var sheet = template.Worksheets.Add("TEMPLATE");
                sheet.Cell("A1").Value = "見積書";
                sheet.Cell("A3").Value = "明細";
                sheet.Row(3).Height = 20;
                sheet.Cell("B3").Style.NumberFormat.Format = "#,##0";
                sheet.Cell("A5").Value = "合計";
                template.SaveAs(path);
            }

            var excelCreator = new XlsxCreator();
            excelCreator.OpenBook(path, string.Empty);
            Assert.Equal(ErrorNo.NoError, excelCreator.ErrorNo);
            int templateSheetNo = excelCreator.SheetNo2("TEMPLATE");
            // The copy is appended after every existing sheet, so templateSheetNo still points at
            // the template when that sheet is deleted later.
            excelCreator.CopySheet(templateSheetNo, excelCreator.SheetCount, "内訳明細_1");
            excelCreator.SheetNo = excelCreator.SheetNo2("内訳明細_1");
            excelCreator.Pos(1, 0).Str = "物件A";
            // rows 3.. : one detail row in the template, two more inserted as copies of it
            excelCreator.RowCopy(2);
            // Inserting two copies before row index 3 makes the detail sheet rows 3 to 5 and
            // pushes the template's total label from A5 down to A7, where the assertions below
            // look for it.
            excelCreator.RowInsertCopied(3, 2);
            decimal[] amounts = { 1200m, 3400m, 560m };
            for (int i = 0; i < amounts.Length; i++)
                excelCreator.Pos(1, 2 + i).Value = amounts[i];
            // The sum is also stored as the formula's value: 1200 + 3400 + 560 = 5160, which
            // GetDouble reads back.
            excelCreator.Pos(1, 6).Func("SUM(B3:B5)", amounts.Sum());
            // The range is A3:B5, the three detail rows; A4, whose thin bottom border is checked
            // later, lies inside that range and not on its outline.
            excelCreator.Pos(0, 2, 1, 4).Attr.Box(BoxType.Ltc, BorderStyle.Thin, xlColor.Black);
            excelCreator.DeleteSheet(templateSheetNo, 1);
            excelCreator.CloseBook(true);
            Assert.Equal(ErrorNo.NoError, excelCreator.ErrorNo);

            using (var book = new XLWorkbook(path))
            {
                Assert.Equal(new[] { "内訳明細_1" }, book.Worksheets.Select(s => s.Name).ToArray());
                var sheet = book.Worksheet("内訳明細_1");
                Assert.Equal("物件A", sheet.Cell("B1").GetString());
                Assert.Equal("明細", sheet.Cell("A5").GetString());
                // The height and number format on row 5 show that the inserted rows carry the
                // template row's formatting, not only its text.
                Assert.Equal(20, sheet.Row(5).Height);
                Assert.Equal("#,##0", sheet.Cell("B5").Style.NumberFormat.Format);
                Assert.Equal("合計", sheet.Cell("A7").GetString());
                Assert.Equal("SUM(B3:B5)", sheet.Cell("B7").FormulaA1);
                Assert.Equal(5160d, sheet.Cell("B7").GetDouble());
                Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell("A4").Style.Border.BottomBorder);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpeningAMissingBookReportsAnErrorAndWritesNothing()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            var excelCreator = new XlsxCreator();
            excelCreator.OpenBook(path, string.Empty);
            // OpenBook does not throw on a missing file; the failure shows only in ErrorNo, and
            // sheet lookups then return -1.
            Assert.NotEqual(ErrorNo.NoError, excelCreator.ErrorNo);
            Assert.Equal(-1, excelCreator.SheetNo2("TEMPLATE"));
            // Saving after a failed open must not create the file.
            excelCreator.CloseBook(true);
            Assert.False(File.Exists(path));
        }
    }
}
