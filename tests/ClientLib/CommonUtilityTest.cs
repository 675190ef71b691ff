/*
 * Exercises the shared number, string, copy and file helpers through their public calls. It covers
 * EffectiveDigit rounding modes, byte- and character-length checks, range classification, DeepCopy
 * with property-by-property comparison, file name cleaning, and zip round trips through temporary
 * folders. Each test builds its own data, so no state passes between them. The zip test creates
 * its own directories and deletes them at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Xunit;
using T = SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE;

namespace Tests.ClientLib
{
    public class CommonUtilityTest
    {
        /// <summary>
        /// Each row gives input text, decimal places, rounding type and expected invariant text.
        /// Rows that look alike separate the modes: ROUND_UP moves -987.61 away from zero to -988,
        /// while Ceiling moves -800.2 toward positive to -800. BANKERS_ROUNDING takes 2.5 to the
        /// even 2, and NONE cuts 0.123456 to 0.1234 rather than rounding it to 0.1235.
        /// </summary>
        [Theory]
        [InlineData("987.65", 0, T.ROUNDING, "988")]
        [InlineData("-987.5", 0, T.ROUND, "-988")]
        [InlineData("987.61", 0, T.ROUNDING_UP, "988")]
        [InlineData("-987.61", 0, T.ROUND_UP, "-988")]
        [InlineData("987.69", 0, T.ROUNDING_DOWN, "987")]
        [InlineData("-987.69", 0, T.TRUNCATION, "-987")]
        [InlineData("0.123456", 4, T.NONE, "0.1234")]
        [InlineData("2.5", 0, T.BANKERS_ROUNDING, "2")]
        [InlineData("800.2", 0, T.Ceiling, "801")]
        [InlineData("-800.2", 0, T.Ceiling, "-800")]
        [InlineData("-800.2", 0, T.Floor, "-801")]
        [InlineData("12.50", 1, T.TRAIL_ZERO, "12.5")]
        public void EffectiveDigitRoundsToTheGivenDecimals(string value, int digit, T type, string expected)
        {
            // The result is nullable; the .Value below needs every row here to yield a number.
            decimal? result = CommonUtility.EffectiveDigit(decimal.Parse(value), digit, type);

            // Invariant culture keeps the decimal point a dot on any machine. It also shows any
            // trailing zeros the decimal keeps, so TRAIL_ZERO has to turn the parsed 12.50 into
            // 12.5.
            Assert.Equal(expected, result.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ChecksAndCopiesFollowTheRules()
        {
            // The two kanji count two bytes each, so 2×2 + 2 = 6 fits and returns the length. One
            // more letter makes 7 and returns -1.
            Assert.Equal(6, CommonUtility.CheckStrLenB("内訳ab", 6));
            Assert.Equal(-1, CommonUtility.CheckStrLenB("内訳abc", 6));
            // CheckStrLen counts characters, so seven digits against a limit of six gives -1.
            Assert.Equal(-1, CommonUtility.CheckStrLen("1234567", 6));
            // Pieces are cut at 4 bytes without splitting a kanji: each kanji pair fills a piece,
            // and the lone letter is left as the last one.
            Assert.Equal(new List<string> { "内訳", "明細", "a" }, CommonUtility.SplitString("内訳明細a", 4));
            // Zero is below the minimum of 1. The long overload is also callable as an extension,
            // and 10 is over the maximum of 9.
            Assert.Equal(CommonUtility.CHECK_NUM_RANGE_RET.LESS_THAN_MIN_VALUE, CommonUtility.CheckNumRange(0, 1, int.MaxValue));
            Assert.Equal(CommonUtility.CHECK_NUM_RANGE_RET.OVER_THAN_MAX_VALUE, 10L.CheckNumRange(1L, 9L));

            var row = new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K1", HANI_MIN = 0m, UPDATE_CD = "U" };
            // DeepCopy must give a separate instance with equal values, so that later changes to
            // the copy cannot reach the original.
            var copy = row.DeepCopy();
            Assert.NotSame(row, copy);
            Assert.True(CommonUtility.CompareDataObject(row, copy));
            copy.UPDATE_CD = null;
            Assert.False(CommonUtility.CompareDataObject(row, copy));
            // Property names in the list are left out of the comparison, so the null UPDATE_CD no
            // longer makes the rows differ. GetPropertyName takes the name from the lambda.
            Assert.True(CommonUtility.CompareDataObject(row, copy, new List<string> { CommonUtility.GetPropertyName(() => row.UPDATE_CD) }));
        }

        /// <summary>
        /// The general-expense sheet's save (F010_030 doSave) copies the rows it picked with a query before it changes
        /// their kind for the request, so the sheet's own rows keep theirs.
        /// </summary>
        [Fact]
        public void AQueryOfRowsIsCopiedRowByRow()
        {
            var rows = new List<UdtMstHasuKbnDetail>
            {
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K1", UPDATE_CD = "U" },
                new UdtMstHasuKbnDetail { HASU_CHOSEI_CD = "K2" },
            };
            // Where gives a lazy query, not a list; DeepCopy must still work on it and copy only
            // the matching row.
            IEnumerable<UdtMstHasuKbnDetail> picked = rows.Where(r => r.UPDATE_CD == "U");

            // ToList makes the copy concrete once; renaming copy[0] afterwards must leave rows[0]
            // as it was.
            List<UdtMstHasuKbnDetail> copy = picked.DeepCopy().ToList();
            copy[0].HASU_CHOSEI_CD = "K9";

            Assert.Single(copy);
            Assert.Equal("K1", rows[0].HASU_CHOSEI_CD);
        }

        [Fact]
        public void ExportFilesAreNamedZippedAndUnzipped()
        {
            // Together the two calls drop the trailing dot and space and turn the slash and colon
            // into their full-width forms.
            Assert.Equal("見積／明細：1.zip", FileUtility.UpdateFileNameZenkaku(FileUtility.UpdateFileName("見積/明細:1.zip. ")));

            DirectoryInfo source = FileUtility.CreateTempDirectory();
            DirectoryInfo target = FileUtility.CreateTempDirectory();
            File.WriteAllText(Path.Combine(source.FullName, "a.txt"), "内訳");
            var zip = new FileInfo(Path.Combine(target.FullName, "a.zip"));

            Assert.True(FileUtility.ZipDirectory(source, zip));
            Assert.True(FileUtility.UnzipFile(zip, Path.Combine(target.FullName, "out")));
            Assert.Equal("内訳", File.ReadAllText(Path.Combine(target.FullName, "out", "a.txt")));
            // A plain text file is not an archive, so unzipping it must answer false rather than
            // throw.
            Assert.False(FileUtility.UnzipFile(new FileInfo(Path.Combine(source.FullName, "a.txt")), target));

            // Recursive deletes remove both temporary folders, including the out folder inside
            // target.
            source.Delete(true);
            target.Delete(true);
        }
    }
}
