/*
 * Pins StringToInt: digit text becomes its number, while empty, null or non-numeric text such as
 * "A1" all give zero.
 */
using BRATEFEN.Client_Lib.Util;
using Xunit;

namespace Tests.Bratefen
{
    public class DataConvertTest
    {
        [Theory]
        [InlineData("12", 12)]
        [InlineData("", 0)]
        [InlineData(null, 0)]
        [InlineData("A1", 0)]
        public void RateCodeTextBecomesANumberOrZero(string code, int expected)
        {
            Assert.Equal(expected, DataConvert.StringToInt(code));
        }
    }
}
