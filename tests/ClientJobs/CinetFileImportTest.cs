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
    public class CinetFileImportTest
    {
        // A C-NET Ver2 file as the C-NET export writes it (unit prices offered): 20 tab-separated
        // fields a line, Shift_JIS; a breakdown and one detail line under it.
        private static readonly string[] File2 =
        {
            "0001\t0\t90\t\t\t\t\t\t電気設備工事\t\t\t\t\t1\t式\t150000\t150000\t\t\t",
            "00010001\t5\t00\t\t\t\t\t\t配管\t20A\t\t\t\t10\tｍ\t1500\t15000\t\t注\t",
        };

        // ImportFile after the file dialog (SelectImportTarget leaves the path in the settings):
        // readCinetFileV2 reads every line into the work rows and derives their levels.
        private static string Read(string[] lines, out IList<DObjCinetFileWorkV2> rows, out IList<VmImportErrorList> errors)
        {
            var dat = Path.Combine(ClientJob.TempDir().FullName, "cinet.DAT");
            File.WriteAllText(dat, string.Join("\r\n", lines) + "\r\n", Encoding.GetEncoding("Shift_JIS"));
            var import = System.Activator.CreateInstance(ClientJob.Model("D010_CinetFileImport"));
            ClientJob.Set(import, "torikomiSetei", new UdtDataTorikomiSeteiPrm { DIRECTORY_PATH = dat, VERSION = 2 });
            ClientJob.Set(import, "importErrorList", new List<VmImportErrorList>());
            ClientJob.Set(import, "cinetWork2", new List<DObjCinetFileWorkV2>());
            var result = ClientJob.Call(import, "readCinetFileV2");
            rows = (IList<DObjCinetFileWorkV2>)ClientJob.Get(import, "cinetWork2");
            errors = (IList<VmImportErrorList>)ClientJob.Get(import, "importErrorList");
            return result.ToString();
        }

        [Fact]
        public void ALineWithoutTheExportsFieldsIsListedWithTheirCount()
        {
            var line = File2[1].Substring(0, File2[1].LastIndexOf('\t'));

            Assert.Equal("ERR_DATA_FORMAT", Read(new[] { line }, out var rows, out var errors));

            var error = errors.Single();
            Assert.Equal(1, error.RowNumber);
            Assert.Contains("20", error.ErrorMessage);
            Assert.Equal(1, rows.Single().Error_Su);
        }
    }
}
