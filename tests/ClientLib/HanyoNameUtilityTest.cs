/*
 * Checks how rows are picked from a flat name list by category and sorted by DISP_NO, with or
 * without a blank first row.
 */
using System.Linq;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.ClientLib
{
    public class HanyoNameUtilityTest
    {
        /// <summary>
        /// The rows are out of display order and span three categories, so both the filtering and
        /// the sorting show in the results.
        /// </summary>
        private static readonly UdtHanyoNameRet[] all =
        {
            new UdtHanyoNameRet { CATEGORY_NO = 90, HANYO_MEISHO_KBN = 1, HANYO_NM = "切下", DISP_NO = 2 },
            new UdtHanyoNameRet { CATEGORY_NO = 80, HANYO_MEISHO_KBN = 0, HANYO_NM = "オープン", DISP_NO = 1 },
            new UdtHanyoNameRet { CATEGORY_NO = 90, HANYO_MEISHO_KBN = 0, HANYO_NM = "切上", DISP_NO = 1 },
            new UdtHanyoNameRet { CATEGORY_NO = 100, HANYO_MEISHO_KBN = 5, HANYO_NM = "見出し", DISP_NO = 0 },
        };

        [Fact]
        public void NamesOfTheGivenCategoriesComeInDisplayOrder()
        {
            // true puts a blank entry first, with a null name and a null CATEGORY_NO. Category 90
            // then gives 切上 (DISP_NO 1) before 切下 (DISP_NO 2).
            var one = HanyoNameUtility.GetHanyoNameList(all, 90, true).ToArray();
            Assert.Equal(new[] { null, "切上", "切下" }, one.Select(x => x.HANYO_NM));
            Assert.Null(one[0].CATEGORY_NO);

            // With categories 80 and 90, the three rows come back as category then DISP_NO, and
            // category 100 is left out.
            var several = HanyoNameUtility.GetHanyoNameList(all, new[] { 80, 90 }, false);
            Assert.Equal(new[] { "オープン", "切上", "切下" }, several.Select(x => x.HANYO_NM));
        }
    }
}
