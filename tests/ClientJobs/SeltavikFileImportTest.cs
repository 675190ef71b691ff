/*
 * Calls D100_SeltavikFileImport's readCsvFileB by reflection on a building file whose data row has
 * only three fields. It checks the result is ERR_DATA_FORMAT and that exactly one error is logged,
 * naming row 3 and the count 86.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Xunit;

namespace Tests.ClientJobs
{
    public class SeltavikFileImportTest
    {
        // ImportFile after the file dialog: readCsvFileB reads the building file's data row (the third line).
        [Fact]
        public void ABuildingRowWithoutItsEightySixFieldsStopsTheImport()
        {
            var path = Path.Combine(ClientJob.TempDir().FullName, "seltavik_B.txt");
            // Two heading lines come first, so the short row is the third line; the error's
            // RowNumber of 3 counts lines from 1.
            File.WriteAllLines(path, new[] { "見出し1", "見出し2", "A,B,C" }, Encoding.GetEncoding("Shift_JIS"));
            var import = Activator.CreateInstance(ClientJob.Model("D100_SeltavikFileImport"));
            ClientJob.Set(import, "targetFileB", path);
            ClientJob.Set(import, "importErrorList", new List<VmImportErrorList>());

            Assert.Equal("ERR_DATA_FORMAT", ClientJob.Call(import, "readCsvFileB").ToString());

            var error = ((IList<VmImportErrorList>)ClientJob.Get(import, "importErrorList")).Single();
            Assert.Equal(3, error.RowNumber);
            Assert.Contains("86", error.ErrorMessage);
        }
    }
}
