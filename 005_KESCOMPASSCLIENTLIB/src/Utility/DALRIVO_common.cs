/*
 * Quote and property-code helpers for screen logic. One instance method decides from the last
 * character whether a property code marks an editable quote, and another treats a quote with no
 * work number as common. Static methods split a code into its first six and last two characters,
 * turn full-width letters and digits into half-width upper case, and check project or property
 * input, giving back the first error message. calcKoki turns a date range into a length in months
 * with one decimal. Only checkPjBuken writes back through a ref argument; the other methods work
 * on their inputs alone.
 */
using System;
using System.Text.RegularExpressions;

namespace K_ESCOMPASS_CLIENT_LIB.Utility
{
    /// <summary>
    /// FJTで利用する共通クラス
    /// </summary>
    public class DALRIVO_common
    {
        #region 見積編集関連
        /// <summary>
        /// 編集対象を指定した見積コードチェック
        /// </summary>
        /// <param name="Buken_code_txt">物件コード</param>
        /// <returns>対象の場合はTrue</returns>
        public bool IsTeiBuken_DALRIVO(string Buken_code_txt)
        {
            // Null or empty codes are never targets.
            if (string.IsNullOrEmpty(Buken_code_txt))
            {
                return false;
            }

            // Only the last character counts: "12345A" gives true and "123456" gives false,
            // whatever comes before it.
            char _tan =Buken_code_txt[Buken_code_txt.Length - 1];
            if (Char.IsDigit(_tan))
            {
                //数字だけで構成されている
                return false;
            }
            else
            {
                //文字列が含まれている
                return true;
            }
        }
        /// <summary>
        /// 工事を分けない（工事番号の無い）共通の見積か
        /// </summary>
        /// <param name="node">選択ノード</param>
        /// <param name="koujiNo">工事番号</param>
        /// <returns>工事番号が無い時はTrue</returns>
        public bool IsCommon_DALRIVO(object node, int? koujiNo)
        {
            // Only the work number is looked at; a null number marks the quote as common to the
            // whole job.
            return koujiNo == null;
        }
        #endregion

        #region 物件コード分割(画面処理部から分割)
        /// <summary>
        /// 登録時の物件コード分割
        /// <param name="bukenCd">物件コード</param>
        /// <param name="bukenCd6">物件コード前6桁</param>
        /// <param name="bukenCd2">物件コード後2桁(※ない場合はnull)</param>
        /// </summary>
        public static void BukenCodeSplit(string bukenCd, ref string bukenCd6, ref string bukenCd2)
        {
            // Codes of six characters or fewer go whole into the first part with no suffix;
            // "12345678" splits into "123456" and "78".
            if (bukenCd.Length <= 6)
            {
                bukenCd6 = bukenCd;
                bukenCd2 = null;
            }
            else
            {
                bukenCd6 = bukenCd.Substring(0, 6);
                bukenCd2 = bukenCd.Substring(6, 2);
            }
        }

        #endregion

        #region 物件コード変換(CM10100.FJTから移行)

        /// <summary>
        /// 物件コード 全角→半角変換
        /// </summary>
        /// <param name="upCodeTxt">物件コード</param>
        /// <returns>半角物件コード</returns>
        public static string ConvertBukenCd(string upCodeTxt)
        {
            string bukenCodeTxt;
            // Upper-casing comes first so that full-width lower-case letters also end up upper
            // case. Each matched full-width character then moves down by 65248, which maps it onto
            // its ASCII form ('Ａ' to 'A', '０' to '0'). Full-width characters outside this range
            // are left as they are.
            string pattern = "[Ａ-Ｚａ-ｚ０-９]";           //全角英数字

            // 英字を大文字に変換
            upCodeTxt = upCodeTxt.ToUpper();

            //全角 → 半角変換
            bukenCodeTxt = (Regex.Replace(upCodeTxt, pattern, m => ((Char)(m.Value[0] - 65248)).ToString()));              //全角－半角＝65248

            return bukenCodeTxt;
        }

