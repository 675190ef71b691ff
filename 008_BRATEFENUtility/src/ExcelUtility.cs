/*
 * Helpers for names and files handed to Excel. They convert between A1-style cell text and
 * zero-based Points, check and strip characters that sheet names refuse, and replace brackets in
 * file names. The three CreateExcelSheetName methods share one flow: hold back room for a numeric
 * suffix, truncate each name, and test it against the names already chosen. That test goes through
 * ContainsForSheetName, which compares normalized forms, so names that differ only in case, width
 * or circled digits clash. RecalcExcelFile opens and saves a workbook in a hidden Excel instance
 * through COM automation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// Excel操作時に使用するクラス
    /// </summary>
    public class ExcelUtility
    {
        /// <summary>
        /// Excelシート名に使用できない文字
        /// </summary>
        private const string EXCEL_SHEET_NG_CHAR = ":\\?[]/*：￥？［］／＊";

        /// <summary>
        /// Excelファイル名にそのままでは使用できない文字
        /// </summary>
        private const string EXCEL_FILE_NG_CHAR = "[]";

        /// <summary>
        /// Excelファイル名使用禁止文字を置換する文字
        /// </summary>
        private const string EXCEL_FILE_REP_CHAR = "()";

        #region アルファベットと数値の相互変換

        /// <summary>
        /// アルファベットと数値の変換
        /// </summary>
        /// <param name="target">変換対象文字列</param>
        /// <returns>変換した値</returns>
        public static Point Alphabet2Point(string target)
        {
            // Empty input returns (0,0), which is also what "A1" yields.
            Point retPoint = new Point() { X = 0, Y = 0 };

            if (string.IsNullOrEmpty(target))
            {
                return retPoint;
            }

            string upperString = target.ToUpper();
            StringBuilder sbAlphabet = new StringBuilder();
            StringBuilder sbNumber = new StringBuilder();

            // Letters and digits are gathered separately wherever they appear and everything else
            // is dropped. So "b$3" and "3B" both give column B, row 3.
            string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string number = "1234567890";

            foreach (char c in upperString)
            {
                if (alphabet.IndexOf(c) >= 0)
                {
                    sbAlphabet.Append(c);
                }

                if (number.IndexOf(c) >= 0)
                {
                    sbNumber.Append(c);
                }
            }

            // Base 26 with digits 1 to 26, since 'A' is 0x41. For "AB" the sum is 1*26 + 2 = 28,
            // and subtracting 1 below makes X = 27.
            int index = sbAlphabet.Length - 1;

            foreach (char c in sbAlphabet.ToString())
            {
                retPoint.X += (c - 0x40) * (int)Math.Pow(26, index--);
            }

            retPoint.X -= 1;
            // Text without digits, such as "AB", makes int.Parse throw; row "0" gives Y = -1.
            retPoint.Y = int.Parse(sbNumber.ToString()) - 1;

            return retPoint;
        }

        /// <summary>
        /// アルファベットと数値の変換
        /// </summary>
        /// <param name="target">変換対象座標</param>
        /// <returns>変換した値</returns>
        public static string Point2Alphabet(Point target)
        {
            string retString = string.Empty;

            // Inverse of Alphabet2Point. Zero-based (27, 4) becomes column 28, which is "AB", and
            // row 5, giving "AB5".
            string x = Int2Alphabet(target.X + 1);
            string y = (target.Y + 1).ToString();

            retString = string.Format("{0}{1}", new object[] { x, y });

            return retString;
        }

        /// <summary>
        /// アルファベットと数値の変換
        /// </summary>
        /// <param name="target">変換対象数値</param>
        /// <returns>変換した値</returns>
        public static string Int2Alphabet(int target)
        {
            string retString = string.Empty;

            // Zero passes this check and yields "Z": its remainder 0 is read as 26, and the
            // recursive call on -1 returns empty.
            if (target < 0)
            {
                return retString;
            }

            int amari = target % 26;

            // Columns have no zero digit, so a remainder of 0 is read as 26 ('Z'). For 52 that
            // gives "Z" with (52-26)/26 = 1 left over, so the result is "AZ".
            amari = amari == 0 ? 26 : amari;
            retString = ((char)(amari + 0x40)).ToString();

            // Recursion stops once the value left is a single digit from 1 to 26.
            if (target == amari)
            {
                return retString;
            }

            // The digit is subtracted before dividing, which keeps the 1-to-26 digit system exact.
            // Higher digits are put in front.
            return Int2Alphabet((target - amari) / 26) + retString;
        }

        #endregion

        #region Excelシート操作

        #region 列挙型定義

        /// <summary>
        /// Excelシート名重複時の命名ルール
        /// </summary>
        public enum EXCEL_SHEET_TYPE
        {
            /// <summary>
            /// 丸カッコ付加型（例：ORG_NAME(1)）
            /// </summary>
            ROUND_BRACKET,

            /// <summary>
            /// 下線付加型（例：ORG_NAME_1）
            /// </summary>
            UNDER_SCORE,
        }

        #endregion

        #region Excelシート名で使用禁止文字の判定＆アップデート

        /// <summary>
        /// Excelのシート名に使用禁止文字がないか判定する
        /// </summary>
        /// <param name="target">シート名</param>
        /// <returns>true：問題なし／false：使用禁止文字あり</returns>
        public static bool CheckExcelSheetName(string target)
        {
            bool retFlag = true;
            // Null or empty is reported as unusable, the same as a name with a refused character.
            if (string.IsNullOrEmpty(target))
            {
                retFlag = false;
                return retFlag;
            }

            foreach (char specialChar in target)
            {
                // The constant holds the ASCII characters and their full-width counterparts, so
                // both forms are refused.
                if (EXCEL_SHEET_NG_CHAR.IndexOf(specialChar) >= 0)
                {
                    retFlag = false;
                    break;
                }
            }

            return retFlag;
        }

        /// <summary>
        /// Excelのシート名に使用できない文字が使われている場合、削除して返す
        /// </summary>
        /// <param name="target">シート名</param>
        /// <returns>Excelシート名に使用できない文字が削除された値</returns>
        public static string UpdateExcelSheetName(string target)
        {
            string retStr = string.Empty;

            // Null or empty input gives an empty string, never null.
            if (string.IsNullOrEmpty(target))
            {
                return retStr;
            }

            retStr = target;

            for (int i = 0; i < EXCEL_SHEET_NG_CHAR.Length; i++)
            {
                // Each listed character is removed in turn. The result can be empty, e.g. "[]"
                // becomes "", and no length limit is applied here.
                retStr = retStr.Replace(EXCEL_SHEET_NG_CHAR.Substring(i, 1), string.Empty);
            }

            return retStr;
        }
        #endregion

        #region 同一名Excelシートが存在した場合の名称ルール設定

        /// <summary>
        /// Excelシート名の生成(重複時処理の追加)
        /// </summary>
        /// <param name="target">起点となるDictionary</param>
        /// <param name="type">重複時の命名ルール</param>
        /// <param name="maxLength">Excelで使用できる文字数上限</param>
        /// <returns>起点となるDictionaryと同じNOキーで、Valueに利用可能なシート名が代入されたDictionary</returns>
        public static IDictionary<long, string> CreateExcelSheetName(IDictionary<long, string> target, EXCEL_SHEET_TYPE type, int maxLength)
        {
            // Returns null for null or empty input, for any null or empty value, or for an
            // out-of-range maxLength. Otherwise each key of target gets exactly one name, unless
            // the clash loop throws.
            Dictionary<long, string> retDic = null;

            //引数チェック
            if (target == null || target.Count == 0)
            {
                return retDic;
            }

            //空のシート名が含まれていた場合はnullを返す
            if (target.Values.Any(value => value == null || value == string.Empty))
            {
                return retDic; 
            }

            //重複時に付加する文字の文字数
            int sheetNameMaxLength = 0;
            string sheetMarkFormat = string.Empty;

            //命名ルールごとの付加文字数と書式を特定
            switch (type)
            {
                //「シートネーム最大バイト数 - (5)」が文字数制限
                case EXCEL_SHEET_TYPE.ROUND_BRACKET:
                    // Five characters are held back for a suffix up to "(999)", since the appended
                    // counter below stops at 999. The underscore form needs four, up to "_999".
                    sheetNameMaxLength = 5;
                    sheetMarkFormat = "({0})";
                    break;
                //「シートネーム最大バイト数 - _1」が文字数制限
                case EXCEL_SHEET_TYPE.UNDER_SCORE:
                    sheetNameMaxLength = 4;
                    sheetMarkFormat = "_{0}";
                    break;
                // Any other enum value leaves a reserve of 0 and an empty format. A clashing name
                // is then retried unchanged until the 1000th pass throws.
                default:
                    break;
            }

            //引数.渡されたMax文字数から付加文字数を引く。シートネーム最大文字数（31）を超えていた場合はnullを返す
            if (maxLength - sheetNameMaxLength < 1 || maxLength > 31)
            {
                return null;
            }

            maxLength -= sheetNameMaxLength;

            retDic = new Dictionary<long, string>();

            // Keys are visited in ascending order, so the name with the smallest key keeps its
            // plain form when names clash, whatever the insertion order.
            IDictionary<long, string> orderedList = new SortedDictionary<long, string>(target);
            string tempStr = string.Empty;
            string sheetStr = string.Empty;

            //起点Dictionary.Key順に存在チェック
            foreach (KeyValuePair<long, string> item in orderedList)
            {
                tempStr = item.Value;

                //文字列がMax超であった場合は切り捨て
                if (tempStr.Length > maxLength)
                {
                    // Truncation happens before the clash test, so two long names that share their
                    // first maxLength characters become duplicates.
                    tempStr = tempStr.Substring(0, maxLength);
                }

                // The test is normalized, so "Sheet" and "ＳＨＥＥＴ" count as the same name.
                if (!ContainsValueForSheetName(retDic, tempStr))
                {
                    retDic.Add(item.Key, tempStr);
                }
                else
                {
                    int dupCntPos = -1;

                    //丸カッコ付加型の場合は丸カッコの位置を、下線付加型の場合は下線の位置を取得する
                    switch (type)
                    {
                        case EXCEL_SHEET_TYPE.ROUND_BRACKET:
                            // Only the first '(' is used. In "A(b)(2)" the counter text is "b)(2",
                            // which is not a number, so the name goes to the appending branch.
                            dupCntPos = tempStr.IndexOf("(");
                            break;
                        case EXCEL_SHEET_TYPE.UNDER_SCORE:
                            dupCntPos = tempStr.IndexOf("_");
                            break;
                    }

                    if (dupCntPos >= 0)
                    {
                        string dupStr = string.Empty;

                        //丸カッコ付加型の場合は閉じカッコを除いたカッコ以降の文字列を、下線付加型は下線以降の文字列を格納
                        if (type == EXCEL_SHEET_TYPE.ROUND_BRACKET)
                        {
                            // For "Sales(2)" the text after '(' is "2)", and trimming closing
                            // brackets leaves "2".
                            dupStr = tempStr.Substring(dupCntPos + 1).TrimEnd(")".ToCharArray());
                        }
                        else
                        {
                            dupStr = tempStr.Substring(dupCntPos + 1);
                        }

                        int iDupNo;

                        //シートネームNo取得
                        if (int.TryParse(dupStr, out iDupNo))
                        {
                            // A name that already ends in a number is incremented in place, e.g. a
                            // duplicate "Sales(2)" becomes "Sales(3)". The number keeps rising
                            // until the name is not already in use.
                            do
                            {
                                sheetStr = tempStr.Substring(0, dupCntPos) + string.Format(sheetMarkFormat, ++iDupNo);
                            }
                            while (ContainsValueForSheetName(retDic, sheetStr));
                            retDic.Add(item.Key, sheetStr);
                        }
                        else
                        {
                            // A non-numeric tail sends the name to the appending branch below.
                            // Under UNDER_SCORE, "A_b" becomes "A_b_1".
                            dupCntPos = -1;
                        }
                    }

                    //取得できなかった場合
                    if (dupCntPos < 0)
                    {
                        //千件以上の重複はさすがにエラーとする
                        for (int i = 1; i <= 1000; i++)
                        {
                            // The limit is checked before each attempt, so counters 1 to 999 are
                            // tried and the 1000th pass throws.
                            if (i == 1000)
                            {
                                throw new Exception("Duplication of sheet name exceeds the upper limit.");
                            }

                            // The suffix is appended to the truncated name, so the length stays
                            // within the caller's maxLength: 26 + "(999)" = 31.
                            sheetStr = tempStr + string.Format(sheetMarkFormat, i);

                            if (!ContainsValueForSheetName(retDic, sheetStr))
                            {
                                retDic.Add(item.Key, sheetStr);
                                break;
                            }
                        }
                    }
                }
            }

            return retDic;
        }

        /// <summary>
        /// Excelシート名の生成(重複時処理の追加)
        /// </summary>
        /// <param name="target">起点となるDictionary</param>
        /// <param name="type">重複時の命名ルール</param>
        /// <param name="maxLength">Excelで使用できる文字数上限</param>
        /// <returns>起点となるDictionaryと同じKeyで、Valueに利用可能なシート名が代入されたDictionary</returns>
        public static IDictionary<string, string> CreateExcelSheetName(IDictionary<string, string> target, EXCEL_SHEET_TYPE type, int maxLength)
        {
            // Same algorithm as the long-keyed overload, here with string keys.
            Dictionary<string, string> retDic = null;

            //引数チェック
            if (target == null || target.Count == 0)
            {
                return retDic;
            }

            //空のシート名が含まれていた場合はnullを返す
            if (target.Values.Any(value => value == null || value == string.Empty))
            {
                return retDic;
            }

            //重複時に付加する文字の文字数
            int sheetNameMaxLength = 0;
            string sheetMarkFormat = string.Empty;

            //命名ルールごとの付加文字数と書式を特定
            switch (type)
            {
                //「シートネーム最大バイト数 - (5)」が文字数制限
                case EXCEL_SHEET_TYPE.ROUND_BRACKET:
                    sheetNameMaxLength = 5;
                    sheetMarkFormat = "({0})";
                    break;
                //「シートネーム最大バイト数 - _1」が文字数制限
                case EXCEL_SHEET_TYPE.UNDER_SCORE:
                    sheetNameMaxLength = 4;
                    sheetMarkFormat = "_{0}";
                    break;
                default:
                    break;
            }

            //引数.渡されたMax文字数から付加文字数を引く。シートネーム最大文字数（31）を超えていた場合はnullを返す
            if (maxLength - sheetNameMaxLength < 1 || maxLength > 31)
            {
                return null;
            }

            maxLength -= sheetNameMaxLength;

            retDic = new Dictionary<string, string>();

            // SortedDictionary orders string keys with the default comparer, which is
            // culture-sensitive. The visiting order, and so which clashing name stays plain,
            // follows that comparison.
            IDictionary<string, string> orderedList = new SortedDictionary<string, string>(target);
            string tempStr = string.Empty;
            string sheetStr = string.Empty;

            //起点Dictionary.Key順に存在チェック
            foreach (KeyValuePair<string, string> item in orderedList)
            {
                tempStr = item.Value;

                //文字列がMax超であった場合は切り捨て
                if (tempStr.Length > maxLength)
                {
                    tempStr = tempStr.Substring(0, maxLength);
                }

                // Each candidate is compared with the names already placed in retDic, so a later
                // key never displaces an earlier one.
                if (!ContainsValueForSheetName(retDic, tempStr))
                {
                    retDic.Add(item.Key, tempStr);
                }
                else
                {
                    int dupCntPos = -1;

                    //丸カッコ付加型の場合は丸カッコの位置を、下線付加型の場合は下線の位置を取得する
                    switch (type)
                    {
                        case EXCEL_SHEET_TYPE.ROUND_BRACKET:
                            dupCntPos = tempStr.IndexOf("(");
                            break;
                        case EXCEL_SHEET_TYPE.UNDER_SCORE:
                            dupCntPos = tempStr.IndexOf("_");
                            break;
                    }

                    if (dupCntPos >= 0)
                    {
                        string dupStr = string.Empty;

                        //丸カッコ付加型の場合は閉じカッコを除いたカッコ以降の文字列を、下線付加型は下線以降の文字列を格納
                        if (type == EXCEL_SHEET_TYPE.ROUND_BRACKET)
                        {
                            dupStr = tempStr.Substring(dupCntPos + 1).TrimEnd(")".ToCharArray());
                        }
                        else
                        {
                            dupStr = tempStr.Substring(dupCntPos + 1);
                        }

                        int iDupNo;

                        //シートネームNo取得
                        if (int.TryParse(dupStr, out iDupNo))
                        {
                            // Same in-place increment as the long-keyed overload, repeated until
                            // the new name is not already in use.
                            do
                            {
                                // The bracket or underscore and everything after it are replaced,
                                // so "Sales_2" under UNDER_SCORE becomes "Sales_3".
                                sheetStr = tempStr.Substring(0, dupCntPos) + string.Format(sheetMarkFormat, ++iDupNo);
                            }
                            while (ContainsValueForSheetName(retDic, sheetStr));
                            retDic.Add(item.Key, sheetStr);
                        }
                        else
                        {
                            dupCntPos = -1;
                        }
                    }

                    //取得できなかった場合
                    if (dupCntPos < 0)
                    {
                        //千件以上の重複はさすがにエラーとする
                        for (int i = 1; i <= 1000; i++)
                        {
                            if (i == 1000)
                            {
                                throw new Exception("Duplication of sheet name exceeds the upper limit.");
                            }

                            // With the reserve held back earlier, the appended name still fits
                            // within the caller's maxLength.
                            sheetStr = tempStr + string.Format(sheetMarkFormat, i);

                            if (!ContainsValueForSheetName(retDic, sheetStr))
                            {
                                retDic.Add(item.Key, sheetStr);
                                break;
                            }
                        }
                    }
                }
            }

            return retDic;
        }

        /// <summary>
        /// Excelシート名の生成(重複時処理の追加)
        /// </summary>
        /// <param name="target">起点となるList</param>
        /// <param name="type">重複時の命名ルール</param>
        /// <param name="maxLength">Excelで使用できる文字数上限</param>
        /// <returns>起点となるListと同じ順で、利用可能なシート名が格納されたList</returns>
        public static IList<string> CreateExcelSheetNameList(List<string> target, EXCEL_SHEET_TYPE type, int maxLength)
        {
            // Unlike the dictionary overloads, names keep the list order, and the result has one
            // entry per input at the same index.
            List<string> retList = null;

            //引数チェック
            if (target == null || target.Count == 0)
            {
                return retList;
            }

            //空のシート名が含まれていた場合はnullを返す
            if (target.Any(value => value == null || value == string.Empty))
            {
                return retList;
            }

            //重複時に付加する文字の文字数
            int sheetNameMaxLength = 0;
            string sheetMarkFormat = string.Empty;

            //命名ルールごとの付加文字数と書式を特定
            switch (type)
            {
                //「シートネーム最大バイト数 - (5)」が文字数制限
                case EXCEL_SHEET_TYPE.ROUND_BRACKET:
                    sheetNameMaxLength = 5;
                    sheetMarkFormat = "({0})";
                    break;
                //「シートネーム最大バイト数 - _1」が文字数制限
                case EXCEL_SHEET_TYPE.UNDER_SCORE:
                    sheetNameMaxLength = 4;
                    sheetMarkFormat = "_{0}";
                    break;
                default:
                    break;
            }

            //引数.渡されたMax文字数から付加文字数を引く。シートネーム最大文字数（31）を超えていた場合はnullを返す
            if (maxLength - sheetNameMaxLength < 1 || maxLength > 31)
            {
                return null;
            }

            maxLength -= sheetNameMaxLength;

            // Returned names are checked only against earlier results, so the first of two
            // clashing entries keeps its plain form.
            retList =new List<string>();

            string tempStr = string.Empty;
            string sheetStr = string.Empty;

            //起点List順に存在チェック
            for (int i = 0; i < target.Count; i++)
            {
                tempStr = target[i];

                //文字列がMax超であった場合は切り捨て
                if (tempStr.Length > maxLength)
                {
                    tempStr = tempStr.Substring(0, maxLength);
                }

                // Normalized comparison against the names already chosen, in list order.
                if (!ContainsForSheetName(retList, tempStr))
                {
                    retList.Add(tempStr);
                }
                else
                {
                    int dupCntPos = -1;

                    //丸カッコ付加型の場合は丸カッコの位置を、下線付加型の場合は下線の位置を取得する
                    switch (type)
                    {
                        case EXCEL_SHEET_TYPE.ROUND_BRACKET:
                            dupCntPos = tempStr.IndexOf("(");
                            break;
                        case EXCEL_SHEET_TYPE.UNDER_SCORE:
                            dupCntPos = tempStr.IndexOf("_");
                            break;
                        default:
                            break;
                    }

                    if (dupCntPos >= 0)
                    {
                        string dupStr = string.Empty;

                        //丸カッコ付加型の場合は閉じカッコを除いたカッコ以降の文字列を、下線付加型は下線以降の文字列を格納
                        if (type == EXCEL_SHEET_TYPE.ROUND_BRACKET)
                        {
                            dupStr = tempStr.Substring(dupCntPos + 1).TrimEnd(")".ToCharArray());
                        }
                        else
                        {
                            dupStr = tempStr.Substring(dupCntPos + 1);
                        }

                        int iDupNo;

                        //シートネームNo取得
                        if (int.TryParse(dupStr, out iDupNo))
                        {
                            // Here the counter is raised only once. If that name is also taken,
                            // the while loop below keeps going from it.
                            sheetStr = tempStr.Substring(0, dupCntPos) + string.Format(sheetMarkFormat, iDupNo + 1);
                        }
                        else
                        {
                            dupCntPos = -1;
                        }
                    }

                    //取得できなかった場合
                    if (dupCntPos < 0)
                    {
                        //千件以上の重複はさすがにエラーとする
                        for (int j = 1; j <= 1000; j++)
                        {
                            if (j == 1000)
                            {
                                throw new Exception("Duplication of sheet name exceeds the upper limit.");
                            }

                            // When this loop breaks, sheetStr is free and the while loop below is
                            // skipped.
                            sheetStr = tempStr + string.Format(sheetMarkFormat, j);

                            if (!ContainsForSheetName(retList, sheetStr))
                            {
                                break;
                            }
                        }
                    }

                    //生成したシート名も既に存在する場合は、重複しなくなるまで採番し直す
                    while (ContainsForSheetName(retList, sheetStr))
                    {
                        int sheetDupCntPos = -1;

                        //生成したシート名から丸カッコまたは下線の位置を取得する
                        switch (type)
                        {
                            case EXCEL_SHEET_TYPE.ROUND_BRACKET:
                                // The position is read again from the latest candidate, because
                                // sheetStr changes on each pass.
                                sheetDupCntPos = sheetStr.IndexOf("(");
                                break;
                            case EXCEL_SHEET_TYPE.UNDER_SCORE:
                                sheetDupCntPos = sheetStr.IndexOf("_");
                                break;
                            default:
                                break;
                        }

                        if (sheetDupCntPos >= 0)
                        {
                            string dupStr = string.Empty;

                            //丸カッコ付加型の場合は閉じカッコを除いたカッコ以降の文字列を、下線付加型は下線以降の文字列を格納
                            if (type == EXCEL_SHEET_TYPE.ROUND_BRACKET)
                            {
                                dupStr = sheetStr.Substring(sheetDupCntPos + 1).TrimEnd(")".ToCharArray());
                            }
                            else
                            {
                                dupStr = sheetStr.Substring(sheetDupCntPos + 1);
                            }

                            int iDupNo;

                            //シートネームNo取得
                            if (int.TryParse(dupStr, out iDupNo))
                            {
                                sheetStr = sheetStr.Substring(0, sheetDupCntPos) + string.Format(sheetMarkFormat, iDupNo + 1);
                            }
                            else
                            {
                                dupCntPos = -1;
                            }
                        }

                        //取得できなかった場合
                        if (dupCntPos < 0)
                        {
                            //千件以上の重複はさすがにエラーとする
                            for (int j = 1; j <= 1000; j++)
                            {
                                if (j == 1000)
                                {
                                    throw new Exception("Duplication of sheet name exceeds the upper limit.");
                                }

                                sheetStr = sheetStr + string.Format(sheetMarkFormat, j);

                                if (!ContainsForSheetName(retList, sheetStr))
                                {
                                    break;
                                }
                            }
                        }
                    }
                    
                    // In this branch the name added is the final sheetStr, which the loop above
                    // has left free under the normalized comparison.
                    retList.Add(sheetStr);
                }
            }

            return retList;
        }

        /// <summary>
        /// 小文字と大文字や半角全角違いでも同一とみなされるため、
        /// 正規化した上でシート名の存在チェックを行う
        /// </summary>
        /// <param name="checkdic">シート名が入っているDictionary</param>
        /// <param name="searchStr">確認する文字列</param>
        /// <returns>trueの場合は、そのSheetNameは存在している</returns>
        public static bool ContainsValueForSheetName(Dictionary<long, string> checkdic, string searchStr)
        {
            // Copies the values and delegates, so the dictionary is left unchanged and its order
            // does not matter.
            List<string> checkList = checkdic.Values.ToList();
            return ContainsForSheetName(checkList, searchStr);
        }

        /// <summary>
        /// 小文字と大文字、半角全角違い、全てを正規化して
        /// シート名の存在チェックを行う
        /// </summary>
        /// <param name="checkdic">シート名が入っているDictionary</param>
        /// <param name="searchStr">確認する文字列</param>
        /// <returns>trueの場合は、そのSheetNameは存在している</returns>
        public static bool ContainsValueForSheetName(Dictionary<string, string> checkdic, string searchStr)
        {
            // String-keyed counterpart of the overload above, with the same normalized test.
            List<string> checkList = checkdic.Values.ToList();
            return ContainsForSheetName(checkList, searchStr);
        }

        /// <summary>
        /// 小文字と大文字、半角全角違い、全てを正規化して
        /// シート名の存在チェックを行う
        /// </summary>
        /// <param name="checklist">シート名が入っているList</param>
        /// <param name="searchStr">確認する文字列</param>
        /// <returns>trueの場合は、そのSheetNameは存在している</returns>
        public static bool ContainsForSheetName(List<string> checklist, string searchStr)
        {
            // Works on a copy so the caller's list keeps its original spellings. Every entry is
            // normalized again on each call, so each check costs time in proportion to the list
            // size.
            List<string> checkList = new List<string>(checklist);

            //比較対象側の文字列を正規化する
            for (int i = 0; i < checkList.Count; i++)
            {
                string tempStr = checkList[i];
                checkList[i] = convertStrForSheetNameCheck(tempStr);
            }

            //確認する文字列も正規化
            searchStr = convertStrForSheetNameCheck(searchStr);

            // List.Contains compares the normalized forms ordinally. So "ＳＨＥＥＴ①" and "sheet1"
            // match.
            return checkList.Contains(searchStr);
        }

        /// <summary>
        /// 文字列をSheetName確認用に正規化する
        /// </summary>
        /// <param name="targetStr">正規化したい文字列</param>
        /// <returns>正規化した文字列</returns>
        private static string convertStrForSheetNameCheck(string targetStr)
        {
            // One dash-like character is replaced by the katakana long-vowel mark so the two
            // spellings compare equal.
            targetStr = targetStr.Replace("―", "ー");

            //丸数字を数字に変換する
            targetStr = targetStr.Replace("①", "1");
            targetStr = targetStr.Replace("②", "2");
            targetStr = targetStr.Replace("③", "3");
            targetStr = targetStr.Replace("④", "4");
            targetStr = targetStr.Replace("⑤", "5");
            targetStr = targetStr.Replace("⑥", "6");
            targetStr = targetStr.Replace("⑦", "7");
            targetStr = targetStr.Replace("⑧", "8");
            targetStr = targetStr.Replace("⑨", "9");
            // The circled ten becomes two characters, so it matches "10".
            targetStr = targetStr.Replace("⑩", "10");

            // Width is narrowed first and case lowered after, so full-width and upper-case forms
            // end up as the same text.
            targetStr = Microsoft.VisualBasic.Strings.StrConv(targetStr, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
            targetStr = Microsoft.VisualBasic.Strings.StrConv(targetStr, Microsoft.VisualBasic.VbStrConv.Lowercase, 0);

            return targetStr;
        }
        #endregion

        #endregion
        #region Excelファイル操作

        #region Excelファイル名の禁止文字列判定

        /// <summary>
        /// Excelのファイル名に使用禁止文字がないか判定する
        /// </summary>
        /// <param name="target">ファイル名</param>
        /// <returns>true：問題なし／false：使用禁止文字あり</returns>
        /// <remarks>シート名と同様の判定とする</remarks>
        public static bool CheckExcelFileName(string target)
        {
            // Uses the sheet-name character set. So '[' and ']' are refused here even though
            // UpdateExcelFileName can replace them.
            bool retFlag = true;

            if (string.IsNullOrEmpty(target))
            {
                retFlag = false;
                return retFlag;
            }

            foreach (char specialChar in target)
            {
                if (EXCEL_SHEET_NG_CHAR.IndexOf(specialChar) >= 0)
                {
                    retFlag = false;
                    break;
                }
            }

            return retFlag;
        }
        #endregion

        #region ファイル名の修正

        /// <summary>
        /// Excelのファイル名をそのままでは使用できない文字を使えるように置換して返す
        /// </summary>
        /// <param name="target">ファイル名</param>
        /// <returns>Excelファイル名にそのままでは使用できない文字が置換された値</returns>
        /// <remarks>
        /// 角カッコを丸カッコに置換する
        /// </remarks>
        public static string UpdateExcelFileName(string target)
        {
            string retStr = string.Empty;

            if (string.IsNullOrEmpty(target))
            {
                return retStr;
            }

            retStr = target;

            for (int i = 0; i < EXCEL_FILE_NG_CHAR.Length; i++)
            {
                // Characters map by position, '[' to '(' and ']' to ')', so both constants must
                // keep the same length and order.
                retStr = retStr.Replace(EXCEL_FILE_NG_CHAR.Substring(i, 1), EXCEL_FILE_REP_CHAR.Substring(i, 1));
            }

            return retStr;
        }
        #endregion

        #region 再計算

        /// <summary>
        /// Excelを非表示で起動し、ファイルを開いて保存することで再計算する
        /// </summary>
        /// <param name="excelFile">excelファイル</param>
        /// <returns>true：再計算して保存した／false：Excelが無い、開けない、保存できない</returns>
        public static bool RecalcExcelFile(FileInfo excelFile)
        {
            // All three references start null so that finally releases only the objects actually
            // obtained.
            Microsoft.Office.Interop.Excel.Application objExcel = null;
            Microsoft.Office.Interop.Excel.Workbooks objBooks = null;
            Microsoft.Office.Interop.Excel.Workbook objBook = null;

            try
            {
                //excelアプリケーションをCLSIDでオブジェクト化
                objExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                //非表示
                objExcel.Visible = false;
                // No hidden save prompt can hold up the quit in finally, as for a book an error left open.
                objExcel.DisplayAlerts = false;

                //Excelオブジェクト配下のBooksをオブジェクト化
                objBooks = objExcel.Workbooks;
                //Excelファイルを開く
                objBook = objBooks.Open(excelFile.FullName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                //Excelファイルを保存
                objBook.Save();
                //関数計算が更新されないことがある為２回保存する
                objBook.Save();
                //Bookを閉じる
                objBook.Close(Missing.Value, Missing.Value, Missing.Value);
                //Booksを閉じる
                objBooks.Close();
                // True means that both saves and both closes completed without an exception.
                return true;
            }
            catch 
            {
                // Any failure from creation to closing returns false, and cleanup still runs in
                // finally.
                return false;
            }
            finally
            {
                // Cleanup errors are swallowed so they cannot replace the method's return value.
                try
                {
                    //参照を解放
                    if (objBook != null)
                    {
                        // The workbook and the Workbooks collection are released before the
                        // application, child objects first.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objBook);
                    }
                    if (objBooks != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objBooks);
                    }
                    //Excelの終了
                    if (objExcel != null)
                    {
                        // Quit runs on failure paths too, ending the hidden instance this method
                        // started.
                        objExcel.Quit();
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objExcel);
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        #endregion
    }
}
