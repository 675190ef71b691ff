/*
 * Runs N010_OutputSokatsu's outputDetail on a copy of the client's summary template, with one
 * proviso column and two buildings, then reads the saved book back with ClosedXML. The order
 * matters: the XlsxCreator opens the copy, the job is built around that creator, and the
 * basic-information sheet is selected before outputDetail. CloseBook(true) then saves, so
 * ClosedXML reads the written book. The temporary folder is removed in finally.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Tests.Start;
using Xunit;

namespace Tests.ClientJobs
{
    public class SummaryOutputTest
    {
        /// <summary>
        /// Builds one breakdown row of a building. zokusei 3 marks a heading row and also sets
        /// KEI_KBN to 1; other rows leave KEI_KBN null.
        /// </summary>
        private static UdtSokatsuTouUchiKg Row(int tou, int no, string nm, decimal kg, int zokusei = 1)
        {
            return new UdtSokatsuTouUchiKg { SOKATSU_TOU_NO = tou, DISP_NO = no, SOKATSU_UCHIWAKE_NM = nm, SOKATSU_UCHIWAKE_KG = kg, UCHIWAKE_ZOKUSEI_KBN = zokusei, KEI_KBN = zokusei == 3 ? 1 : (int?)null };
        }

        // The summary output N010 (OutputSokatsuMain after its template is opened, by building):
        // each building gets its column block on the basic-information sheet, the proviso column
        // (building 0) sums the buildings and is linked onto the summary sheet; a heading row sums
        // the rows above it, cost sums the detail range and price is cost plus profit.
        [Fact]
        public void TwoBuildingsAreWrittenBesideTheirTotal()
        {
            // Building 0 is the proviso column, and its figures are the sums of buildings 1 and 2:
            // area 300 = 200 + 100, cost 2400 = 1500 + 900, profit 240 = 150 + 90.
            var vm = new VmSokatsuHyo
            {
                BukenInf = new UdtBukenInf { SOKATSU_MODE_KBN = 1, SOKATSU_ARARI_NYURYOKUZUMI_FLG = true, SOKATSU_TOBETSU_ARARI_FLG = true },
                GOKEI_TO_NM = "合計",
                SokatsuTouList = new ObservableCollection<UdtSokatsuTou>
                {
                    new UdtSokatsuTou { SOKATSU_TOU_NO = 0, SOKATSU_TOU_NM = "ただし書き", SOKATSU_MENSEKI = 300m, SOKATSU_KOJIGENKA_KG = 2400m, SOKATSU_ARARI_KG = 240m, SOKATSU_KOJIKAKAKU_KG = 2640m },
                    new UdtSokatsuTou { SOKATSU_TOU_NO = 1, SOKATSU_TOU_NM = "A棟", SOKATSU_MENSEKI = 200m, SOKATSU_KOJIGENKA_KG = 1500m, SOKATSU_ARARI_KG = 150m, SOKATSU_KOJIKAKAKU_KG = 1650m },
                    new UdtSokatsuTou { SOKATSU_TOU_NO = 2, SOKATSU_TOU_NM = "B棟", SOKATSU_MENSEKI = 100m, SOKATSU_KOJIGENKA_KG = 900m, SOKATSU_ARARI_KG = 90m, SOKATSU_KOJIKAKAKU_KG = 990m },
                },
                SokatsuTouUchiKgList = new ObservableCollection<UdtSokatsuTouUchiKg>
                {
                    Row(0, 1, "建築工事", 1600m), Row(0, 2, "設備工事", 800m), Row(0, 3, "小計", 2400m, 3),
                    Row(1, 1, "建築工事", 1000m), Row(1, 2, "設備工事", 500m), Row(1, 3, "小計", 1500m, 3),
                    Row(2, 1, "建築工事", 600m), Row(2, 2, "設備工事", 300m), Row(2, 3, "小計", 900m, 3),
                },
            };
            var dir = ClientJob.TempDir();
            var book = Path.Combine(dir.FullName, "総括表.xlsx");
            File.Copy(Path.Combine(Path.GetDirectoryName(StartSettingsTest.Client.Location), "Excel", "総括表.xlsx"), book);
            try
            {
                using (var creator = new XlsxCreator())
                {
                    creator.OpenBook(book, string.Empty);
                    var job = Activator.CreateInstance(ClientJob.Model("N010_OutputSokatsu"), creator, vm, book, null, null);
                    ClientJob.Call(job, "selectExcelSheet", "基本情報");
                    Assert.True((bool)ClientJob.Call(job, "outputDetail"));
                    creator.CloseBook(true);
                }

                using (var wb = new XLWorkbook(book))
                {
                    var main = wb.Worksheet("基本情報");
                    // Each building's block is three columns wide and starts at E, so buildings 0,
                    // 1 and 2 head columns E, H and K in row 6.
                    Assert.Equal(new[] { "ただし書き", "A棟", "B棟" }, new[] { "E6", "H6", "K6" }.Select(a => main.Cell(a).GetString()));
                    Assert.Equal(200, main.Cell("H7").GetDouble());
                    Assert.Equal(new[] { "建築工事", "設備工事", "小計" }, new[] { "C9", "C10", "C11" }.Select(a => main.Cell(a).GetString()));
                    // Item rows start at row 9 in DISP_NO order, so A棟's 建築工事 1000 is in H9 and
                    // B棟's 設備工事 300 is in K10.
                    Assert.Equal(1000, main.Cell("H9").GetDouble());
                    Assert.Equal(300, main.Cell("K10").GetDouble());
                    // The heading row 小計 is written as a SUM of the rows above it, not as its
                    // stored 1500.
                    Assert.Equal("SUM(H9:H10)", main.Cell("H11").FormulaA1);
                    // The proviso column is written as a formula adding each building's cell and
                    // ending in +0, not as its stored 1600.
                    Assert.Equal("H9+K9+0", main.Cell("E9").FormulaA1);
                    // Row 60 sums the detail range 9 to 59, row 61 holds the profit (150 for A棟),
                    // and row 63 adds the two to give the price.
                    Assert.Equal("SUM(K9:K59)", main.Cell("K60").FormulaA1);
                    Assert.Equal(150, main.Cell("H61").GetDouble());
                    Assert.Equal("H60+H61", main.Cell("H63").FormulaA1);

                    var sokatsu = wb.Worksheet("総括表");
                    Assert.Equal("合計", sokatsu.Cell("E6").GetString());
                    Assert.Equal("小計", sokatsu.Cell("C11").GetString());
                    // The summary sheet names its total column from GOKEI_TO_NM and links each
                    // cell to the same address on 基本情報.
                    Assert.Equal("'基本情報'!E9", sokatsu.Cell("E9").FormulaA1);
                }
            }
            finally
            {
                dir.Delete(true);
            }
        }
    }
}
