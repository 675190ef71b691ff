using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Xunit;

namespace Tests.ClientJobs
{
    public class RibcFileImportTest
    {
        // A RIBC CSV file (15 fields a line, Shift_JIS): a 工事内訳 over a 種目 over a 科目 with two
        // details, the first pointing with its remark at a 別紙 group (its unit price: two details and a
        // 計 line).
        private static readonly string[] File1 =
        {
            "工事内訳,電気設備工事,,,,,,,1,式,,3000,,,",
            "種目別内訳,電気設備工事,幹線設備,,,,,,1,式,,3000,,,",
            "科目別内訳,電気設備工事,幹線設備,配管工事,,,,,1,式,,3000,,,",
            "細目別内訳,電気設備工事,幹線設備,配管工事,,,配管,20A,10,m,100,1000,別紙 01-001,,",
            "細目別内訳,電気設備工事,幹線設備,配管工事,,,配線,IV 5.5,100,m,20,2000,注記,,",
            "別紙明細,電気設備工事,幹線設備,配管工事,,別紙 01-001,,,,,,,,,",
            "別紙明細,電気設備工事,幹線設備,配管工事,,,鋼管,20A,1,m,80,80,,,",
            "別紙明細,電気設備工事,幹線設備,配管工事,,,支持金物,,1,式,,20,,,",
            "別紙明細,電気設備工事,幹線設備,配管工事,,,計,,,,,100,,,",
        };

        // ImportFile after the file dialog (SelectImportTarget leaves the path in the settings), with
        // the import screen's default settings, up to the amount check that would ask by message box.
        [Fact]
        public void ARibcCsvFileIsReadIntoItsBreakdownsAndDetails()
        {
            var csv = Path.Combine(ClientJob.TempDir().FullName, "ribc.csv");
            File.WriteAllLines(csv, File1, Encoding.GetEncoding("Shift_JIS"));
            var import = Activator.CreateInstance(ClientJob.Model("D020_RibcFileImport"));
            ClientJob.Set(import, "torikomiSetei", new UdtDataTorikomiSeteiPrm { DIRECTORY_PATH = csv });
            ClientJob.Set(import, "torikomiShosaiSetei", new UdtDataTorikomiShosaiSeteiInf
            {
                SHOSU_SHORI_KBN = CommonUtility.EFFECTIVE_TYPE.CUT,
                REMARKS_CM_COMMENT_FLG = true,
                NUM_UNIT_COMMENT_FLG = true,
                NUM_UNIT_SUMMARY_FLG = true,
                DETAIL_COMMENT_IMPORT_FLG = true,
                SEP_SHEET_NOT_IMPORT_FLG = true,
                WP_NOT_IMPORT_FLG = true,
                CM_NOT_IMPORT_FLG = true,
            });
            ClientJob.Set(import, "ribcFileWork", new List<DObjRibcFileWork>());
            ClientJob.Set(import, "importErrorList", new List<VmImportErrorList>());

            Assert.Equal("SUCCESS", ClientJob.Call(import, "readCsvFile").ToString());
            ClientJob.Call(import, "setUchiwakeMeisaiNumber");
            ClientJob.Call(import, "marumeTankaKingaku");

            var rows = (IList<DObjRibcFileWork>)ClientJob.Get(import, "ribcFileWork");
            Assert.Empty((IList<VmImportErrorList>)ClientJob.Get(import, "importErrorList"));
            Assert.All(rows, r => Assert.Equal(0, r.Error_Su));
            // the 別紙 key line and the 計 line are dropped
            Assert.Equal(new[] { false, false, false, false, false, true, false, false, true }, rows.Select(r => r.Del_flg));
            var kept = rows.Where(r => !r.Del_flg).ToList();
            Assert.Equal(new[] { 0, 0, 0, 1, 1, 1, 1 }, kept.Select(r => r.Uchiwake_Meisai));

            // breakdowns: numbered top-down, each under the one above
            Assert.Equal(new long?[] { 1, 2, 3 }, kept.Take(3).Select(r => r.Kari_Uchiwake_No));
            Assert.Equal(new long?[] { null, 1, 2 }, kept.Take(3).Select(r => r.Kari_Oya_Uchiwake_No));
            Assert.Equal(new[] { 3, 3, 0 }, kept.Take(3).Select(r => r.Shubetsu_Kbn.Value));
            Assert.Equal("配管工事", kept[2].KamokuNm);
            Assert.All(kept.Take(3), r => Assert.Equal(3000m, r.KINGAKU));

            // details: under the 科目, the 別紙 details under the detail whose remark names their key
            var details = kept.Skip(3).ToList();
            Assert.Equal(new[] { "配管", "配線", "鋼管", "支持金物" }, details.Select(r => r.ZAIRYO_NM));
            Assert.All(details, r => Assert.Equal(3, r.Kari_Uchiwake_No));
            Assert.Equal(new long?[] { 1, 2, 3, 4 }, details.Select(r => r.Kari_Meisai_No));
            Assert.Equal(new long?[] { null, null, 1, 1 }, details.Select(r => r.Kari_Oya_Meisai_No));
            Assert.Equal(new[] { 1, 2, 1, 2 }, details.Select(r => r.Disp_No));
            Assert.Equal(3, details[0].Kin_Uchi_Kbn);
            Assert.Equal("20A", details[0].KIKAKU_NM);
            Assert.Equal(new decimal?[] { 10, 100, 1, 1 }, details.Select(r => r.SURYO_SU));
            Assert.Equal(new decimal?[] { 100, 20, 80, 20 }, details.Select(r => r.TANKA));
            Assert.Equal(new decimal?[] { 1000, 2000, 80, 20 }, details.Select(r => r.KINGAKU));
            // the 別紙 link is not kept as a remark; a plain remark is
            Assert.Equal(new[] { null, "注記", null, null }, details.Select(r => r.BIKO_NM));

            // the amounts agree, so the import would not ask to recalculate
            var top = kept.Where(r => r.Kari_Oya_Uchiwake_No == null && r.Uchiwake_Meisai == 0).ToArray();
            Assert.True((bool)ClientJob.Call(import, "checkKingakuIchiUchiwake", new object[] { top }));
        }

