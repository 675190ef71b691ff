using System;
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using Tests.ClientJobs;
using Xunit;

namespace Tests.SliceD
{
    public class CompassFileImportTest
    {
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
