using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Xunit;

namespace Tests.ClientJobs
{
    public class CompassFileImportTest
    {
        private static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

        // One 2816-byte record as the COMPASS export writes it: blanks, the given fields at their
        // byte positions, and the closing "0".
        private static string Record(params object[] fields)
        {
            var bytes = Enumerable.Repeat((byte)' ', 2816).ToArray();
            bytes[2815] = (byte)'0';
            for (int i = 0; i < fields.Length; i += 2)
            {
                var value = Sjis.GetBytes((string)fields[i + 1]);
                Array.Copy(value, 0, bytes, (int)fields[i], value.Length);
            }
            return Sjis.GetString(bytes);
        }

        // The header record: file name at byte 79, construction name at 111 (128 bytes), recipient
        // at 443, discount 1 at 632 and target total 4 at 2792, as the export writes them.
        private static readonly string Header = Record(79, "CPSTDW7", 111, "電気設備工事", 443, "本社", 632, "-000000001000", 2792, " 000000050000");

        // ImportFile after the file dialog (SelectImportTarget leaves the path in the settings):
        // the work lists are made and readTextFile reads the header and the rows into them.
        private static string Read(string[] lines, out object import, out IList<VmImportErrorList> errors)
        {
            var txt = Path.Combine(ClientJob.TempDir().FullName, "CPSTDW7.txt");
            File.WriteAllLines(txt, lines, Sjis);
            import = Activator.CreateInstance(ClientJob.Model("D060_CompassFileImport"));
            ClientJob.Set(import, "torikomiSetei", new UdtDataTorikomiSeteiPrm { DIRECTORY_PATH = txt });
            ClientJob.Set(import, "compassWorkHD", new DObjCompassFileWorkHD());
            ClientJob.Set(import, "compassWorkDT", new List<DObjCompassFileWorkDT>());
            ClientJob.Set(import, "importErrorList", new List<VmImportErrorList>());
            ClientJob.Set(import, "compassWorkInitMeisai", new List<DObjCompassFileWorkDT>());
            var result = ClientJob.Call(import, "readTextFile", new object[] { null });
            errors = (IList<VmImportErrorList>)ClientJob.Get(import, "importErrorList");
            return result.ToString();
        }

        // Mono has no WPF and readTextFile hands every detail record to convertData, which names
        // App: only the header record is read here.
        [Fact]
        public void TheHeaderOfACompassFileIsReadIntoTheWorkHeader()
        {
            Assert.Equal("SUCCESS", Read(new[] { Header }, out var import, out var errors));

            Assert.Empty(errors);
            var header = (DObjCompassFileWorkHD)ClientJob.Get(import, "compassWorkHD");
            Assert.Equal("CPSTDW7", header.FILE_NM);
            Assert.Equal("電気設備工事", header.KOJI_NM);
            Assert.Equal("本社", header.TEISHUTSU_SAKI);
            Assert.Equal(-1000m, header.NEBIKI_1);
            Assert.Equal(50000m, header.TOTAL_MOKUHYO_KG_4);
            Assert.Empty((IList<DObjCompassFileWorkDT>)ClientJob.Get(import, "compassWorkDT"));
        }

        // A detail record that is not 2816 bytes (fixed positions cannot be trusted) is listed with
        // the length and stops the import; the row is kept with its error.
        [Fact]
        public void ADetailRecordOfAnotherLengthStopsTheImport()
        {
            Assert.Equal("ERR_DATA_FORMAT", Read(new[] { Header, Record(0, "01").Substring(1) }, out var import, out var errors));

            var error = errors.Single();
            Assert.Equal(2, error.RowNumber);
            Assert.Contains("2816", error.ErrorMessage);
            var row = ((IList<DObjCompassFileWorkDT>)ClientJob.Get(import, "compassWorkDT")).Single();
            Assert.Equal(2, row.Gyo_No);
            Assert.Equal(1, row.Error_Su);
        }

        // The amount check the import runs on the top breakdown rows (ImportFile asks to recalculate
        // when it fails): a breakdown with lower rows (kind 0) whose column is linked (関係付け 1)
        // must have the sum of its M rows as unit price; an unlinked column is not compared.
        [Theory]
        [InlineData(1, 1500, true)]
        [InlineData(1, 1400, false)]
        [InlineData(0, 1400, true)]
        public void ALinkedBreakdownPriceMustBeTheSumOfItsRows(int kankeiduke, int tanka, bool expected)
        {
            var top = new DObjCompassFileWorkDT { Uchiwake_Meisai = 0, Zokusei_Kbn = 0, Shubetsu_Kbn = 0, Kari_Uchiwake_No = 1, RECORDZOKUSEI = "M", KANKEIDUKE_1 = kankeiduke, SURYO_1 = 1, TANKA_1 = tanka, KINGAKU_1 = tanka };
            var rows = new List<DObjCompassFileWorkDT>
            {
                top,
                new DObjCompassFileWorkDT { Uchiwake_Meisai = 0, Zokusei_Kbn = 0, Shubetsu_Kbn = 3, Kari_Uchiwake_No = 2, Kari_Oya_Uchiwake_No = 1, RECORDZOKUSEI = "M", SURYO_1 = 2, TANKA_1 = 500, KINGAKU_1 = 1000 },
                new DObjCompassFileWorkDT { Uchiwake_Meisai = 0, Zokusei_Kbn = 0, Shubetsu_Kbn = 3, Kari_Uchiwake_No = 3, Kari_Oya_Uchiwake_No = 1, RECORDZOKUSEI = "M", SURYO_1 = 1, TANKA_1 = 500, KINGAKU_1 = 500 },
            };
            var import = Activator.CreateInstance(ClientJob.Model("D060_CompassFileImport"));
            ClientJob.Set(import, "hasuKeisan", new HasuKeisan());
            ClientJob.Set(import, "compassWorkDT", rows);

            Assert.Equal(expected, (bool)ClientJob.Call(import, "checkKingakuIchiUchiwake", (object)new[] { top }));
        }
    }
}