        // The classification readCsvFile/readExcelFile end with: a breakdown sheet row (科目) is a
        // breakdown of kind 3, a detail sheet row (内訳明細) a detail of kind 0, a row with neither
        // quantity nor unit a text-only row (attribute 1) when that setting is on, any other
        // kind name undeterminable (9).
        [Theory]
        [InlineData("科目", 5, "m", 0, 0, 3)]
        [InlineData("中科目A", null, null, 0, 1, 3)]
        [InlineData("内訳明細", 5, "m", 1, 0, 0)]
        [InlineData("内訳明細", null, null, 1, 1, 0)]
        [InlineData("その他", 5, "m", 9, null, null)]
        public void RowsAreSortedIntoBreakdownsAndDetailsWithTheirKinds(string shubetsu, int? suryo, string tani, int uchiwakeMeisai, int? zokusei, int? kind)
        {
            var row = new DObjRibcFileWork { SHUBETSU_NM = shubetsu, SURYO_SU = suryo, TANI_NM = tani };
            var import = Activator.CreateInstance(ClientJob.Model("D020_RibcFileImport"));
            ClientJob.Set(import, "torikomiShosaiSetei", new UdtDataTorikomiShosaiSeteiInf { NUM_UNIT_COMMENT_FLG = true });
            ClientJob.Set(import, "ribcFileWork", new List<DObjRibcFileWork> { row });

            ClientJob.Call(import, "convertEachItemOfTorikomiData");

            Assert.Equal(uchiwakeMeisai, row.Uchiwake_Meisai);
            Assert.Equal(zokusei, row.Zokusei_Kbn);
            Assert.Equal(kind, row.Shubetsu_Kbn);
        }
    }
}
