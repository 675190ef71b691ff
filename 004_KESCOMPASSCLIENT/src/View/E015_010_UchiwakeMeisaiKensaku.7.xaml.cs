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
using BRATEFEN.Model;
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
            int result = 0;
            // A checked omojiKomojiC keeps case significant and a checked hankakuZenkakuC keeps
            // width significant. Each unchecked box adds the matching Ignore flag. A null
            // IsChecked fails all three tests and falls to the last branch, which ignores both
            // case and width.
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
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
                motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase, ref result);
            }

            // The count of replacement passes in this field, added by searchUchiMei to its running
            // total.
            return result;
        }

        /// <summary>
        /// ユーザーコード３検索
        /// </summary>
        private int meiUserCd3Search(UdtIOMeisaiInf motoTeiList)
        {
            int result = 0;
            // Same mapping from the two boxes to CompareOptions as in meiUserCd2Search, applied to
            // USER_CODE3_TXT.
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
            int result = 0;
            // Same option mapping as meiUserCd2Search, applied to USER_CODE4_TXT.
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
            int result = 0;
            // Same option mapping as meiUserCd2Search, applied to USER_CODE5_TXT.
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
            int result = 0;
            // Same option mapping as meiUserCd2Search, applied to MEISHO_CD.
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
            int result = 0;
            // Same option mapping as meiUserCd2Search, applied to TEKIYO_CD.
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
                // The loop finds each match by culture-aware comparison under the chosen options,
                // then changes the text and searches again in the changed string. Example:
                // "ab-AB", search "ab" ignoring case, replacement "x": the first pass gives "x-AB"
                // with i = 2, the second finds "AB" at 2 and gives "x-x" with i = 4, and result
                // ends at 2.
                while (0 <= unmatch)
                {
                    if (chikanCheck.IsChecked == true)
                    {
                        // String.Replace is ordinal and changes every occurrence of the exact
                        // matched spelling, not only the one at unmatch. An empty second search
                        // box removes the matched text.
                        taishoMoji = taishoMoji.Replace(taishoMoji.Substring(unmatch, kensakuMojiretsu1C.Text.Length), kensakuMojiretsu2C.Text);
                    }
                    else
                    {
                        taishoMoji = taishoMoji.Replace(taishoMoji.Substring(unmatch, kensakuMojiretsu1C.Text.Length), this.replaceString(taishoMoji.Substring(unmatch, kensakuMojiretsu1C.Text.Length)));
                    }

                    // Counts one per loop pass, that is one per matched spelling. searchUchiMei
                    // only tests the sum for zero.
                    result++;


                    // The next search starts just past where the old match ended, measured in the
                    // already changed string.
                    var i = unmatch + kensakuMojiretsu1C.Text.Length;
                    // The string may have shrunk below i after the replacement, and
                    // CompareInfo.IndexOf throws when the start index lies beyond the length, so
                    // the loop stops here. In the example above, i = 4 against a length of 3 ends
                    // it.
                    if (i >= taishoMoji.Length)
                        break;

                    // チェックした部位で文字列が含まれているかをチェック（次に検索文字上記が含まれている先頭位置を検査）
                    unmatch = compareInfo.IndexOf(taishoMoji, this.kensakuMojiretsu1C.Text, i, option);
                }
            }

            // Null or empty input comes back unchanged and leaves result as it was.
            return taishoMoji;
        }

        /// <summary>
        /// 文字変換
        /// </summary>
        /// <param name="repStr">変換対象文字</param>
        /// <returns>変換した文字</returns>
        private string replaceString(string repStr)
        {
            // With no method selected, nothing is converted and the matched text comes back as it
            // is. chikanJoken and chkKatakana unbox SelectedValue without a null check and rely on
            // this guard.
            if (this.chikanHohoList.SelectedValue != null)
            {
                System.Text.RegularExpressions.Regex regex1;
                System.Text.RegularExpressions.Regex regex2;
                System.Text.RegularExpressions.Regex regex3;
                int intcun = (int)this.chikanHohoList.SelectedValue;
                switch(intcun)
                {
                    // 検索文字を削除
                    case (int)ChikanHoho.Sakujo:
                        // Removes the typed search text from the matched span by ordinal
                        // comparison. This runs before the width conversions below, so they see
                        // only what is left.
                        repStr = repStr.Replace(this.kensakuMojiretsu1C.Text, string.Empty);
                        break;
                    // 空文字に置換
                    case (int)ChikanHoho.Kuhaku:
                        // After this, the conversion passes below work on an empty string and
                        // change nothing.
                        repStr = string.Empty;
                        break;
                }

                // allC turns on every conversion group regardless of the individual boxes.
                if (eijiC.IsChecked == true || allC.IsChecked == true)
                {
                    #region 半角英字/全角英字
                    regex1 = new System.Text.RegularExpressions.Regex(@"[a-z ａ-ｚ A-Z Ａ-Ｚ]");
                    // Each match is a single character, so chikanJoken converts one character at a
                    // time.
                    repStr = regex1.Replace(repStr, new System.Text.RegularExpressions.MatchEvaluator(this.chikanJoken));
                    #endregion
                }

                if (sujiC.IsChecked == true || allC.IsChecked == true)
                {
                    #region 全角数値
                    regex2 = new System.Text.RegularExpressions.Regex(@"[０-９0-9]");
                    repStr = regex2.Replace(repStr, new System.Text.RegularExpressions.MatchEvaluator(this.chikanJoken));
                    #endregion
                }

                if (kanaC.IsChecked == true || allC.IsChecked == true)
                {
                    // Kana go through chkKatakana instead of a regex, so the Unicode ranges in
                    // IsKatakana decide what counts as kana.
                    repStr = this.chkKatakana(repStr);
                }

                if (kigoC.IsChecked == true || allC.IsChecked == true)
                {
                    #region 半角記号/全角記号 -
                    // The trailing hyphen is literal because it is the last character in the
                    // class. The pattern therefore matches hyphens as well as the listed colons,
                    // slashes and middle dots.
                    regex3 = new System.Text.RegularExpressions.Regex(@"[:：－/・･／-]");
                    repStr = regex3.Replace(repStr, new System.Text.RegularExpressions.MatchEvaluator(this.chikanJoken));
                    #endregion
                }
            }

            return repStr;
        }

        /// <summary>
        /// MatchEvaluator for the regex passes in replaceString, which has already checked
        /// SelectedValue for null. Methods without a case here, such as Sakujo and Kuhaku, return
        /// the match unchanged.
        /// </summary>
        private string chikanJoken(System.Text.RegularExpressions.Match match)
        {
            switch ((int)this.chikanHohoList.SelectedValue)
            {
                case (int)ChikanHoho.Hankaku:
                    // Narrow turns full-width characters into half-width ones, and Wide does the
                    // reverse. Characters that have no counterpart stay as they are.
                    return Microsoft.VisualBasic.Strings.StrConv(match.Value, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                case (int)ChikanHoho.Zenkaku:
                    return Microsoft.VisualBasic.Strings.StrConv(match.Value, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                case (int)ChikanHoho.Hankaku_Katakana:
                    return match.Value.ToLower();
                case (int)ChikanHoho.Zenkaku_Katakana:
                    return match.Value.ToUpper();
                default:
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
            // Built up anew, so a null input returns an empty string rather than null.
            string moji = string.Empty;
            if (repStr != null)
            {
                foreach (char c in repStr)
                {
                    if (IsKatakana(c))
                    {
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
                        // Characters outside the kana ranges are copied unchanged.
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
            // In hex the ranges are 0x30A0-0x30FF, 0x31F0-0x31FF, 0x3099-0x309C and 0xFF65-0xFF9F.
            // The first includes ・ and ー, and the last includes the half-width ･, so these count
            // as kana too.
            if (12448 <= c && c <= 12543) return true;      //カタカナのUNICODE範囲
            if (12784 <= c && c <= 12799) return true;      //カタカナ拡張のUNICODE範囲
            if (12441 <= c && c <= 12444) return true;      //濁点・半濁点のUNICODE範囲
            if (65381 <= c && c <= 65439) return true;      //カタカナ(半角)のUNICODE範囲
            return false;
        }

        #endregion


        /// <summary>
        /// 現在のコンボボックスに部分コード搭載するメソッド
        /// </summary>
        async Task<bool> setComboAsync(int? bukenNo)
        {
            // Nothing is awaited in this method, so it runs synchronously on the caller's thread.
            var result = new BRATEFEN.Utility.DataAccessUtility().GetKyotsuuBukenData(bukenNo);
            if (result == null || result.Value.IsNullOrEmpty())
            {
                // Returns before filling either combo box, so both keep their earlier item
                // sources.
                return false;
            }

            // 非全角等の設定
            List<HANYO_KBN> hKbnItems = new List<HANYO_KBN>
            {
                new HANYO_KBN(){ Display = "カタカナ", Value = (int)ChikanHoho.Zenkaku_Katakana},
                new HANYO_KBN(){ Display = "ひらがな", Value = (int)ChikanHoho.Zenkaku},
                new HANYO_KBN(){ Display = "カナ（半角）", Value = (int)ChikanHoho.Hankaku_Katakana},
                new HANYO_KBN(){ Display = "英数字（半角）", Value = (int)ChikanHoho.Hankaku}
            };

            // Each entry is shown as its value, a colon and its key, and the value is also used as
            // the selected value.
            this.bukenNoC.ItemsSource = result.Value
                .Select(x => new HANYO_KBN { Display = x.Value.ToString() + ":" + x.Key, Value = x.Value }).ToList();
            this.chikanHohoList.ItemsSource = hKbnItems;

            // コード検索のための初期設定
            base.SearchVm.YmdkbnInit();
            base.SearchVm.MeisaiInf.KY_TNK_YMD_KBN = (int)YmdKbn.MitsumoriUkewatashiD;

            // 科目ユーザーコードを非表示
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KBS_KAIZEN)
            {
                this.userCodeGrid2.Visibility = Visibility.Collapsed;
            }

            return true;
        }

        /// <summary>
        /// チェックボックスのコンボ生成
        /// </summary>
        private void createCheckList(IEnumerable<UdtHanyoNameRet> mototeiList)
        {
            // Items are sorted by DISP_NO, and every box starts cleared.
            this.multipleChkList = new ObservableCollection<VmCheckList>(mototeiList.OrderBy(item => item.DISP_NO).Select(item => new VmCheckList()
            {
                HanyoName = item.HANYO_NM,
                HanyoMeishoKbn = item.HANYO_MEISHO_KBN,
                IsSelected = false
            }));

            // 特定オプションの場合は定型案件の品名を除外
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                DALRIVO_common dalrivo = new DALRIVO_common();

                // multipleChkListDALRIVO is assigned only on this path. Otherwise it keeps whatever it
                // held before.
                if(dalrivo.IsTeiBuken_DALRIVO(base.mPanel.BukenInfo.MITSUMORICODE_TXT))
                {
                    // A null HANYO_MEISHO_KBN compares unequal to 0 and is kept, so only entries
                    // of kind 0 are left out.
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

        /// <summary>
        /// 内訳検索実行 
        /// </summary>
        async Task<bool?> searchUchiMei()
        {
            #region 検索文字列の無いチェック

            // An empty search text stops the search before any field is changed. It returns null,
            // like the no-match case.
            if (string.IsNullOrEmpty(kensakuMojiretsu1C.Text))
            {
                this.cStatAlerMsg(genresult.uchiMeiKensaku);
                UpdateLayout();
                return null;                    //Null
            }

            #endregion
            
            UpdateLayout();

            #region 内訳検索条件作成

            // Replacements below are written into this object before the zero-hit check, so they
            // stay on it even when the search is abandoned.
            UdtIOMeisaiInf motoTeiList = base.mPanel.MeisaiInfo;

            // The sum of replacement counts from every checked text field. It is only tested for
            // zero.
            int result = 0;

            #region 部分コードチェックボックス

            #region 区画コード１

            if (kuGakuC.IsChecked == false)
                motoTeiList.KUKAKU_CD_1_TXT_UchSaKensaku = "0";

            #endregion

            #region ユーザーコード１

            if (user3C.IsChecked == false)
                motoTeiList.USER_CODE3_FROM_NO_UchSaKensaku = "0";
            // For user codes 2 to 5, the name and the summary, the text replacement runs only when
            // the box is checked. An unchecked box clears the text, so that field adds nothing to
            // result.
            if (user3C.IsChecked == false)
                motoTeiList.USER_CODE3_TXT = string.Empty;
            else
                result += this.meiUserCd3Search(motoTeiList);

            #endregion

            #region ユーザーコード２

            if (user2C.IsChecked == false)
                motoTeiList.USER_CODE2_FROM_NO_UchSaKensaku = "0";
            if (user2C.IsChecked == false)
                motoTeiList.USER_CODE2_TXT = string.Empty;
            else
                result += this.meiUserCd2Search(motoTeiList);

            #endregion

            #region 数量

            if (suryouC.IsChecked == false) motoTeiList.SURYO_FROM_UchSaKensaku = (Decimal?)0.000;

            #endregion

            #region 見積単位

            if (taniC.IsChecked == false) motoTeiList.MITSUMORI_TANI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 見積単価

            if (tankaC.IsChecked == false) motoTeiList.MITSUMORI_TANKA_FROM_UchSaKensaku = (Decimal?)0.00;

            #endregion

            #region 見積金額

            if (kingakuC.IsChecked == false) motoTeiList.MITSUMORI_KINGAKU_FROM_UchSaKensaku = (Decimal?)0.00;

            #endregion

            #region 区画コード４

            if (user4C.IsChecked == false)
                motoTeiList.KUKAKU_CD_4_TXT_UchSaKensaku = "0";
            if (user4C.IsChecked == false)
                motoTeiList.USER_CODE4_TXT = string.Empty;
            else
                result += this.meiUserCd4Search(motoTeiList);

            #endregion

            #region 区画コード５

            if (user5C.IsChecked == false)
                motoTeiList.KUKAKU_CD_5_TXT_UchSaKensaku = "0";
            if (user5C.IsChecked == false)
                motoTeiList.USER_CODE5_TXT = string.Empty;
            else
                result += this.meiUserCd5Search(motoTeiList);

            #endregion

            #region 名称

            if (hinmeiC.IsChecked == false) motoTeiList.MEISHO_CD = string.Empty;
            else result += this.meiMeishoCdSearch(motoTeiList);

            #endregion

            #region 摘要

            if (tekiyoC.IsChecked == false) motoTeiList.TEKIYO_CD = string.Empty;
            else result += this.meiTekiyoCdSearch(motoTeiList);

            #endregion

            #region 区画コード３

            if (kjC.IsChecked == false) motoTeiList.KUKAKU_CD_3_TXT_UchSaKensaku = "0";

            #endregion

            #region ファイル名

            if (fileMeiC.IsChecked == false) motoTeiList.MEISAI_FILE_NAME = string.Empty;

            #endregion

            #region 掲載ページ番号

            if (keisaiPlabC.IsChecked == false) motoTeiList.PAGE_NO_UchSaKensaku = "0";

            #endregion

            #region 拡張区分

            // Reset on every search, with no checkbox.
            motoTeiList.COMPLETE_KBN_UchSaKensaku = VConvert.ToString(0);

            #endregion

            #region 手配先Ｇ

            if (tehaiGC.IsChecked == false) motoTeiList.TEHAISAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 発注先Ｇ

            if (hachuGC.IsChecked == false) motoTeiList.HACCYU_SAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 発注書

            if (hacchsyoC.IsChecked == false) motoTeiList.HACCYUSHO_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 入荷先

            if (nyuukaC.IsChecked == false) motoTeiList.NYUKASAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 請求先

            if (seikyuusakiC.IsChecked == false) motoTeiList.SEIKYUSAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 掲載明細番号

            if (meisaiC.IsChecked == false) motoTeiList.MEISAI_NO_UchSaKensaku = "0";

            #endregion

            #region 制作指定展開０

            if (zouBufuC.IsChecked == false) motoTeiList.YOBI0_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開１

            if (koumuB1C.IsChecked == false) motoTeiList.YOBI1_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開２

            if (koumuB2C.IsChecked == false) motoTeiList.YOBI2_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開３

            if (koumuB3C.IsChecked == false) motoTeiList.YOBI3_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開４

            if (koumuB4C.IsChecked == false) motoTeiList.YOBI4_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開５

            if (koumuB5C.IsChecked == false) motoTeiList.YOBI5_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開６

            if (koumuB6C.IsChecked == false) motoTeiList.YOBI6_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開７

            if (koumuB7C.IsChecked == false) motoTeiList.YOBI7_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開８

            if (koumuB8C.IsChecked == false) motoTeiList.YOBI8_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開９

            if (koumuB9C.IsChecked == false) motoTeiList.YOBI9_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 備考

            if (bikoC.IsChecked == false) motoTeiList.BIKO_TXT = string.Empty;

            #endregion

            #region 調達先(会社連絡帳用)

            if (TyoutatsuC.IsChecked == false) motoTeiList.TYOTATSUSAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 区画コード38

            if (kukakuC38.IsChecked == false) motoTeiList.KUKAKU_CD_38_TXT_UchSaKensaku = "0";
            #endregion

            #region 区画コード39

            // Codes 39 and 40 are reset on every search, unlike their neighbours.
            motoTeiList.KUKAKU_CD_39_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード40

            motoTeiList.KUKAKU_CD_40_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード41

            if (kukakuC41.IsChecked == false) motoTeiList.KUKAKU_CD_41_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード43

            if (kukakuC43.IsChecked == false) motoTeiList.KUKAKU_CD_43_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード44

            if (kukakuC44.IsChecked == false) motoTeiList.KUKAKU_CD_44_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード45-47

            if (kukakuC45.IsChecked == false) motoTeiList.KUKAKU_CD_45_TXT_UchSaKensaku = "0";
            if (kukakuC46.IsChecked == false) motoTeiList.KUKAKU_CD_46_TXT_UchSaKensaku = "0";
            if (kukakuC47.IsChecked == false) motoTeiList.KUKAKU_CD_47_TXT_UchSaKensaku = "0";

            #endregion

            #region 取引先

            if (torihikisakiC.IsChecked == false) motoTeiList.TORIHIKISAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 商談状態

            if (syouC.IsChecked == false) motoTeiList.SYODAN_STATUS_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 掲載ページ

            if (keisaiGC.IsChecked == false) motoTeiList.KEISAI1_CD_UchSaKensaku = VConvert.ToString(0);
            
            #endregion

            #region 自社商品

            if (jisyaC.IsChecked == false) motoTeiList.JISHA_FLG_UchSaKensaku = string.Empty;

            #endregion

            #region 注文区分

            if (tyuumonC.IsChecked == false) motoTeiList.CHUMON_KBN_UchSaKensaku = string.Empty;

            #endregion

            #region 指定見積単位

            if (sitTaniC.IsChecked == false) motoTeiList.AITE_TANI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 見積金額算出区分

            if (mitKinC.IsChecked == false) motoTeiList.KINGAKU_KEISAN_KBN_UchSaKensaku = 0;

            #endregion

            #region アラ単価・率

            // Each rate group is read only when its panel exists and its box is checked. If both
            // radio buttons are checked, the unit-price branch wins over the rate branch.
            if (aratanClate != null && aratanC.IsChecked == true)
            {
                if (aratanClate.aratanTanka.IsChecked == true) //単価指定
                {
                    motoTeiList.ARA_TANI_CD_UchSaKensaku = aratanClate.aratanTani.Text.Trim();
                    motoTeiList.ARA_TANKA_FROM_UchSaKensaku = VConvert.ToDecimal(aratanClate.aratanMemoriI.Text.Trim());
                }
                else if (aratanClate.aratanRate.IsChecked == true) //率指定
                {
                    motoTeiList.ARA_RATITU_FROM_UchSaKensaku = VConvert.ToDecimal(aratanClate.aratanMemoriR.Text.Trim());
                }
            }

            #endregion

            #region 予算単価・率

            if (yosanClate != null && yosanC.IsChecked == true)
            {
                if (yosanClate.yosanTanka.IsChecked == true) //予算
                {
                    motoTeiList.YOSAN_TANI_CD_UchSaKensaku = yosanClate.yosanTani.Text.Trim();
                    motoTeiList.YOSAN_TANKA_FROM_UchSaKensaku = VConvert.ToDecimal(yosanClate.yosanTankaI.Text.Trim());
                }
                else if (yosanClate.yosanRate.IsChecked == true) //率指定
                {
                    motoTeiList.YOSAN_RATITU_FROM_UchSaKensaku = VConvert.ToDecimal(yosanClate.yosanRateR.Text.Trim());
                }
            }


            #endregion

            #region 調達価格・率

            if (tyoutatuClate != null && tyoutatuC.IsChecked == true)
            {
                if (tyoutatuClate.tyotatuKnk.IsChecked == true) //金額指定
                {
                    motoTeiList.CHOTATSU_KINGAKU_TANI_CD_UchSaKensaku = tyoutatuClate.tyotatuTani.Text.Trim();
                    motoTeiList.CHOTATSU_KINGAKU_FROM_UchSaKensaku = VConvert.ToDecimal(tyoutatuClate.tyotatuI.Text.Trim());
                }
                else if (tyoutatuClate.tyotatuRate.IsChecked == true) //率指定
                {
                    motoTeiList.CHOUTATSU_RATITU_FROM_UchSaKensaku = VConvert.ToDecimal(tyoutatuClate.tyotatuR.Text.Trim());
                }
            }

            #endregion

            #region 歩掛単価・率

            if (ayumiClate != null && ayumiC.IsChecked == true)
            {
                if (ayumiClate.ayumiTanka.IsChecked == true)//金額指定
                {
                    motoTeiList.AYUMI_TANI_CD_UchSaKensaku = ayumiClate.ayumiTaniC.Text.Trim();
                    motoTeiList.AYUMI_TANKA_FROM_UchSaKensaku = VConvert.ToDecimal(ayumiClate.ayumiTankaI.Text.Trim());
                }
                else if (ayumiClate.ayumiRate.IsChecked == true)//率指定
                {
                    motoTeiList.AYUMI_RATITU_FROM_UchSaKensaku = VConvert.ToDecimal(ayumiClate.ayumiRateR.Text.Trim());
                }
            }

            #endregion

            #region 日付

            if (syutsuC.IsChecked == false) motoTeiList.URIAGE_DATE_FROM_UchSaKensaku = base.SearchVm.ConditionInf.UriageYmdFrom = DateTime.Now;

            #endregion

            #region 地区

            if (chikuC.IsChecked == false) motoTeiList.PREFECTURE_CD_UchSaKensaku = "0";

            #endregion

            #region 分類

            if (bunruiC.IsChecked == false) motoTeiList.BUNRUI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 商品

            if (sinpinC.IsChecked == false) motoTeiList.SHOHIN_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 表示順

            if (gyoujyunC.IsChecked == false) motoTeiList.GYOJUN_UchSaKensaku = (short)0;

            #endregion

            #endregion

            #region 検索コード検索範囲

            #region 日付区分

            motoTeiList.PRINT_YEAR_MONTH_TXT = base.SearchVm.MeisaiInf.PRINT_YEAR_MONTH_TXT;

            #endregion

            #region 見積日

            motoTeiList.MITSUMORI_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.MITSUMORI_YMD_FROM, true);
            motoTeiList.MITSUMORI_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.MITSUMORI_YMD_TO, true);

            #endregion

            #region 受渡日

            motoTeiList.UKEWATASHI_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.UKEWATASHI_YMD_FROM, true);
            motoTeiList.UKEWATASHI_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.UKEWATASHI_YMD_TO, true);

            #endregion

            #region 調達日

            motoTeiList.CHOTATSU_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.CHOTATSU_YMD_FROM, true);
            motoTeiList.CHOTATSU_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.CHOTATSU_YMD_TO, true);

            #endregion

            #region 納品日

            motoTeiList.NOHIN_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.NOHIN_YMD_FROM, true);
            motoTeiList.NOHIN_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.NOHIN_YMD_TO, true);

            #endregion

            #region 仕入日

            motoTeiList.SHIIRE_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.SHIIRE_YMD_FROM, true);
            motoTeiList.SHIIRE_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.SHIIRE_YMD_TO, true);

            #endregion

            #region 発注日

            motoTeiList.HACCHU_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.HACCHU_YMD_FROM, true);
            motoTeiList.HACCHU_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.HACCHU_YMD_TO, true);

            #endregion

            #region 掲載予定日

            motoTeiList.KEISAI_YOTEI_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.KEISAI_YOTEI_YMD_FROM, true);
            motoTeiList.KEISAI_YOTEI_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.KEISAI_YOTEI_YMD_TO, true);

            #endregion

            #region 掲載実績日

            motoTeiList.KEISAI_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.KEISAI_YMD_FROM, true);
            motoTeiList.KEISAI_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.KEISAI_YMD_TO, true);

            #endregion

            #region 発行日

            motoTeiList.PRINT_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.PRINT_YMD_FROM, true);
            motoTeiList.PRINT_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.PRINT_YMD_TO, true);

            #endregion

            #region 部分コード

            #region ユーザコード１

            motoTeiList.USER_CODE1_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE1_FROM_NO;
            motoTeiList.USER_CODE1_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE1_TO_NO;
            motoTeiList.USER_CODE1_EDA_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE1_EDA_FROM_NO;
            motoTeiList.USER_CODE1_EDA_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE1_EDA_TO_NO;

            #endregion

            #region ユーザコード２

            motoTeiList.USER_CODE2_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE2_FROM_NO;
            motoTeiList.USER_CODE2_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE2_TO_NO;

            #endregion

            #region ユーザコード３

            motoTeiList.USER_CODE3_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE3_FROM_NO;
            motoTeiList.USER_CODE3_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE3_TO_NO;

            #endregion

            #region ユーザコード４

            motoTeiList.USER_CODE4_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE4_FROM_NO;
            motoTeiList.USER_CODE4_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE4_TO_NO;

            #endregion

            #region ユーザコード５

            motoTeiList.USER_CODE5_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE5_FROM_NO;
            motoTeiList.USER_CODE5_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE5_TO_NO;

            #endregion

            #endregion

            #region 数値系

            #region 数量

            motoTeiList.SURYO_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.SURYO_FROM;
            motoTeiList.SURYO_TO_UchSaKensaku = base.SearchVm.MeisaiInf.SURYO_TO;

            #endregion

            #region 見積数量

            motoTeiList.MITSUMORI_SURYO_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_SURYO_FROM;
            motoTeiList.MITSUMORI_SURYO_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_SURYO_TO;

            #endregion

            #region 見積掛率

            motoTeiList.MITSUMORI_KAKERITSU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_KAKERITSU_FROM;
            motoTeiList.MITSUMORI_KAKERITSU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_KAKERITSU_TO;

            #endregion

            #region 見積単価

            motoTeiList.MITSUMORI_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_TANKA_FROM;
            motoTeiList.MITSUMORI_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_TANKA_TO;

            #endregion

            #region 見積金額

            motoTeiList.MITSUMORI_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_KINGAKU_FROM;
            motoTeiList.MITSUMORI_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_KINGAKU_TO;

            #endregion

            #region 指定見積単価

            motoTeiList.AITE_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_TANKA_FROM;
            motoTeiList.AITE_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_TANKA_TO;

            #endregion

            #region 指定見積掛率

            motoTeiList.AITE_KAKERITSU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_KAKERITSU_FROM;
            motoTeiList.AITE_KAKERITSU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_KAKERITSU_TO;

            #endregion

            #region 指定見積金額

            motoTeiList.AITE_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_KINGAKU_FROM;
            motoTeiList.AITE_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_KINGAKU_TO;

            #endregion

            #region 調達数量

            motoTeiList.CHOTATSU_SURYO_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_SURYO_FROM;
            motoTeiList.CHOTATSU_SURYO_TO_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_SURYO_TO;

            #endregion

            #region 調達単価

            motoTeiList.CHOTATSU_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_TANKA_FROM;
            motoTeiList.CHOTATSU_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_TANKA_TO;

            #endregion

            #region 調達掛率

            motoTeiList.CHOTATSU_KAKERITSU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_KAKERITSU_FROM;
            motoTeiList.CHOTATSU_KAKERITSU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_KAKERITSU_TO;

            #endregion

            #region 調達金額

            motoTeiList.CHOTATSU_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_KINGAKU_FROM;
            motoTeiList.CHOTATSU_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_KINGAKU_TO;

            #endregion

            #region 予算単価

            motoTeiList.YOSAN_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_TANKA_FROM;
            motoTeiList.YOSAN_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_TANKA_TO;

            #endregion

            #region 予算率

            motoTeiList.YOSAN_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_RATITU_FROM;
            motoTeiList.YOSAN_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_RATITU_TO;

            #endregion

            #region 見積原価

            motoTeiList.MITSUMORI_GENKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_GENKA_FROM;
            motoTeiList.MITSUMORI_GENKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_GENKA_TO;

            #endregion

            #region 原価率

            motoTeiList.GENKA_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_RATITU_FROM;
            motoTeiList.GENKA_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_RATITU_TO;

            #endregion

            #region 原価経費

            motoTeiList.GENKA_KEIHI_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_KEIHI_FROM;
            motoTeiList.GENKA_KEIHI_TO_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_KEIHI_TO;

            #endregion

            #region 原価経費率

            motoTeiList.GENKA_KEIHI_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_KEIHI_RATITU_FROM;
            motoTeiList.GENKA_KEIHI_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_KEIHI_RATITU_TO;

            #endregion

            #region 歩掛標準単価

            motoTeiList.AYUMI_HYOJUN_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_HYOJUN_TANKA_FROM;
            motoTeiList.AYUMI_HYOJUN_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_HYOJUN_TANKA_TO;

            #endregion

            #region 歩掛単価

            motoTeiList.AYUMI_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_TANKA_FROM;
            motoTeiList.AYUMI_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_TANKA_TO;

            #endregion

            #region 歩掛率

            motoTeiList.AYUMI_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_RATITU_FROM;
            motoTeiList.AYUMI_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_RATITU_TO;

            #endregion

            #region 歩掛経費単価

            motoTeiList.AYUMI_KEIHI_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_KEIHI_TANKA_FROM;
            motoTeiList.AYUMI_KEIHI_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_KEIHI_TANKA_TO;

            #endregion

            #region 歩掛経費率

            motoTeiList.AYUMI_KEIHI_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_KEIHI_RATITU_FROM;
            motoTeiList.AYUMI_KEIHI_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_KEIHI_RATITU_TO;

            #endregion

            #region 予算金額

            motoTeiList.YOSAN_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_KINGAKU_FROM;
            motoTeiList.YOSAN_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_KINGAKU_TO;

            #endregion

            #region 売上単価

            motoTeiList.URIAGE_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.URIAGE_TANKA_FROM;
            motoTeiList.URIAGE_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.URIAGE_TANKA_TO;

            #endregion

            #region 売上金額

            motoTeiList.URIAGE_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.URIAGE_KINGAKU_FROM;
            motoTeiList.URIAGE_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.URIAGE_KINGAKU_TO;

            #endregion

            #region アラ金額

            motoTeiList.ARAKIN_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.ARAKIN_FROM;
            motoTeiList.ARAKIN_TO_UchSaKensaku = base.SearchVm.MeisaiInf.ARAKIN_TO;

            #endregion

            #region アラ単価

            motoTeiList.ARA_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.ARA_TANKA_FROM;
            motoTeiList.ARA_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.ARA_TANKA_TO;

            #endregion

            #region アラ率

            motoTeiList.ARA_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.ARA_RATITU_FROM;
            motoTeiList.ARA_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.ARA_RATITU_TO;

            #endregion

            #endregion

            #region 地域

            motoTeiList.PREFECTURE_CD_FROM = base.SearchVm.MeisaiInf.PREFECTURE_CD_FROM;
            motoTeiList.PREFECTURE_CD_TO = base.SearchVm.MeisaiInf.PREFECTURE_CD_TO;

            #endregion

            #region 分類

            motoTeiList.BUNRUI_CD_FROM = base.SearchVm.MeisaiInf.BUNRUI_CD_FROM;
            motoTeiList.BUNRUI_CD_TO = base.SearchVm.MeisaiInf.BUNRUI_CD_TO;

            #endregion

            #region 商品

            motoTeiList.SHOHIN_CD_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.SHOHIN_CD_FROM_NO;
            motoTeiList.SHOHIN_CD_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.SHOHIN_CD_TO_NO;

            #endregion

            #endregion

            #region 内訳検索

            // Zero means none of the checked text fields contained the search text. The server
            // search is then skipped and the empty-input message is reused.
            if (result == 0)
            {
                this.cStatAlerMsg(genresult.uchiMeiKensaku);
                UpdateLayout();
                return null;                    //Null
            }
            else
            {
                // 検索処理
                int resultData = await base.SearchVm.GetUchiwakeInfAsync(motoTeiList, base.mPanel.BukenInfo);

                // 正常終了、該当データ無しの場合
                if (resultData == 1)
                {
                    // 1 means the search found hits, so the results are published and screen sync
                    // is switched on.
                    base.ResultList = base.SearchVm.ConditionInf.ResultList;
                    // 明細の場合は画面Synch
                    base.isScrSynch.IsChecked = true;
                    return true;                    //True
                }
                else if (resultData == 0)
                {
                    // 0 means no hits. The method still returns true, so the caller treats the
                    // search as completed.
                    this.cStatAlerMsg(genresult.nullUchiMeiKensaku);
                    return true;                    //True
                }
                else
                {
                    // Any other code is a failure and returns null, the same as an abandoned
                    // search. This method never returns false.
                    this.cAlertMsg(Msg.GetMsg().E0000);
                    return null;                    //Null
                }
            }

            #endregion

            #endregion
        }

    }
}
