/*
 * Tests the import helpers: joining two text rows into a name cut to a byte length, counting
 * decimal places, recognising arithmetic expressions, and deciding whether a description starts on
 * the next row.
 */
using K_ESCOMPASS_COMMON_LIB.Utility;
using Xunit;

namespace Tests.CommonLib
{
    public class FileImportUtilityTest
    {
        /// <summary>
        /// Each part is cut to the byte length and the parts are joined with CRLF. With 10 bytes,
        /// five kana fit at two bytes each; with 4, ABC takes 3 and あ no longer fits. Both parts
        /// empty gives null, and CRLF inside a part is kept.
        /// </summary>
        [Theory]
        [InlineData("上段", "下段", 32, "上段\r\n下段")]
        [InlineData(null, "下段だけ", 32, "下段だけ")]
        [InlineData("", "", 32, null)]
        [InlineData(null, "あいうえおかきくけこ", 10, "あいうえお")]
        [InlineData(null, "ABCあ", 4, "ABC")]
        [InlineData(null, "一行目\r\n二行目", 32, "一行目\r\n二行目")]
        public void NameJoinsTheRowsAndCutsEachToItsBytes(string ue, string shita, int length, string expected)
        {
            Assert.Equal(expected, FileImportUtility.GetMeishoOrBiko(ue, shita, length));
        }

        /// <summary>
        /// true ignores trailing zeros, so 1.2300 counts 2 places. The count stops at four, so
        /// 0.123456 gives 4, and null gives null.
        /// </summary>
        [Theory]
        [InlineData("1.2300", 2)]
        [InlineData("100", 0)]
        [InlineData("0.123456", 4)]
        [InlineData(null, null)]
        public void DecimalPlacesIgnoreTrailingZerosUpToFour(string value, int? expected)
        {
            decimal? d = value == null ? (decimal?)null : decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            Assert.Equal(expected, FileImportUtility.GetShosuKetaCount(d, true));
        }

        /// <summary>
        /// Full-width digits, full-width brackets and × count as arithmetic. A thousands comma, an
        /// unclosed bracket, letters with an equals sign, and empty text do not.
        /// </summary>
        [Theory]
        [InlineData("1.5*3", true)]
        [InlineData("（２＋３）×４", true)]
        [InlineData("-2*(1+1)", true)]
        [InlineData("1,200", false)]
        [InlineData("2*(3", false)]
        [InlineData("W=1200", false)]
        [InlineData("", false)]
        public void OnlyWellFormedArithmeticIsAnExpression(string text, bool expected)
        {
            Assert.Equal(expected, FileImportUtility.IsExpression(text));
        }

        /// <summary>
        /// The result is 1 when there is upper text, a line break, or a spec too long for one row.
        /// The seventeen full-width characters are too long only when checkLength is true.
        /// </summary>
        [Theory]
        [InlineData("上段", null, true, 1)]
        [InlineData(null, "短い規格", true, 0)]
        [InlineData(null, "改行\nあり", true, 1)]
        [InlineData(null, "１２３４５６７８９０１２３４５６７", true, 1)]
        [InlineData(null, "１２３４５６７８９０１２３４５６７", false, 0)]
        [InlineData(null, null, true, 0)]
        public void DescriptionStartsOnTheNextRowWhenTheSpecDoesNotFit(string ue, string shita, bool checkLength, int expected)
        {
            Assert.Equal(expected, FileImportUtility.JudgeTekiyoKaishiGyoKbn(ue, shita, checkLength));
        }
    }
}
