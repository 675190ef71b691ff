using System.Collections.Generic;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.ClientLib
{
    public class HasuKeisanTest
    {
        // Rounding master "K1": below 10,000 rounded half up to tens, from 10,000 to 1,000,000
        // cut to thousands, from 1,000,000 raised to ten thousands; "K2" keeps one decimal.
        private static HasuKeisan master()
        {
            var hasu = new HasuKeisan();
            hasu.Initialize(new List<UdtMstHasuKbnDetail>
            {
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K1", DISP_NO = 3, HANI_MIN = 1000000m, HANI_MAX = 999999999999m, YUKO_KETA_NUM = 5, MARUME_KBN = 0 },
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K1", DISP_NO = 1, HANI_MIN = 0m, HANI_MAX = 10000m, YUKO_KETA_NUM = 2, MARUME_KBN = 2 },
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K1", DISP_NO = 2, HANI_MIN = 10000m, HANI_MAX = 1000000m, YUKO_KETA_NUM = 4, MARUME_KBN = 1 },
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K2", DISP_NO = 1, HANI_MIN = 0m, HANI_MAX = 100m, YUKO_KETA_NUM = 0, MARUME_KBN = 2 },
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K3", DISP_NO = 1, HANI_MIN = 0m, HANI_MAX = 100m, YUKO_KETA_NUM = 1, MARUME_KBN = 9 },
            });
            return hasu;
        }

        [Theory]
        [InlineData("1234", "K1", "1230")]          // first band, half up, 4 stays below
        [InlineData("1235", "K1", "1240")]          // first band, half up
        [InlineData("9999.5", "K1", "10000")]       // still the first band: HANI_MAX is exclusive
        [InlineData("10000", "K1", "10000")]        // HANI_MIN is inclusive: second band
        [InlineData("123999", "K1", "123000")]      // second band, cut
        [InlineData("-123999", "K1", "-123000")]    // a negative amount: band by its size, sign kept
        [InlineData("1230001", "K1", "1240000")]    // third band, raised
        [InlineData("-1230001", "K1", "-1240000")]
        [InlineData("12.35", "K2", "12.4")]         // digit count 0 keeps one decimal
        [InlineData("12.34", "K3", "12.34")]        // unknown rounding kind: unchanged
        [InlineData("150", "K2", "150")]            // no band matches: unchanged
        [InlineData("1234", "XX", "1234")]          // no row for the code: unchanged
        public void AdjustNumericRoundsByTheMatchingBand(string value, string code, string expected)
        {
            var hasu = master();

            Assert.False(hasu.HasError);
            Assert.Equal(decimal.Parse(expected), hasu.AdjustNumeric(decimal.Parse(value), code));
        }

        [Fact]
        public void WithoutMasterTheValueIsReturnedUnchangedAndTheErrorFlagStays()
        {
            var hasu = new HasuKeisan();
            hasu.Initialize(null);

            Assert.True(hasu.HasError);
            Assert.Equal(1234.5m, hasu.AdjustNumeric(1234.5m, "K1"));
            Assert.Null(master().AdjustNumeric(null, "K1"));
        }
    }
}
