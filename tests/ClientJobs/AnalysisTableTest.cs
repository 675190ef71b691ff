/*
 * Drives the G090 screen's Excel writer through reflection on a copy of the client's template
 * workbook, then reads the saved file back with ClosedXML. The writer is the static
 * loadDataToExcel that returns int, found by name and return type. It receives an XlsxCreator, the
 * book path and the screen's data, fills dictionaries the test owns, and returns the number of
 * item rows written. The copy sits in a temporary folder that finally removes, even when an
 * assertion fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Tests.Start;
using Xunit;

namespace Tests.ClientJobs
{
    public class AnalysisTableTest
    {
        // The building comparison table G090 (loadDataToExcel after the screen's reads): the
        // buildings' names head their columns (building N in column N + 2), each item gets its row
        // from row 11 with its names, each building's amount and the stored remark.
        [Fact]
        public void TwoBuildingsAreComparedItemByItem()
        {
            var model = ClientJob.Model("G090_Bunseki");
            // The key and attribute types are nested in a client type, so the dictionaries the
            // writer fills are built with MakeGenericType. Passing true makes GetType throw if
            // that type is missing.
            var cells = model.Assembly.GetType("K_ESCOMPASS_CLIENT.Model.G090_CellExtensions", true);
            var pair = cells.GetNestedType("Pair");
            var attrs = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(pair, cells.GetNestedType("Attr")));
            var binds = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(pair, typeof(UdtBunsekiHikakuBiko)));
            // Keys are four-part code tuples whose first three parts line up with the remark's
            // SHUMOKU_CD, KAMOKU_CD and SAIMOKU_CD. Each key maps a building number to its amount
            // and name parts, so two items times two buildings give the four amounts checked
            // below.
            var sums = new Dictionary<Tuple<string, string, string, string>, Dictionary<int, Tuple<decimal, string, string, string>>>
            {
                [Tuple.Create("1", "01", "001", "")] = new Dictionary<int, Tuple<decimal, string, string, string>>
                {
                    [1] = Tuple.Create(1000m, "躯体", "コンクリート", ""), [2] = Tuple.Create(1500m, "躯体", "コンクリート", ""),
                },
                [Tuple.Create("1", "01", "002", "")] = new Dictionary<int, Tuple<decimal, string, string, string>>
                {
                    [1] = Tuple.Create(300m, "躯体", "鉄筋", ""), [2] = Tuple.Create(200m, "躯体", "鉄筋", ""),
                },
            };
            var dir = ClientJob.TempDir();
            var book = Path.Combine(dir.FullName, "物件比較表.xlsx");
            File.Copy(Path.Combine(Path.GetDirectoryName(StartSettingsTest.Client.Location), "Excel", "物件比較表.xlsx"), book);
            try
            {
                using (var creator = new XlsxCreator())
                {
                    var rows = Array.Find(model.GetMethods(), m => m.Name == "loadDataToExcel" && m.ReturnType == typeof(int)).Invoke(null, new object[] { creator, book, new UdtBunsekiHikakuKG(),
                        new UdtIOBunsekiSubject { BUKEN_NO = 5, BUKEN_01_NO = 11, BUKEN_02_NO = 12 },
                        new Dictionary<int, UdtBukenInf> { [1] = new UdtBukenInf { BUKEN_NM_1 = "A棟" }, [2] = new UdtBukenInf { BUKEN_NM_1 = "B棟" } },
                        new Dictionary<int, string> { [1] = "初回", [2] = "改訂" }, sums,
                        new[] { new UdtBunsekiHikakuBiko { SHUMOKU_CD = "1", KAMOKU_CD = "01", SAIMOKU_CD = "002", BIKO = "径変更" } },
                        attrs, binds, 0.2m, "工事原価" });
                    // Two items give two rows, 11 and 12, and binds ends with one entry per
                    // written item. Row 13 staying empty shows nothing is written past the last
                    // item.
                    Assert.Equal(2, rows);
                    Assert.Equal(2, ((ICollection)binds).Count);
                }

                using (var wb = new XLWorkbook(book))
                {
                    var sheet = wb.Worksheet(1);
                    Assert.Equal("工事原価", sheet.Cell("D1").GetString());
                    Assert.Equal(new[] { "A棟", "B棟", "初回" }, new[] { sheet.Cell("D2").GetString(), sheet.Cell("E2").GetString(), sheet.Cell("D9").GetString() });
                    Assert.Equal(new[] { "躯体", "コンクリート", "躯体", "鉄筋" }, new[] { sheet.Cell("A11").GetString(), sheet.Cell("B11").GetString(), sheet.Cell("A12").GetString(), sheet.Cell("B12").GetString() });
                    // Building 1's amounts land in column D and building 2's in E, so the concrete
                    // item's 1000 and 1500 sit in D11 and E11. The remark for code 1/01/002 lands
                    // on that item's row, P12.
                    Assert.Equal(new[] { 1000d, 1500d, 300d, 200d }, new[] { sheet.Cell("D11").GetDouble(), sheet.Cell("E11").GetDouble(), sheet.Cell("D12").GetDouble(), sheet.Cell("E12").GetDouble() });
                    Assert.Equal("径変更", sheet.Cell("P12").GetString());
                    Assert.True(sheet.Row(13).IsEmpty());
                }
            }
            finally
            {
                dir.Delete(true);
            }
        }
    }
}
