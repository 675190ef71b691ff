/*
 * Checks two Excel export jobs without their dialogs. The project/buken job gets its rows through
 * its constructor and builds its middle workbook in a temporary folder. The test copies that
 * workbook, reopens it with ClosedXML and finds each cell by its header caption, not by a fixed
 * column. The estimate job has its private fields filled by reflection, and its labour column is
 * computed directly. Both workbook tests delete the middle file and the work folder in finally,
 * whether or not the assertions pass.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using Xunit;

namespace Tests.ClientJobs
{
    public class ExcelOutputTest
    {
        // The project/buken Excel output (C080.outputExcel after its save dialog): a header row of
        // the column captions, then each project followed by its buken, numbered in output order;
        // a project row carries the P mark and the project columns only, a buken row its own
        // columns, amounts as numbers in "#,##0".
        [Fact]
        public void ProjectAndItsBukenAreWrittenUnderTheCaptions()
        {
            // The project row sets no BUKEN_NO. The buken row shares PROJECT_NO 1, and the
            // assertions expect it on sheet row 3, right after its project on row 2.
            var project = new UdtIOProjectBukenInf { PROJECT_NO = 1, PROJECT_NM = "本社ビル新築", PROJECTCODE_TXT = "P-001", SHITEN_NM = "東京支店" };
            // Each field here feeds one formatting assertion: year "2024" and month "4" become
            // "2024年4月", FUKUGO_FLG true becomes "複合", the CRLF remark reads back with a single
            // "\n", and MOTO_KG stays a number.
            var buken = new UdtIOProjectBukenInf
            {
                PROJECT_NO = 1, BUKEN_NO = 10, PROJECT_NM = "本社ビル新築", BUKEN_NM_1 = "本館", SHITEN_NM = "東京支店",
                CHAKO_NEN = "2024", CHAKO_TSUKI = "4", FUKUGO_FLG = true, MOTO_KG = 1234567m, COMMENT_BIKO = "一行目\r\n二行目",
                KINO_SU_1 = 1m, TATO_FLG = 0, TO_SU = 1m, JUKO_SU = 0m, CHIKA_KAI_SU = 1m, CHIJO_KAI_SU = 5m,
                TOYA_KAI_SU = 1m, KAIDAKA = 3.5m, NOKIDAKA = 20m,
            };
            // The (int?) cast keeps null inside the params array, so the rows and the null reach
            // the constructor as its two arguments rather than as a separate attribute array.
            var job = Activator.CreateInstance(ClientJob.Model("C080_ExcelOutput"), new[] { project, buken }, (int?)null);
            var workDir = FileUtility.CreateTempDirectory();
            var output = Path.Combine(workDir.FullName, "出力.xlsx");
            var middleFile = (string)ClientJob.Call(job, "createExcelMiddleFile", workDir, true);
            try
            {
                Assert.NotNull(middleFile);
                // The copy gives the workbook a known path inside the work folder, wherever the
                // middle file itself was placed.
                File.Copy(middleFile, output, true);

                using (var book = new XLWorkbook(output))
                {
                    var sheet = book.Worksheet(1);
                    var header = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                    // With 82 distinct captions, each caption names exactly one column, so the
                    // IndexOf lookups below cannot land on a duplicate.
                    Assert.Equal(82, header.Distinct().Count());
                    Assert.Equal(new[] { "番号", "P", "親プロジェクト名称", "プロジェクト名称", "プロジェクトコード", "本支店" }, header.Take(6));
                    // ClosedXML columns start at 1, hence the +1. A missing caption gives IndexOf
                    // -1, which becomes column 0, not a valid column.
                    Func<int, string, IXLCell> cell = (row, caption) => sheet.Cell(row, header.IndexOf(caption) + 1);

                    Assert.Equal(new[] { "1", "P", "本社ビル新築", "P-001" }, new[] { "番号", "P", "プロジェクト名称", "プロジェクトコード" }.Select(c => cell(2, c).GetString()));
                    // The project row leaves buken columns such as 工事名称1 blank.
                    Assert.Equal("", cell(2, "工事名称1").GetString());
                    // The buken row is numbered 2 in output order and has an empty P cell.
                    Assert.Equal(new[] { "2", "", "本社ビル新築", "東京支店", "本館" }, new[] { "番号", "P", "プロジェクト名称", "本支店", "工事名称1" }.Select(c => cell(3, c).GetString()));
                    Assert.Equal("2024年4月", cell(3, "着工年月日").GetString());
                    Assert.Equal("複合", cell(3, "複合単価").GetString());
                    Assert.Equal("一行目\n二行目", cell(3, "備考").GetString());
                    // GetDouble succeeds only if the amount was written as a number, not as text.
                    Assert.Equal(1234567, cell(3, "元見積金額").GetDouble());
                    Assert.Equal("#,##0", cell(3, "元見積金額").Style.NumberFormat.Format);
                    // Only the project and its one buken are written, so row 4 stays empty.
                    Assert.True(sheet.Row(4).IsEmpty());
                }
            }
            finally
            {
                // The middle file's name starts with a backslash, so outside Windows it lies beside
                // the work folder rather than in it.
                if (middleFile != null)
                {
                    File.Delete(middleFile);
                }
                workDir.Delete(true);
            }
        }

        // A buken whose counts, heights, flag, date and period are empty (null from the server) is
        // still exported, with those cells blank; the period is written as years and months.
        [Fact]
        public void BukenWithEmptyNumbersAndDatesIsExported()
        {
            var project = new UdtIOProjectBukenInf { PROJECT_NO = 1, PROJECT_NM = "本社ビル新築" };
            var empty = new UdtIOProjectBukenInf { PROJECT_NO = 1, BUKEN_NO = 10, BUKEN_NM_1 = "別館" };
            // Rows come out as 2 (project), 3 (the empty buken) and 4 (this period buken), which
            // is where the 工事期間 assertion reads "2年6ヶ月".
            var period = new UdtIOProjectBukenInf { PROJECT_NO = 1, BUKEN_NO = 11, KOKI_KIKAN_NEN = 2, KOKI_KIKAN_TSUKI = 6 };
            var job = Activator.CreateInstance(ClientJob.Model("C080_ExcelOutput"), new[] { project, empty, period }, (int?)null);
            var workDir = FileUtility.CreateTempDirectory();
            var output = Path.Combine(workDir.FullName, "出力.xlsx");
            var middleFile = (string)ClientJob.Call(job, "createExcelMiddleFile", workDir, true);
            try
            {
                Assert.NotNull(middleFile);
                File.Copy(middleFile, output, true);
                using (var book = new XLWorkbook(output))
                {
                    var sheet = book.Worksheet(1);
                    var header = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                    Func<int, string, string> cell = (row, caption) => sheet.Cell(row, header.IndexOf(caption) + 1).GetString();
                    Assert.Equal("別館", cell(3, "工事名称1"));
                    // Every listed caption must be blank on row 3, since that buken sets only its
                    // name.
                    Assert.All(new[] { "機能番号（主）", "多棟フラグ", "棟数", "平均階高", "軒高", "年月日1", "工事期間" }, c => Assert.Equal("", cell(3, c)));
                    Assert.Equal("2年6ヶ月", cell(4, "工事期間"));
                }
            }
            finally
            {
                if (middleFile != null)
                {
                    File.Delete(middleFile);
                }
                workDir.Delete(true);
            }
        }

        // The estimate Excel's common labour column (H040.getHimokuKyoutuKoihi): two breakdown lines
        // whose labour rows share a MOTO_TEI_KBN give that key one row each, in line order.
        [Fact]
        public void TwoLabourRowsOfOneKindAreBothListed()
        {
            var job = Activator.CreateInstance(ClientJob.Model("H040_ExcelFileExport"));
            // GetField returns null for a misspelt field name, so SetValue would then throw
            // NullReferenceException instead of silently skipping the field.
            Action<string, object> set = (name, value) => job.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(job, value);
            set("dobjExcelCreate", new DObjExcelCreate());
            set("datateikyoRet", new WsDatateikyoRet
            {
                UchiwakeRomuInfRetList = new[]
                {
                    new UdtDatateikyoUchiwakeRomuInfRet { KOUTEI_TANI_NO = 1, WAKU_NO = 1, TANI_NO = 1, MOTO_TEI_KBN = 1, ROMU_TN = 1000m, DISP_NO = 1 },
                    new UdtDatateikyoUchiwakeRomuInfRet { KOUTEI_TANI_NO = 1, WAKU_NO = 1, TANI_NO = 2, MOTO_TEI_KBN = 1, ROMU_TN = 2000m, DISP_NO = 1 },
                },
                KeihiInfRetList = new UdtDatateikyoUchiwakeKeihiInfRet[0],
                MeisaiDetailRetList = new UdtDatateikyoMeisaiDetailRet[0],
                MeisaiInfRetList = new UdtDatateikyoMeisaiInfRet[0],
            });
            // The two lines differ only in TANI_NO and share MOTO_TEI_KBN 1, like the two labour
            // rows above.
            var lines = new[]
            {
                new UdtDatateikyoUchiwakeDetailRet { KOUTEI_TANI_NO = 1, WAKU_NO = 1, TANI_NO = 1, MOTO_TEI_KBN = 1 },
                new UdtDatateikyoUchiwakeDetailRet { KOUTEI_TANI_NO = 1, WAKU_NO = 1, TANI_NO = 2, MOTO_TEI_KBN = 1 },
            };

            // lines[0] is passed as the current line alongside the whole list.
            var column = (DObjMitsumorishoExcelWkRetsu)ClientJob.Call(job, "getHimokuKyoutuKoihi", lines, lines[0]);

            // Index 1 holds the entries for key 1: 1000 and 2000 in line order, not one merged
            // entry, each with a count of 1.
            Assert.Equal(new decimal?[] { 1000m, 2000m }, column.kinD[1]);
            Assert.Equal(new decimal?[] { 1, 1 }, column.suD[1]);
        }
    }
}
