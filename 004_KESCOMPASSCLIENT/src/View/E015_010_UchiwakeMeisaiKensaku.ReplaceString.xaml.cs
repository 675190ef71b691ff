/*
 * Runs a find-and-replace over individual text fields of a UdtIOMeisaiInf row, driven by the
 * window's checkboxes, text boxes and chikanHohoList, and builds the check-list collections used
 * for selection. Each per-field method turns two checkbox states into CompareOptions and hands its
 * field to updateString. updateString finds kensakuMojiretsu1C.Text with a current-culture compare
 * and swaps each hit for kensakuMojiretsu2C.Text or for the output of replaceString. replaceString
 * applies the chosen method, then converts character classes through chikanJoken and chkKatakana.
 * Every step reads WPF control state directly, so calls must come from the window's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region コード検索入力サポート

        /// <summary>
        /// ユーザーコード２検索
        /// </summary>
        private int meiUserCd2Search(UdtIOMeisaiInf motoTeiList)
        {
            // Counts the loop passes in updateString for this field; it is returned to the caller
            // unchanged.
            int result = 0;
            // A checked omojiKomojiC keeps case exact and a checked hankakuZenkakuC keeps width
            // exact. IsChecked is a nullable bool, so a null on either box fails every equality
            // test and falls to the last branch, which ignores both.
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                // Both boxes checked means an exact compare: search "abc" does not match "ABC" or
                // full-width "ａｂｃ".
                motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, System.Globalization.CompareOptions.None, ref result);
            }
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, System.Globalization.CompareOptions.IgnoreWidth, ref result);
            }
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, System.Globalization.CompareOptions.IgnoreCase, ref result);
            }
            else
            {
                // Neither box checked: search "abc" matches "ABC", "ａｂｃ" and "ＡＢＣ".
                motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase, ref result);
            }

            // Zero when the field is null or empty, or when nothing matched.
            return result;
        }

        /// <summary>
        /// ユーザーコード３検索
        /// </summary>
        private int meiUserCd3Search(UdtIOMeisaiInf motoTeiList)
        {
            // Uses the same option mapping as meiUserCd2Search; only USER_CODE3_TXT is read and
            // written back.
            int result = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.USER_CODE3_TXT = updateString(motoTeiList.USER_CODE3_TXT, System.Globalization.CompareOptions.None, ref result);
            }
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                motoTeiList.USER_CODE3_TXT = updateString(motoTeiList.USER_CODE3_TXT, System.Globalization.CompareOptions.IgnoreWidth, ref result);
            }
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.USER_CODE3_TXT = updateString(motoTeiList.USER_CODE3_TXT, System.Globalization.CompareOptions.IgnoreCase, ref result);
            }
            else
            {
                motoTeiList.USER_CODE3_TXT = updateString(motoTeiList.USER_CODE3_TXT, System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase, ref result);
            }

            return result;
        }

        /// <summary>
        /// ユーザーコード４検索
        /// </summary>
        private int meiUserCd4Search(UdtIOMeisaiInf motoTeiList)
        {
            // Uses the same mapping as meiUserCd2Search, applied to USER_CODE4_TXT.
            int result = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.USER_CODE4_TXT = updateString(motoTeiList.USER_CODE4_TXT, System.Globalization.CompareOptions.None, ref result);
            }
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                motoTeiList.USER_CODE4_TXT = updateString(motoTeiList.USER_CODE4_TXT, System.Globalization.CompareOptions.IgnoreWidth, ref result);
            }
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.USER_CODE4_TXT = updateString(motoTeiList.USER_CODE4_TXT, System.Globalization.CompareOptions.IgnoreCase, ref result);
            }
            else
            {
                motoTeiList.USER_CODE4_TXT = updateString(motoTeiList.USER_CODE4_TXT, System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase, ref result);
            }

            return result;
        }

        /// <summary>
        /// ユーザーコード５検索
        /// </summary>
        private int meiUserCd5Search(UdtIOMeisaiInf motoTeiList)
        {
            // Uses the same mapping as meiUserCd2Search, applied to USER_CODE5_TXT.
            int result = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.USER_CODE5_TXT = updateString(motoTeiList.USER_CODE5_TXT, System.Globalization.CompareOptions.None, ref result);
            }
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                motoTeiList.USER_CODE5_TXT = updateString(motoTeiList.USER_CODE5_TXT, System.Globalization.CompareOptions.IgnoreWidth, ref result);
            }
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.USER_CODE5_TXT = updateString(motoTeiList.USER_CODE5_TXT, System.Globalization.CompareOptions.IgnoreCase, ref result);
            }
            else
            {
                motoTeiList.USER_CODE5_TXT = updateString(motoTeiList.USER_CODE5_TXT, System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase, ref result);
            }

            return result;
        }

        /// <summary>
        /// 名称検索
        /// </summary>
        private int meiMeishoCdSearch(UdtIOMeisaiInf motoTeiList)
        {
            // Uses the same mapping as meiUserCd2Search, applied to MEISHO_CD.
            int result = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.MEISHO_CD = updateString(motoTeiList.MEISHO_CD, System.Globalization.CompareOptions.None, ref result);
            }
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                motoTeiList.MEISHO_CD = updateString(motoTeiList.MEISHO_CD, System.Globalization.CompareOptions.IgnoreWidth, ref result);
            }
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.MEISHO_CD = updateString(motoTeiList.MEISHO_CD, System.Globalization.CompareOptions.IgnoreCase, ref result);
            }
            else
            {
                motoTeiList.MEISHO_CD = updateString(motoTeiList.MEISHO_CD, System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase, ref result);
            }

            return result;
        }

        /// <summary>
        /// 摘要検索
        /// </summary>
        private int meiTekiyoCdSearch(UdtIOMeisaiInf motoTeiList)
        {
            // Uses the same mapping as meiUserCd2Search, applied to TEKIYO_CD.
            int result = 0;
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.TEKIYO_CD = updateString(motoTeiList.TEKIYO_CD, System.Globalization.CompareOptions.None, ref result);
            }
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                motoTeiList.TEKIYO_CD = updateString(motoTeiList.TEKIYO_CD, System.Globalization.CompareOptions.IgnoreWidth, ref result);
            }
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.TEKIYO_CD = updateString(motoTeiList.TEKIYO_CD, System.Globalization.CompareOptions.IgnoreCase, ref result);
            }
            else
            {
                motoTeiList.TEKIYO_CD = updateString(motoTeiList.TEKIYO_CD, System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase, ref result);
            }

            return result;
        }

        /// <summary>
        /// 文字列更新用メソッド
        /// </summary>
        /// <param name="taishoMoji">対象文字</param>
        /// <param name="option">比較オプション</param>
        /// <param name="result">更新結果</param>
        private string updateString(string taishoMoji, System.Globalization.CompareOptions option, ref int result)
        {
            // 対象文字列が存在する場合
            if (!String.IsNullOrEmpty(taishoMoji))
            {
                // カルチャ設定
                System.Globalization.CompareInfo compareInfo = System.Globalization.CultureInfo.CurrentCulture.CompareInfo;

                // チェックした部位で文字列が含まれているかをチェック
                int unmatch = compareInfo.IndexOf(taishoMoji, this.kensakuMojiretsu1C.Text, option);
                // IndexOf returns -1 when nothing more is found, which ends the loop. Each pass
                // rewrites taishoMoji before searching again, so later searches see the
                // already-replaced text.
                while (0 <= unmatch)
                {
                    if (chikanCheck.IsChecked == true)
                    {
                        // String.Replace compares ordinally and replaces every occurrence of the
                        // exact matched text anywhere in the string, not only the one at unmatch.
                        // The piece taken is as long as the search text.
                        taishoMoji = taishoMoji.Replace(taishoMoji.Substring(unmatch, kensakuMojiretsu1C.Text.Length), kensakuMojiretsu2C.Text);
                    }
                    else
                    {
                        // With chikanCheck unchecked, the matched piece is transformed by
                        // replaceString instead of being swapped for fixed text. The transformed
                        // result is then substituted for every exact occurrence of that piece.
                        taishoMoji = taishoMoji.Replace(taishoMoji.Substring(unmatch, kensakuMojiretsu1C.Text.Length), this.replaceString(taishoMoji.Substring(unmatch, kensakuMojiretsu1C.Text.Length)));
                    }

                    // Incremented once per pass, however many occurrences that pass's Replace
                    // changed.
                    result++;


                    // The next search starts just past the match, measured with the search-text
                    // length on the updated string. Example: "x-AB", search "ab", IgnoreCase,
                    // replacement "Q": the match is at 2, the text becomes "x-Q", and i = 4.
                    var i = unmatch + kensakuMojiretsu1C.Text.Length;
                    // Keeps the start index inside the string. CompareInfo.IndexOf throws when
                    // startIndex is past the end, which can happen once a shorter replacement
                    // shrinks the text; in the example, 4 ≥ 3 ends the loop.
                    if (i >= taishoMoji.Length)
                        break;

                    // チェックした部位で文字列が含まれているかをチェック（次に検索文字上記が含まれている先頭位置を検査）
                    unmatch = compareInfo.IndexOf(taishoMoji, this.kensakuMojiretsu1C.Text, i, option);
                }
            }

            // Null or empty input is returned as given, so null stays null.
            return taishoMoji;
        }

        /// <summary>
        /// 文字変換
        /// </summary>
        /// <param name="repStr">変換対象文字</param>
        /// <returns>変換した文字</returns>
        private string replaceString(string repStr)
        {
            // With nothing selected, the piece comes back untouched and no class conversion runs.
            if (this.chikanHohoList.SelectedValue != null)
            {
                System.Text.RegularExpressions.Regex regex1;
                System.Text.RegularExpressions.Regex regex2;
                System.Text.RegularExpressions.Regex regex3;
                // The selected value is unboxed to int and compared against ChikanHoho members
                // cast to int.
                int intcun = (int)this.chikanHohoList.SelectedValue;
                switch(intcun)
                {
                    // 検索文字を削除
                    case (int)ChikanHoho.Sakujo:
                        // This Replace is ordinal, so it removes only exact copies of the search
                        // text, not text matched through IgnoreCase or IgnoreWidth.
                        repStr = repStr.Replace(this.kensakuMojiretsu1C.Text, string.Empty);
                        break;
                    // 空文字に置換
                    case (int)ChikanHoho.Kuhaku:
                        // The piece becomes empty, so the class passes below have nothing left to
                        // act on.
                        repStr = string.Empty;
                        break;
                }

                // Each class pass runs when its own box or allC is checked. The order is letters,
                // digits, katakana, then symbols, and each pass works on the previous one's
                // output.
                if (eijiC.IsChecked == true || allC.IsChecked == true)
                {
                    #region 半角英字/全角英字
                    // The character class also contains literal space characters, so spaces are
                    // passed to chikanJoken too.
                    regex1 = new System.Text.RegularExpressions.Regex(@"[a-z ａ-ｚ A-Z Ａ-Ｚ]");
                    repStr = regex1.Replace(repStr, new System.Text.RegularExpressions.MatchEvaluator(this.chikanJoken));
                    #endregion
                }

                if (sujiC.IsChecked == true || allC.IsChecked == true)
                {
                    #region 全角数値
                    // Matches digits in both full and half width.
                    regex2 = new System.Text.RegularExpressions.Regex(@"[０-９0-9]");
                    repStr = regex2.Replace(repStr, new System.Text.RegularExpressions.MatchEvaluator(this.chikanJoken));
                    #endregion
                }

                if (kanaC.IsChecked == true || allC.IsChecked == true)
                {
                    // Katakana is converted character by character rather than through a regex.
                    repStr = this.chkKatakana(repStr);
                }

                if (kigoC.IsChecked == true || allC.IsChecked == true)
                {
                    #region 半角記号/全角記号 -
                    // Matches the colon, slash and middle-dot forms in both widths, plus two dash
                    // characters. The trailing '-' is literal because it closes the class.
                    regex3 = new System.Text.RegularExpressions.Regex(@"[:：－/・･／-]");
                    repStr = regex3.Replace(repStr, new System.Text.RegularExpressions.MatchEvaluator(this.chikanJoken));
                    #endregion
                }
            }

            return repStr;
        }

        /// <summary>
        /// Used as the MatchEvaluator for each match. It reads SelectedValue without a null check
        /// and relies on replaceString having checked it first.
        /// </summary>
        private string chikanJoken(System.Text.RegularExpressions.Match match)
        {
            switch ((int)this.chikanHohoList.SelectedValue)
            {
                case (int)ChikanHoho.Hankaku:
                    // Narrow turns full-width forms into half-width ones, so "Ａ" becomes "A"; text
                    // already half-width stays as is. Locale 0 leaves the locale choice to
                    // StrConv's default.
                    return Microsoft.VisualBasic.Strings.StrConv(match.Value, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                case (int)ChikanHoho.Zenkaku:
                    // Wide does the reverse, so "7" becomes "７".
                    return Microsoft.VisualBasic.Strings.StrConv(match.Value, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                case (int)ChikanHoho.Hankaku_Katakana:
                    // Hankaku_Katakana lowercases the match and Zenkaku_Katakana uppercases it;
                    // digits and symbols pass through unchanged.
                    return match.Value.ToLower();
                case (int)ChikanHoho.Zenkaku_Katakana:
                    return match.Value.ToUpper();
                default:
                    // Any other method, including Sakujo and Kuhaku, returns the match unchanged.
                    return match.Value;
            }  
        }

        /// <summary>
        /// カタカナ
        /// </summary>
        /// <param name="repStr">変換対象文字</param>
        /// <returns>変換した文字</returns>
        public string chkKatakana(string repStr)
        {
            // The result is built by appending one character at a time; null input yields an empty
            // string, not null.
            string moji = string.Empty;
            if (repStr != null)
            {
                foreach (char c in repStr)
                {
                    if (IsKatakana(c))
                    {
                        // Each katakana character is converted on its own via StrConv, following
                        // the same Hankaku/Zenkaku mapping as chikanJoken.
                        switch ((int)this.chikanHohoList.SelectedValue)
                        {
                            case (int)ChikanHoho.Hankaku:
                                moji += Microsoft.VisualBasic.Strings.StrConv(c.ToString(), Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                                break;
                            case (int)ChikanHoho.Zenkaku:
                                moji += Microsoft.VisualBasic.Strings.StrConv(c.ToString(), Microsoft.VisualBasic.VbStrConv.Wide, 0);
                                break;

                        }
                    }
                    else
                    {
                        // Characters outside the katakana ranges are copied unchanged.
                        moji += c;
                    }
                }
            }
            return moji;
        }

        /// <summary>
        /// 片仮名かどうかチェックを行います
        /// </summary>
        /// <param name="c">判定する対象</param>
        /// <returns>true:片仮名、false:片仮名以外</returns>
        public static bool IsKatakana(char c)
        {
            // Covers U+30A0 to U+30FF, which includes the middle dot ・ and the prolonged sound
            // mark ー.
            if (12448 <= c && c <= 12543) return true;      //カタカナのUNICODE範囲
            if (12784 <= c && c <= 12799) return true;      //カタカナ拡張のUNICODE範囲
            // Covers U+3099 to U+309C, the combining and spacing voiced marks.
            if (12441 <= c && c <= 12444) return true;      //濁点・半濁点のUNICODE範囲
            // Covers U+FF65 to U+FF9F. It includes the half-width middle dot, which the symbol
            // regex in replaceString also matches.
            if (65381 <= c && c <= 65439) return true;      //カタカナ(半角)のUNICODE範囲
            return false;
        }

        #endregion


        /// <summary>
        /// チェックボックスのコンボ生成
        /// </summary>
        private void createCheckList(IEnumerable<UdtHanyoNameRet> mototeiList)
        {
            // A new collection of new VmCheckList objects, ordered by DISP_NO, all unselected,
            // replaces whatever multipleChkList held.
            this.multipleChkList = new ObservableCollection<VmCheckList>(mototeiList.OrderBy(item => item.DISP_NO).Select(item => new VmCheckList()
            {
                HanyoName = item.HANYO_NM,
                HanyoMeishoKbn = item.HANYO_MEISHO_KBN,
                IsSelected = false
            }));

            // 特定オプションの場合は定型案件の品名を除外
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                // Reached only when the application's OptionCode is DALRIVO.
                DALRIVO_common dalrivo = new DALRIVO_common();

                // multipleChkListDALRIVO is assigned only on this path. Otherwise it keeps whatever it
                // held before.
                if(dalrivo.IsTeiBuken_DALRIVO(base.mPanel.BukenInfo.MITSUMORICODE_TXT))
                {
                    // Keeps the same DISP_NO order but leaves out items whose HANYO_MEISHO_KBN
                    // equals 0. The singleChkList copy made below is taken from multipleChkList,
                    // so this exclusion does not reach it.
                    this.multipleChkListDALRIVO = new ObservableCollection<VmCheckList>(mototeiList.Where(item => item.HANYO_MEISHO_KBN != 0 || item.HANYO_MEISHO_KBN == null)
                        .OrderBy(item => item.DISP_NO)
                        .Select(item => new VmCheckList()
                {
                    HanyoName = item.HANYO_NM,
                    HanyoMeishoKbn = item.HANYO_MEISHO_KBN,
                    IsSelected = false
                })) ;
                }
            }

            //選択肢は二つで別ウィンドウなのでコピーを作成する
            this.singleChkList = CommonUtility.DeepCopy(this.multipleChkList);  //一つだけ選択用
        }


    }
}
