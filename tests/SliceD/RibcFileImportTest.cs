using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Tests.ClientJobs;
using Xunit;

namespace Tests.SliceD
{
    public class RibcFileImportTest
    {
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
