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

        // The reader checks each text field with a dynamic call to CommonUtility.CheckStrLenB; Mono's
        // binder then reads every CommonUtility member, and Int2Color returns a WPF Color.
        [Fact(Skip = "Mono: CommonUtility.Int2Color needs PresentationCore, which the reader's dynamic CheckStrLenB call loads")]
        public void ACinetV2FileIsReadIntoItsWorkRows()
        {
            Assert.Equal("SUCCESS", Read(File2, out var rows, out var errors));

            Assert.Empty(errors);
            Assert.Equal(new int?[] { 1, 2 }, rows.Select(r => r.Gyo_No));
            Assert.Equal("電気設備工事", rows[0].CIN_1213_HINMEI_NM_1);
            Assert.Equal(new[] { 0, 1 }, rows.Select(r => r.Uchiwake_Meisai));
            Assert.Equal(new int?[] { 1, 2 }, rows.Select(r => r.Kaiso));
            var detail = rows[1];
            Assert.Equal("00010001", detail.CIN_1200_MEISAI_CD);
            Assert.Equal("5", detail.CIN_1288_MEISAI_ZOKUSEI_CD);
            Assert.Equal("00", detail.CIN_1289_HOJO_MEISAI_CD);
            Assert.Equal("配管", detail.CIN_1213_HINMEI_NM_1);
            Assert.Equal("20A", detail.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1);
            Assert.Equal(10m, detail.CIN_1218_MEISAI_SU);
            Assert.Equal("ｍ", detail.CIN_1219_MEISAI_SU_TANI);
            Assert.Equal(1500m, detail.CIN_1222_TANKA);
            Assert.Equal(15000m, detail.CIN_1223_MEISAI_KG);
            Assert.Equal("注", detail.CIN_1251_MEISAIBETSU_BIKO_1);
            Assert.Equal(1, detail.Kaiso_No2);
        }

        // A line without the export's 20 fields stops the import, listed with the count.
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