        /// <summary>
        /// プロジェクト/物件 インプットチェック
        /// </summary>
        /// <param name="pjBkKbn">コード区分(0PJ/１物件)</param>
        /// <param name="CodeTxt">PJ/物件コード</param>
        /// <param name="pjBukenName">プロジェクト/見積名</param>
        /// <param name="errorCd">エラーメッセージ</param>
        /// <returns>True:チェック成功、False：チェック失敗</returns>
        public static bool checkPjBuken(int pjBkKbn, string CodeTxt, string pjBukenName, ref string errorCd)
        {
            /* チェック処理 */
            if (pjBkKbn == 0)
            {
                //プロジェクトコード
                if (string.IsNullOrWhiteSpace(CodeTxt))
                {
                    // Checks run in order and the first failure sets errorCd and returns, so only
                    // one message comes back. errorCd is left unchanged on success.
                    errorCd = "プロジェクトコードを入力してください。";
                    return false;
                }
                if (CodeTxt.Length != 6)
                {
                    errorCd = "プロジェクトコードは、6桁で入力してください。";
                    return false;
                }
            }
            else if (pjBkKbn == 1)
            {
                //物件コード
                if (string.IsNullOrWhiteSpace(CodeTxt))
                {
                    errorCd = "物件コードを入力してください。";
                    return false;
                }
                char _end = CodeTxt[CodeTxt.Length - 1];
                if (CodeTxt.Length != 8)
                {
                    errorCd = "物件コードは、8桁で入力してください。";
                    return false;
                }
                // The last character must be '0' or an upper-case letter: "1234567A" passes, but
                // "1234567a" and "12345671" fail. Lower-case input therefore needs ConvertBukenCd
                // first.
                if (!(CodeTxt.EndsWith("0")) && !Char.IsUpper(_end))
                {
                    errorCd = "物件コードの末尾は、0または英字にしてください。";
                    return false;
                }
            }

            //見積名
            if (string.IsNullOrWhiteSpace(pjBukenName))
            {
                // The name is checked for every kind value; a kind other than 0 or 1 skips the
                // code checks and reaches only this one.
                errorCd = "見積名称を入力してください。";
                return false;
            }
            return true;
        }

        #endregion

        #region 希望工期演算処理
        /// <summary>
        /// 希望工期演算処理
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        public static decimal? calcKoki(DateTime? dateFrom, DateTime? dateTo)
        {
            decimal? m_koki = default(decimal?);
            if (!(dateFrom.HasValue && dateTo.HasValue))
            {
                // A missing date on either side gives 0.0 rather than null.
                m_koki = 0.0m;
                return m_koki;
            }

            var fromInitVal = dateFrom.Value;
            var fromAfterDays = DateTime.DaysInMonth(fromInitVal.Year, fromInitVal.Month);
            var toInitVal = dateTo.Value;
            var toAfterDays = DateTime.DaysInMonth(toInitVal.Year, toInitVal.Month);

            var toP1Month = dateTo.Value.AddMonths(-1);
            var toP1AfterDays = DateTime.DaysInMonth(toP1Month.Year, toP1Month.Month);


            // The raw month and day differences are adjusted below according to whether the start
            // falls on the 1st, on the last day of its month, or in between.
            var diffMonth = (dateTo.Value.Year - dateFrom.Value.Year) * 12 + dateTo.Value.Month - dateFrom.Value.Month;
            var diffDay = dateTo.Value.Day - dateFrom.Value.Day;

            if (dateFrom.Value.Day == 1)
            {
                if (dateTo.Value.Day == toAfterDays)
                {
                    // Start on the 1st and end on a month's last day counts whole months: the 1st
                    // to the last day of the month two months later gives 3 months, 0 days, so
                    // 3.0.
                    diffMonth++;
                    diffDay = 0;
                }
                else
                {
                    // Days are counted inclusively: the 1st to the 15th two months later gives 2
                    // months and 15 days, so 2 + 15/31, which rounds to 2.5.
                    diffDay++;
                }
            }
            else if (dateFrom.Value.Day == fromAfterDays)
            {
                if (dateTo.Value.Day == toAfterDays)
                {
                    if (diffMonth >= 1)
                    {
                        diffDay = 0;
                    }
                    else
                    {
                        diffDay = 1;
                    }
                }
                else
                {
                    // Start on the last day of a month and end mid-month: the last day of one
                    // month to the 10th two months later gives 2 - 1 = 1 month and 11 - 1 = 10
                    // days, so 1.3.
                    diffMonth--;
                    diffDay = dateTo.Value.Day + 1;
                    if (diffMonth >= 1)
                    {
                        diffDay--;
                    }

                }
            }
            else
            {
                if (diffDay < 0)
                {
                    if (dateTo.Value.Day < toAfterDays)
                    {
                        diffMonth--;
                        // An end day below the start day borrows the length of the month before
                        // the end. From the 20th to the 19th of the next month, where that earlier
                        // month has 30 days, we get 0 months and 30 - 20 + 19 + 1 = 30 days; that
                        // equals the month length, so it becomes 1 month, 0 days.
                        diffDay = toP1AfterDays - dateFrom.Value.Day + dateTo.Value.Day + 1;

                        if (diffDay == toP1AfterDays)
                        {
                            diffMonth++;
                            diffDay = 0;
                        }
                    }
                    else
                    {
                        diffDay = 0;
                    }
                }
                else
                {
                    diffDay++;
                }
            }

            // Days are always divided by 31, whatever the real month length, and the sum is
            // rounded to one decimal away from zero.
            decimal tmp = Convert.ToDecimal(diffMonth) + (decimal)diffDay / Convert.ToDecimal(31);
            m_koki = Math.Round(tmp, 1, MidpointRounding.AwayFromZero);

            return m_koki;
        }
        #endregion
    }
}
