/*
 * Converts values between their stored and displayed forms. ChangeArea divides an area by a
 * configured rate and passes the result to EffectiveDigit. DbToTextShumokuCode and
 * TextToDbShumokuCode map between a stored code whose second character is a letter and a displayed
 * code whose letter becomes a two-digit number. The methods share no state.
 */
using System;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 値の変更ユーティリティ
    /// </summary>
    public static class ChangeValueUtility
    {
        /// <summary>
        /// 「平方M」に変更
        /// </summary>
        /// <param name="area">変換前の面積</param>
        /// <returns>「平方M」の値</returns>
        public static decimal? ChangeArea(decimal? area)
        {
            decimal? answer = null;

            // A null area stays null, and the rate string from Values is parsed on every call.
            if (area != null)
            {
                answer = area / decimal.Parse(Values.CHANGE_AREA_RATE);
                answer = CommonUtility.EffectiveDigit(answer, 2);
            }

            return answer;
        }

        /// <summary>
        /// 項目コードの変更　Dbから通常表示時
        /// </summary>
        /// <param name="shumokuCd">項目コード</param>
        /// <returns>3桁のコード</returns>
        public static string DbToTextShumokuCode(string shumokuCd)
        {
            string text = string.Empty;
            
            // Blank input gives empty text. A one-character code, or one whose second character is
            // a digit, is returned trimmed but otherwise unchanged.
            if (string.IsNullOrWhiteSpace(shumokuCd) ||
                shumokuCd.Trim().Length == 1 ||
                char.IsNumber(Convert.ToChar(shumokuCd.Trim().Substring(1, 1))))
            {
                text = string.IsNullOrWhiteSpace(shumokuCd) ? string.Empty : shumokuCd.TrimStart().TrimEnd();
            }
            else
            {
                // The letter's char code minus 55 gives its number. For example, "1a" becomes 'A',
                // which is 65, so the result is "110". Characters after the second are dropped.
                text = shumokuCd.Trim().Substring(0, 1) + (Convert.ToChar(shumokuCd.Trim().Substring(1, 1).ToUpper())-55).ToString();
            }
            
            return text;
        }

        /// <summary>
        /// 項目コードの変更　Textからテーブル格納時
        /// </summary>
        /// <param name="shumokuCd">項目コード</param>
        /// <returns>テーブル格納用のコード</returns>
        public static string TextToDbShumokuCode(string shumokuCd)
        {
            string text = string.Empty;

            if (shumokuCd == null)
            {
                return text;
            }
            else if (shumokuCd.Trim().Length <= 2)
            {
                // Codes of two characters or fewer after trimming are returned untrimmed.
                text = shumokuCd;
            }
            else
            {
                int num = 0;
                // The second and third characters become the char with code num+55. For example,
                // "110" gives 65, so the result is "1A". If those characters do not parse as a
                // number, only the first character is kept.
                if (int.TryParse(shumokuCd.Trim().Substring(1, 2), out num))
                {
                    text = shumokuCd.Trim().Substring(0, 1) + Convert.ToChar(num + 55).ToString();
                }
                else
                {
                    text = shumokuCd.Trim().Substring(0, 1);
                }
            }

            return text;
        }
    }
}
