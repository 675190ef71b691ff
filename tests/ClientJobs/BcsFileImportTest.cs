using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Xunit;

namespace Tests.ClientJobs
{
    public class BcsFileImportTest
    {
        // A version 1 BCS file: 19 fields a line, Shift_JIS.
        private static readonly string[] File1 =
        {
            "1,,,,,,,,,P,電気設備工事,,,,,,,,",
            "1,1,,,,,,1,1,Q,幹線別紙,,,,,,,,",
            "1,1,,,,,,2,1,D,配管,20A,10,m,1500, 注 ,,,",
            "1,1,,,,,,3,1,N,,,,,,,,,",
            "1,,,,,,,,,T,,,,,,,,,",
        };

        // ImportFile after the file dialog (SelectImportTarget leaves the path in the settings):
        // readBcsFile parses every line into the work rows.
        private static string Read(string[] lines, out IList<DObjBcsFileWork> rows, out IList<VmImportErrorList> errors)
        {
            var csv = Path.Combine(ClientJob.TempDir().FullName, "bcs.csv");
            File.WriteAllLines(csv, lines, Encoding.GetEncoding("Shift_JIS"));
            var import = Activator.CreateInstance(ClientJob.Model("D030_BcsFileImport"));
            ClientJob.Set(import, "torikomiSetei", new UdtDataTorikomiSeteiPrm { DIRECTORY_PATH = csv, VERSION = 1 });
            var result = ClientJob.Call(import, "readBcsFile");
            rows = ((IEnumerable<DObjBcsFileWork>)ClientJob.Get(import, "bcsFileWork")).ToList();
            errors = (IList<VmImportErrorList>)ClientJob.Get(import, "importErrorList");
            return result.ToString();
        }

        [Fact]
        public void ABcsFileIsReadIntoItsWorkRows()
        {
            Assert.Equal("SUCCESS", Read(File1, out var rows, out var errors));

            Assert.Empty(errors);
            Assert.Equal(new int?[] { 1, 2, 3, 4, 5 }, rows.Select(r => r.Gyo_No));
            var detail = rows[2];
            Assert.Equal(1, detail.KAISO_NO1);
            Assert.Equal(1, detail.KAISO_NO2);
            Assert.Equal(2, detail.SO_NO);
            Assert.Equal(1, detail.TOSHI_NO);
            Assert.Equal("D", detail.GYOSHU_CD);
            Assert.Equal("配管", detail.MEISHO_SHITA_NM);
            Assert.Equal("20A", detail.SHIYO_SHITA_NM);
            Assert.Equal(10m, detail.SURYO_SU);
            Assert.Equal("m", detail.KOSHO_NM);
            Assert.Equal(1500m, detail.TANKA_TN);
            // spaces are kept, so a blank-looking remark is not taken as not entered
            Assert.Equal(" 注 ", detail.BIKO_SHITA_NM);
            // lines after a Q/B/E line hang under it until an N line
            Assert.Equal(new int?[] { null, null, 2, 2, null }, rows.Select(r => r.Oya_Gyo_No));
        }

        // A number field that does not parse (int and decimal fields) stops the import, with the line listed.
        [Theory]
        [InlineData(1, "X")]
        [InlineData(12, "10本")]
        public void ANumberThatDoesNotParseStopsTheImport(int field, string value)
        {
            var lines = (string[])File1.Clone();
            var fields = lines[2].Split(',');
            fields[field] = value;
            lines[2] = string.Join(",", fields);

            Assert.Equal("ERR_DATA_FORMAT", Read(lines, out var rows, out var errors));

            Assert.Equal(3, errors.Single().RowNumber);
            Assert.Equal(1, rows[2].Error_Su);
        }

        // A line that fails a check whose message names a number (field count, kind code length,
        // over-long level number) stops the import with the line listed and the number in the text.
        [Theory]
        [InlineData(18, 9, "D", "19")]
        [InlineData(19, 9, "DD", "1")]
        [InlineData(19, 0, "12345", "4")]
        public void ALineFailingACheckWithANumberIsListedWithIt(int count, int field, string value, string number)
        {
            var fields = File1[2].Split(',');
            fields[field] = value;
            var lines = (string[])File1.Clone();
            lines[2] = string.Join(",", fields.Take(count));

            Assert.Equal("ERR_DATA_FORMAT", Read(lines, out var rows, out var errors));

            var error = errors.Single();
            Assert.Equal(3, error.RowNumber);
            Assert.Contains(number, error.ErrorMessage);
            Assert.DoesNotContain("{0}", error.ErrorMessage);
        }

        // A version 1 file that passes ImportFile's checks after the read.
        private static readonly string[] File2 =
        {
            "1,,,,,,,,,P,電気設備工事,,,式,,,,,",
            "1,1,,,,,,1,1,Q,幹線別紙,,,式,,,,,",
            "1,1,,,,,,2,1,D,配管,20A,10,m,1500,,,,",
            "1,1,,,,,,3,1,N,計,,,,,,,,",
            "1,,,,,,,,,T,合計,,,,,,,,",
        };

        // ImportFile's checks after the read: header and footer levels that differ are reported on
        // both lines, and a detail line without its level number (SO_NO) on that line.
        [Theory]
        [InlineData(4, 0, "2", new[] { 1, 5 })]
        [InlineData(1, 7, "", new[] { 2 })]
        public void TheLineChecksReportTheLinesThatFail(int line, int field, string value, int[] errorRows)
        {
            var lines = (string[])File2.Clone();
            var fields = lines[line].Split(',');
            fields[field] = value;
            lines[line] = string.Join(",", fields);
            var csv = Path.Combine(ClientJob.TempDir().FullName, "bcs.csv");
            File.WriteAllLines(csv, lines, Encoding.GetEncoding("Shift_JIS"));
            var import = Activator.CreateInstance(ClientJob.Model("D030_BcsFileImport"));
            ClientJob.Set(import, "torikomiSetei", new UdtDataTorikomiSeteiPrm { DIRECTORY_PATH = csv, VERSION = 1 });
            ClientJob.Set(import, "hasuKeisan", new K_ESCOMPASS_CLIENT_LIB.Utility.HasuKeisan());
            Assert.Equal("SUCCESS", ClientJob.Call(import, "readBcsFile").ToString());

            ClientJob.Call(import, "checkAndEditData");

            var errors = (IList<VmImportErrorList>)ClientJob.Get(import, "importErrorList");
            Assert.Equal(errorRows, errors.Select(e => e.RowNumber.Value));
            Assert.All(errors, e => Assert.False(string.IsNullOrEmpty(e.ErrorMessage)));
        }
    }
}
