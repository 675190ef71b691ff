using System.Linq;
using System.Reflection;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.ClientJobs
{
    [Collection("Start")]
    public class SeltavikRoundingTest
    {
        // The Seltavik import's added main-works row (UpdateBukenInf) takes its amount rounding from
        // GetHasuRoundingR: the rounding master's details (K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList),
        // the row named as the main works, first by display order.
        [Fact]
        public void TheMainWorksRowRoundsByTheDetailNamedAfterIt()
        {
            var find = ClientJob.Model("ViewModelUtility").GetMethod("FindHasuRoundingR", BindingFlags.NonPublic | BindingFlags.Static);
            var details = new[]
            {
                new UdtMstHasuKbnDetail { HASU_KBN = "2", HASU_NAME = "共通仮設", HASU_CHOSEI_CD = "21", DISP_NO = 1 },
                new UdtMstHasuKbnDetail { HASU_KBN = "3", HASU_NAME = "本体工事 ", HASU_CHOSEI_CD = "32", DISP_NO = 3 },
                new UdtMstHasuKbnDetail { HASU_KBN = "3", HASU_NAME = "本体工事", HASU_CHOSEI_CD = "31", DISP_NO = 2 },
            };

            var rounding = find.Invoke(null, new object[] { details, "本体工事" });
            Assert.Equal(new[] { "31", "3" }, new[] { "HASU_CHOSEI_CD", "UNIT_KBN" }.Select(p => (string)ClientJob.Get(rounding, p)));

            // No detail of that name, or no master read: null, so the import warns (WD100_006) and rounds by default.
            Assert.Null(find.Invoke(null, new object[] { details, "外構工事" }));
            Assert.Null(find.Invoke(null, new object[] { null, "本体工事" }));
        }

        // The analysis parameter and remark calls of G090_Bunseki name the endpoints the program calls.
        [Fact]
        public void TheAnalysisCallsNameTheServersEndpoints()
        {
            var names = ClientJob.Model("G090urlConst").GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (string)f.GetValue(null)).Distinct().OrderBy(n => n);
            Assert.Equal(new[] { "ReadBunsekiHikakuBiko", "ReadBunsekiParam", "ReadTotalShokeihiAndRT", "WriteBunsekiParam" }.Select(n => "G090_BunsekiBukenHikakuhyoOut.svc/" + n), names);
        }
    }
}
