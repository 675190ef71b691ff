using K_ESCOMPASS_HASP_LIB;
using Xunit;

namespace Tests.Hasp
{
    public class KHaspTest
    {
        [Fact]
        public void HaspCheckFailsWithoutADialogWhenNoKeyIsOnThePort()
        {
            Assert.Equal(-1, new KHasp().HaspCheck());
        }

        // An even year code gives January to June, an odd one July to December; a day byte outside
        // the ranges gives month 00.
        [Theory]
        [InlineData("25", "2A", "2021/01/05")]
        [InlineData("E3", "2B", "2021/07/03")]
        [InlineData("05", "2B", "2021/08/05")]
        [InlineData("9F", "2B", "2021/12/31")]
        [InlineData("C5", "2B", "2021/00/00")]
        public void HaspSub31DecodesTheKeyClocksDayAndYearBytes(string day, string year, string expected)
        {
            Assert.Equal(expected, new KHasp().Hasp_Sub31(day, year));
        }
    }
}
