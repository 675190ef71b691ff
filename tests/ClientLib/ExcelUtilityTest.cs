/*
 * Tests ExcelUtility against fixed expected values. It covers conversion between column-letter
 * cell addresses and zero-based points in both directions, checking, cleaning and de-duplicating
 * sheet names under a length limit, and repairing and recalculating file names.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using BRATEFEN.Utility;
using Xunit;

namespace Tests.ClientLib
{
    public class ExcelUtilityTest
    {
        /// <summary>
        /// Columns count in bijective base 26 from zero: "AB" is 1×26+2−1 = 27, "ZZ" is 26×26+26−1
        /// = 701, and "AAA" is 676+26+1−1 = 702. The row is the number minus one.
        /// </summary>
        [Theory]
        [InlineData("A1", 0, 0)]
        [InlineData("z10", 25, 9)]
        [InlineData("AB12", 27, 11)]
        [InlineData("ZZ3", 701, 2)]
        [InlineData("AAA1", 702, 0)]
        public void CellAddressesAndPointsConvertBothWays(string address, int x, int y)
        {
            Assert.Equal(new Point(x, y), ExcelUtility.Alphabet2Point(address));
            // Lowercase input such as "z10" comes back upper case, so the round trip compares with
            // ToUpper.
            Assert.Equal(address.ToUpper(), ExcelUtility.Point2Alphabet(new Point(x, y)));
        }

        [Fact]
        public void SheetNamesAreCheckedCleanedAndMadeUnique()
        {
            Assert.False(ExcelUtility.CheckExcelSheetName("内訳[1]"));
            Assert.False(ExcelUtility.CheckExcelSheetName("内訳／明細"));
            Assert.True(ExcelUtility.CheckExcelSheetName("内訳(1)"));
            Assert.Equal("内訳明細", ExcelUtility.UpdateExcelSheetName("内訳：明細?"));

            var names = ExcelUtility.CreateExcelSheetNameList(
                new List<string> { "Sheet", "ＳＨＥＥＴ", "sheet", "Sheet(1)", "内訳明細書一覧表（建築工事）" }, ExcelUtility.EXCEL_SHEET_TYPE.ROUND_BRACKET, 15);
            // Duplicates here match regardless of case and full-width letters, so "Sheet(1)" finds
            // 1 and 2 already taken and gets 3.
            Assert.Equal(new[] { "Sheet", "ＳＨＥＥＴ(1)", "sheet(2)", "Sheet(3)", "内訳明細書一覧表（建" }, names);

            var byKey = ExcelUtility.CreateExcelSheetName(
                new Dictionary<long, string> { { 2, "Sheet" }, { 1, "Sheet" } }, ExcelUtility.EXCEL_SHEET_TYPE.UNDER_SCORE, 31);
            Assert.Equal("Sheet", byKey[1]);
            // The lower key keeps the plain name even though it was added second.
            Assert.Equal("Sheet_1", byKey[2]);
            Assert.Null(ExcelUtility.CreateExcelSheetName(byKey, ExcelUtility.EXCEL_SHEET_TYPE.ROUND_BRACKET, 32));
        }

        [Fact]
        public void ANumberedDuplicateSkipsANumberAlreadyTaken()
        {
            var byKey = ExcelUtility.CreateExcelSheetName(
                new Dictionary<long, string> { { 1, "Sheet(2)" }, { 2, "Sheet(3)" }, { 3, "Sheet(2)" } }, ExcelUtility.EXCEL_SHEET_TYPE.ROUND_BRACKET, 31);
            // Key 3's duplicate of "Sheet(2)" skips 3, held by key 2, and takes 4.
            Assert.Equal("Sheet(4)", byKey[3]);
        }

        [Fact]
        public void FileNamesTakeRoundBracketsAndRecalculationNeedsExcel()
        {
            Assert.Equal("見積(1).xlsx", ExcelUtility.UpdateExcelFileName("見積[1].xlsx"));
            Assert.False(ExcelUtility.CheckExcelFileName("見積[1].xlsx"));

            // Excel is not installed here: the file is left as it was, nothing is thrown and the
            // failure is reported.
            string path = Path.GetTempFileName();
            Assert.False(ExcelUtility.RecalcExcelFile(new FileInfo(path)));
            Assert.Equal(0, new FileInfo(path).Length);
            File.Delete(path);
        }
    }
}
