/*
 * Calls H040_ExcelFileExport's genkaExcel_out by reflection with two UdtReadMeisaiBrinetro lines
 * and a target path in a temporary folder. It then reads the file back with ClosedXML to pin the
 * layout, and finally removes the folder.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.ClientJobs
{
    public class CostSystemOutputTest
    {
        // The cost-system sheet (C010's output, H040_ExcelFileExport.genkaExcel_out after its save
        // dialog and the server's rows): a header row of the field names, then one row per line in
        // the order given, each field in its column.
        [Fact]
        public void EachLineIsWrittenUnderTheFieldNames()
        {
            var lines = new[]
            {
                new UdtReadMeisaiBrinetro { KAISO = "1", MEISAI_NM = "建築工事" },
                new UdtReadMeisaiBrinetro { KAISO = "2", MEISAI_NM = "配管", TEKIYO_NM = "VP50", MEISAI_SU_0 = "12.5", TANI_NM_0 = "m", MEISAI_TN_0 = "800", MEISAI_KG_0 = "10000", MEISAI_BIKO_0 = "屋外", SEKISAN_BIKO = "図面A" },
            };
            var dir = ClientJob.TempDir();
            var file = Path.Combine(dir.FullName, "原価.xlsx");
            try
            {
                var job = Activator.CreateInstance(ClientJob.Model("H040_ExcelFileExport"));
                Assert.True((bool)ClientJob.Call(job, "genkaExcel_out", lines, file));

                using (var book = new XLWorkbook(file))
                {
                    var sheet = book.Worksheet(1);
                    // Reads the first nine columns of a row as text, so a field the line left
                    // unset shows as an empty string in its column.
                    Func<int, string[]> row = r => Enumerable.Range(1, 9).Select(c => sheet.Cell(r, c).GetString()).ToArray();
                    Assert.Equal(new[] { "KAISO", "MEISAI_NM", "TEKIYO_NM", "MEISAI_SU_0", "TANI_NM_0", "MEISAI_TN_0", "MEISAI_KG_0", "MEISAI_BIKO_0", "SEKISAN_BIKO" }, row(1));
                    Assert.Equal(new[] { "1", "建築工事", "", "", "", "", "", "", "" }, row(2));
                    Assert.Equal(new[] { "2", "配管", "VP50", "12.5", "m", "800", "10000", "屋外", "図面A" }, row(3));
                    // An empty row 4 shows exactly one row per line is written, with nothing after
                    // the last.
                    Assert.True(sheet.Row(4).IsEmpty());
                }
            }
            finally
            {
                dir.Delete(true);
            }
        }
    }
}
