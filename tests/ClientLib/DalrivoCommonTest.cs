/*
 * Checks the client code helpers: validation of project and buken codes with their messages,
 * narrowing and splitting of buken codes, the construction period in months, and doubling of
 * underscores before digits in access keys.
 */
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Xunit;

namespace Tests.ClientLib
{
    public class DalrivoCommonTest
    {
        /// <summary>
        /// kbn 0 checks a six-digit project code, and kbn 1 an eight-character buken code whose
        /// last character must be 0 or an upper-case letter. Blank or whitespace text counts as not
        /// entered, and a blank name is refused even when the code passes.
        /// </summary>
        [Theory]
        [InlineData(0, "123456", "見積", null)]
        [InlineData(0, " ", "見積", "プロジェクトコードを入力してください。")]
        [InlineData(0, "12345", "見積", "プロジェクトコードは、6桁で入力してください。")]
        [InlineData(1, "12345670", "見積", null)]
        [InlineData(1, "1234567A", "見積", null)]
        [InlineData(1, "12345671", "見積", "物件コードの末尾は、0または英字にしてください。")]
        [InlineData(1, "1234567a", "見積", "物件コードの末尾は、0または英字にしてください。")]
        [InlineData(1, "1234567", "見積", "物件コードは、8桁で入力してください。")]
        [InlineData(1, "", "見積", "物件コードを入力してください。")]
        [InlineData(1, "12345670", " ", "見積名称を入力してください。")]
        public void ProjectAndPropertyCodesAreChecked(int kbn, string code, string name, string expectedError)
        {
            string error = null;

            bool ok = DALRIVO_common.checkPjBuken(kbn, code, name, ref error);

            // The return value and the message must agree: true exactly when no message was set.
            Assert.Equal(expectedError == null, ok);
            Assert.Equal(expectedError, error);
        }

        [Fact]
        public void PropertyCodesAreNarrowedAndSplit()
        {
            // Full-width digits and letters come back half-width, and the letter comes back
            // upper-case.
            string code = DALRIVO_common.ConvertBukenCd("１２３４５６７ａ");
            string cd6 = null, cd2 = null;
            // The split takes the first six characters and the rest. With only six characters
            // there is no rest, so cd2 becomes null.
            DALRIVO_common.BukenCodeSplit(code, ref cd6, ref cd2);

            Assert.Equal("1234567A", code);
            Assert.Equal("123456", cd6);
            Assert.Equal("7A", cd2);
            // IsTeiBuken_DALRIVO is an instance method, so a new object is made only to call it.
            // It must accept the narrowed code.
            Assert.True(new DALRIVO_common().IsTeiBuken_DALRIVO(code));
            DALRIVO_common.BukenCodeSplit("123456", ref cd6, ref cd2);
            Assert.Null(cd2);
        }

        /// <summary>
        /// Results are in months to one decimal: 1 Jan to 31 Mar gives 3.0, 10 Jan to 5 Feb gives
        /// 0.9, and 1 Jan to 15 Jan gives 0.5. A missing start gives 0 rather than an error.
        /// </summary>
        [Theory]
        [InlineData("2026-01-01", "2026-03-31", "3.0")]
        [InlineData("2026-01-10", "2026-02-05", "0.9")]
        [InlineData("2026-01-01", "2026-01-15", "0.5")]
        [InlineData(null, "2026-01-15", "0.0")]
        public void DesiredConstructionPeriodIsCountedInMonths(string from, string to, string months)
        {
            // The ISO date form parses the same whatever the current culture.
            System.DateTime? f = from == null ? (System.DateTime?)null : System.DateTime.Parse(from);

            Assert.Equal(decimal.Parse(months), DALRIVO_common.calcKoki(f, System.DateTime.Parse(to)));
        }

        /// <summary>
        /// An underscore before a digit is doubled so that the digit shows as text instead of
        /// marking an access key. A pair already doubled is kept, three become four, and an
        /// underscore before a letter is left alone.
        /// </summary>
        [Theory]
        [InlineData("_1 開く", "__1 開く")]
        [InlineData("__1 開く", "__1 開く")]
        [InlineData("___2", "____2")]
        [InlineData("_A", "_A")]
        public void AccessKeyUnderscoresBeforeDigitsAreDoubled(string input, string expected)
        {
            Assert.Equal(expected, EsClientUtility.EscapeAccessKey(input));
        }
    }
}
