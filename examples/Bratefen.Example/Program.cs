/*
 * Console program that exercises the BRATEFEN utilities with fixed inputs and prints each result.
 * It covers a cell-address round trip, building and cleaning sheet and file names, filtering a
 * name list by category, and looking up the domain name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace Bratefen.Example
{
    /// <summary>
    /// BRATEFEN: Excel cell addresses, sheet and file names, name lists and the domain name.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // The address is converted to a Point and back, so both directions show in one line
            // and can be compared with "AB12".
            Point p = ExcelUtility.Alphabet2Point("AB12");
            Console.WriteLine("AB12 -> ({0},{1}) -> {2}", p.X, p.Y, ExcelUtility.Point2Alphabet(p));

            // The input has a repeated "内訳", two names that differ only in width and case, and a
            // name holding a full-width colon, run with bracket-style numbering and a 31-character
            // limit.
            var sheets = ExcelUtility.CreateExcelSheetNameList(
                new List<string> { "内訳", "内訳", "ＳＨＥＥＴ", "sheet", "見積：明細" }, ExcelUtility.EXCEL_SHEET_TYPE.ROUND_BRACKET, 31);
            Console.WriteLine("sheets: " + string.Join(", ", sheets));
            Console.WriteLine("sheet name cleaned: " + ExcelUtility.UpdateExcelSheetName("見積：明細"));
            Console.WriteLine("file name: " + ExcelUtility.UpdateExcelFileName("見積[1].xlsx"));

            // Category 90 has two entries given in reverse DISP_NO order, plus one entry of
            // category 80, so the output shows both filtering and ordering.
            var names = new[]
            {
                new UdtHanyoNameRet { CATEGORY_NO = 90, HANYO_MEISHO_KBN = 1, HANYO_NM = "切下", DISP_NO = 2 },
                new UdtHanyoNameRet { CATEGORY_NO = 90, HANYO_MEISHO_KBN = 0, HANYO_NM = "切上", DISP_NO = 1 },
                new UdtHanyoNameRet { CATEGORY_NO = 80, HANYO_MEISHO_KBN = 0, HANYO_NM = "オープン", DISP_NO = 1 },
            };
            foreach (var name in HanyoNameUtility.GetHanyoNameList(names, 90, true))
            {
                Console.WriteLine("category 90: [{0}] {1}", name.HANYO_MEISHO_KBN, name.HANYO_NM);
            }

            // The ?? prints a fallback text when GetDomainName returns null.
            Console.WriteLine("domain: " + (DomainUtility.GetDomainName() ?? "(none: netapi32 is a Windows API)"));
        }
    }
}
