using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using Xunit;

namespace Tests.CommonLibData
{
    public class SeltavikRowTest
    {
        // The Seltavik import keeps a comment-or-blank row only when it is not blank, and turns a
        // row with only a specification into a description row; the "other" column it looks at
        // follows the COMMENT2_SONOTA1 setting.
        [Theory]
        [InlineData(null, null, null, true, true, true)]
        [InlineData("W100", null, null, true, true, false)]
        [InlineData(null, "memo", null, true, false, false)]
        [InlineData(null, "memo", null, false, true, true)]
        [InlineData(null, null, "壁", true, false, false)]
        public void BlankRowFollowsTheChosenOtherColumn(string kikaku, string other1, string komokuNm, bool comment2Sonota1, bool blankExceptKikaku, bool blank)
        {
            var row = new DObjSeltavikFileWorkM { Kikaku = kikaku, Other1 = other1, KomokuNm = komokuNm };

            Assert.Equal(blankExceptKikaku, row.IsBlankExceptKikaku(comment2Sonota1));
            Assert.Equal(blank, row.IsBlank(comment2Sonota1));
        }

        [Fact]
        public void AQuantityMakesTheRowNotBlank()
        {
            var row = new DObjSeltavikFileWorkM { SuryoD = 0m };

            Assert.False(row.IsBlank(false));
        }
    }
}
