/*
 * Part of a search window class that does two jobs: it steps through search results, and it
 * rewrites matching text in individual fields. nextSearchUchiMei picks either the uchiSearchRet
 * list or the meiSearchRet list, depending on TAISHO_KAISO. On the first call, when nothing is
 * current yet, it reduces that list to one row per number and stores the reduced list back into
 * the shared field. Later calls advance from the current item and wrap around to the start. The
 * field-search methods each choose CompareOptions from the omojiKomojiC and hankakuZenkakuC
 * checkboxes, call updateString on their fields, and return the counter that updateString advances
 * through its ref argument.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : Model.E000_MitWindow
    {
        #region メソッド
        /// <summary>
        /// 次の項目データを取得する
        /// </summary>
        private object nextSearchUchiMei()
        {
            //内訳を更新する場合
            if (this.searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                //現在内訳取得データがnullでなければ、次のデータを返す
                if (this.searchRetUchiwakeData != null)
                {
                    //現在取得している内訳データのリストのインデックスを取得する
                    int currentIndex = this.uchiSearchRet.ToList().IndexOf(this.searchRetUchiwakeData);

                    //最後ならば最初の項目を返す
                    if ((this.uchiSearchRet.Last() == this.searchRetUchiwakeData) || (currentIndex == -1))
                    {
                        // This branch requires uchiSearchRet to be non-empty, because Last() and
                        // First() throw InvalidOperationException on an empty sequence. A current
                        // item that is the last element, or that is not in the list at all (index
                        // -1), restarts the cycle at the first element.
                        return this.uchiSearchRet.First();
                    }
                    //次の項目を返す
                    else
                    {
                        // Example with three rows: if the current row is at index 1, this returns
                        // index 2. If the current row is at index 2, the Last() test above matches
                        // instead and the result wraps to index 0.
                        return this.uchiSearchRet.ToList()[currentIndex + 1];
                    }
                }
                else
                {
                    //内訳NOのみ重複なしのリストを取得する
                    var temp1 = this.uchiSearchRet.Select(item => item.UCHIWAKE_NO).Distinct();

                    //重複なしのリストを作成
                    var distinctList = new List<UdtUchiwakeSearchRet>();
                    // temp1 is a deferred query over the old uchiSearchRet. It runs here, before
                    // the field is replaced below. LINQ Distinct keeps first-occurrence order, so
                    // rows with UCHIWAKE_NO 5, 5, 7 reduce to the first 5-row followed by the
                    // 7-row.
                    foreach (var meiNo in temp1)
                    {
                        //重複なしのリストに追加
                        var tempListm = uchiSearchRet.Where(m => m.UCHIWAKE_NO == meiNo).First();
                        // Only the first row for each UCHIWAKE_NO is kept; later rows with the
                        // same number are dropped from the cycle.
                        distinctList.Add(tempListm);
                    }

                    // Overwriting the shared field matters here. Later calls, once
                    // searchRetUchiwakeData is set, find the index and the wrap point in this
                    // reduced list, not in the original one.
                    this.uchiSearchRet = distinctList;

                    // Unlike the wrap branch, this step does not throw on an empty list:
                    // FirstOrDefault returns null when uchiSearchRet has no rows.
                    return this.uchiSearchRet.FirstOrDefault();
                }
            }
            else
            {
                //現在明細取得データがnullでなければ、次のデータを返す
                if (this.searchRetMeisaiData != null)
                {
                    //現在取得している明細データのリストのインデックスを取得する
                    int currentIndex = this.meiSearchRet.ToList().IndexOf(this.searchRetMeisaiData);

                    //最後ならば最初の項目を返す
                    if ((this.meiSearchRet.Last() == this.searchRetMeisaiData) || currentIndex == -1)
                    {
                        // Same wrap rule as the uchiwake level: the last item, or an item not
                        // found in meiSearchRet, returns to the first element, and the list must
                        // not be empty.
                        return this.meiSearchRet.First();
                    }
                    //次の項目を返す
                    else
                    {
                        // Advances by one position within meiSearchRet; the bounds are safe
                        // because the last index was already handled by the Last() test.
                        return this.meiSearchRet.ToList()[currentIndex + 1];
                    }
                }
                else
                {
                    //明細NOのみ重複なしのリストを取得する
                    var temp2 = this.meiSearchRet.Select(item => item.MEISAI_NO).Distinct();

                    //重複なしのリストを作成
                    var distinctList = new List<UdtMeisaiSearchRet>();
                    // Works like the uchiwake branch, keyed on MEISAI_NO instead. The first row of
                    // each distinct MEISAI_NO is kept, in the order the numbers first appear.
                    foreach (var meiNo in temp2)
                    {
                        //重複なしのリストに追加
                        var tempListi = meiSearchRet.Where(m => m.MEISAI_NO == meiNo).First();
                        distinctList.Add(tempListi);
                    }

                    // Replaces meiSearchRet with the reduced list, so that following calls cycle
                    // through one row per MEISAI_NO.
                    this.meiSearchRet = distinctList;

                    // Returns null when meiSearchRet is empty.
                    return this.meiSearchRet.FirstOrDefault();
                }
            }
        }
        #endregion

        #region 文字列検索

        /// <summary>
        /// 明細名称(UCHIWAKE_NM)検索処理
        /// </summary>
        /// <param name="motoTeiList">内訳が格納されたリスト</param>
        /// <returns>更新した件数</returns>
        private int meishoSearch(IEnumerable<UdtIOUchiwakeDetail> motoTeiList)
        {
            // A single counter is passed by ref to every updateString call, so the returned value
            // is the total across all elements of motoTeiList.
            int resultStr = 0;
            // Each element's UCHIWAKE_NM is reassigned in place on the objects the sequence
            // yields.
            foreach (UdtIOUchiwakeDetail i in motoTeiList)
            {
                // A checked omojiKomojiC keeps case significant, and a checked hankakuZenkakuC
                // keeps width significant. Both true gives None, and both false gives IgnoreCase
                // and IgnoreWidth. IsChecked is a nullable bool, so a null on either box fails all
                // three explicit tests and lands in the last branch. For example, true plus null
                // ignores both case and width.
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                    i.UCHIWAKE_NM = updateString(i.UCHIWAKE_NM, CompareOptions.None, ref resultStr);
                else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                    i.UCHIWAKE_NM = updateString(i.UCHIWAKE_NM, CompareOptions.IgnoreWidth, ref resultStr);
                else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                    i.UCHIWAKE_NM = updateString(i.UCHIWAKE_NM, CompareOptions.IgnoreCase, ref resultStr);
                else
                    i.UCHIWAKE_NM = updateString(i.UCHIWAKE_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            }
            // The result is the accumulated counter from updateString, not the number of elements
            // visited.
            return resultStr;
        }

        /// <summary>
        /// 摘要名称(TEKIYO_NM)検索処理
        /// </summary>
        /// <param name="motoTeiList">摘要が格納されたリスト</param>
        /// <returns>更新した件数</returns>
        private int tekiyoSearch(IEnumerable<UdtIOUchiwakeTekiyo> motoTeiList)
        {
            // Shares one ref counter across every TEKIYO_NM update, like meishoSearch does for
            // detail rows.
            int resultStr = 0;
            foreach (UdtIOUchiwakeTekiyo i in motoTeiList)
            {
                // Uses the same checkbox-to-CompareOptions mapping as meishoSearch, including the
                // fall-through to IgnoreCase and IgnoreWidth when either box is null, applied to
                // each summary entry's TEKIYO_NM.
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                    i.TEKIYO_NM = updateString(i.TEKIYO_NM, CompareOptions.None, ref resultStr);
                else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                    i.TEKIYO_NM = updateString(i.TEKIYO_NM, CompareOptions.IgnoreWidth, ref resultStr);
                else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                    i.TEKIYO_NM = updateString(i.TEKIYO_NM, CompareOptions.IgnoreCase, ref resultStr);
                else
                    i.TEKIYO_NM = updateString(i.TEKIYO_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            }
            return resultStr;
        }

        /// <summary>
        /// 単位名称(TANI_NM)検索処理
        /// </summary>
        /// <param name="motoTeiList">内訳が格納されたリスト</param>
        /// <returns>更新した件数</returns>
        private int taniSearch(IEnumerable<UdtIOUchiwakeDetail> motoTeiList)
        {
            // The counter accumulates across all TANI_NM updates in the sequence.
            int resultStr = 0;
            foreach (UdtIOUchiwakeDetail i in motoTeiList)
            {
                // Uses the same option mapping as meishoSearch, applied to each detail row's
                // TANI_NM.
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                    i.TANI_NM = updateString(i.TANI_NM, CompareOptions.None, ref resultStr);
                else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                    i.TANI_NM = updateString(i.TANI_NM, CompareOptions.IgnoreWidth, ref resultStr);
                else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                    i.TANI_NM = updateString(i.TANI_NM, CompareOptions.IgnoreCase, ref resultStr);
                else
                    i.TANI_NM = updateString(i.TANI_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            }
            return resultStr;
        }

        /// <summary>
        /// 備考名称(UCHIWAKE_BIKO)検索処理
        /// </summary>
        /// <param name="motoTeiList">内訳が格納されたリスト</param>
        /// <returns>更新した件数</returns>
        private int bikoSearch(IEnumerable<UdtIOUchiwakeDetail> motoTeiList)
        {
            // The counter accumulates across all UCHIWAKE_BIKO updates in the sequence.
            int resultStr = 0;
            foreach (UdtIOUchiwakeDetail i in motoTeiList)
            {
                // Uses the same option mapping as meishoSearch, applied to each detail row's
                // UCHIWAKE_BIKO.
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                    i.UCHIWAKE_BIKO = updateString(i.UCHIWAKE_BIKO, CompareOptions.None, ref resultStr);
                else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                    i.UCHIWAKE_BIKO = updateString(i.UCHIWAKE_BIKO, CompareOptions.IgnoreWidth, ref resultStr);
                else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                    i.UCHIWAKE_BIKO = updateString(i.UCHIWAKE_BIKO, CompareOptions.IgnoreCase, ref resultStr);
                else
                    i.UCHIWAKE_BIKO = updateString(i.UCHIWAKE_BIKO, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            }
            return resultStr;
        }

        /// <summary>
        /// 記号名称(KIGO_NM)検索処理
        /// </summary>
        /// <param name="motoTeiList">内訳が格納されたリスト</param>
        /// <returns>更新した件数</returns>
        private int kigoSearch(IEnumerable<UdtIOUchiwakeDetail> motoTeiList)
        {
            // The counter accumulates across all KIGO_NM updates in the sequence.
            int resultStr = 0;
            foreach (UdtIOUchiwakeDetail i in motoTeiList)
            {
                // Uses the same option mapping as meishoSearch, applied to each detail row's
                // KIGO_NM.
                if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                    i.KIGO_NM = updateString(i.KIGO_NM, CompareOptions.None, ref resultStr);
                else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                    i.KIGO_NM = updateString(i.KIGO_NM, CompareOptions.IgnoreWidth, ref resultStr);
                else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                    i.KIGO_NM = updateString(i.KIGO_NM, CompareOptions.IgnoreCase, ref resultStr);
                else
                    i.KIGO_NM = updateString(i.KIGO_NM, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            }
            return resultStr;
        }

        /// <summary>
        /// コメント(UCHIWAKE_COMMENT)検索処理
        /// </summary>
        /// <param name="motoTeiList">内訳情報</param>
        /// <returns>更新した件数</returns>
        private int uchiCommentSearch(UdtIOUchiwakeInf motoTeiList)
        {
            // This method works on a single UdtIOUchiwakeInf rather than a sequence. Both comment
            // fields feed the same counter, so the result is their combined total.
            int resultStr = 0;
            // Both fields are processed with identical options chosen from the two checkboxes,
            // using the same mapping and null behaviour as the list methods.
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            { 
                // UCHIWAKE_COMMENT is processed before UCHIWAKE_COMMENT_2, and each call adds to
                // resultStr through its ref argument.
                motoTeiList.UCHIWAKE_COMMENT = updateString(motoTeiList.UCHIWAKE_COMMENT, CompareOptions.None, ref resultStr);
                motoTeiList.UCHIWAKE_COMMENT_2 = updateString(motoTeiList.UCHIWAKE_COMMENT_2, CompareOptions.None, ref resultStr);
            }
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                motoTeiList.UCHIWAKE_COMMENT = updateString(motoTeiList.UCHIWAKE_COMMENT, CompareOptions.IgnoreWidth, ref resultStr);
                motoTeiList.UCHIWAKE_COMMENT_2 = updateString(motoTeiList.UCHIWAKE_COMMENT_2, CompareOptions.IgnoreWidth, ref resultStr);
            }
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.UCHIWAKE_COMMENT = updateString(motoTeiList.UCHIWAKE_COMMENT, CompareOptions.IgnoreCase, ref resultStr);
                motoTeiList.UCHIWAKE_COMMENT_2 = updateString(motoTeiList.UCHIWAKE_COMMENT_2, CompareOptions.IgnoreCase, ref resultStr);
            }
            else
            {
                motoTeiList.UCHIWAKE_COMMENT = updateString(motoTeiList.UCHIWAKE_COMMENT, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
                motoTeiList.UCHIWAKE_COMMENT_2 = updateString(motoTeiList.UCHIWAKE_COMMENT_2, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            }
            return resultStr;
        }

        /// <summary>
        /// 仕分名称1・2(UCHIWAKE_SHIWAKE_1, UCHIWAKE_SHIWAKE_2)検索処理
        /// </summary>
        /// <param name="motoTeiList">内訳情報</param>
        /// <returns>更新した件数</returns>
        private int uchiShiwakeSearch(UdtIOUchiwakeInf motoTeiList)
        {
            // Both shiwake fields feed one counter, so the returned value is the sum for
            // UCHIWAKE_SHIWAKE_1 and UCHIWAKE_SHIWAKE_2.
            int resultStr = 0;
            // Uses the same checkbox-to-CompareOptions mapping as the other field searches; a null
            // checkbox state ends in the IgnoreCase and IgnoreWidth branch.
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.UCHIWAKE_SHIWAKE_1 = updateString(motoTeiList.UCHIWAKE_SHIWAKE_1, CompareOptions.None, ref resultStr);
                motoTeiList.UCHIWAKE_SHIWAKE_2 = updateString(motoTeiList.UCHIWAKE_SHIWAKE_2, CompareOptions.None, ref resultStr);
            }
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
            {
                motoTeiList.UCHIWAKE_SHIWAKE_1 = updateString(motoTeiList.UCHIWAKE_SHIWAKE_1, CompareOptions.IgnoreWidth, ref resultStr);
                motoTeiList.UCHIWAKE_SHIWAKE_2 = updateString(motoTeiList.UCHIWAKE_SHIWAKE_2, CompareOptions.IgnoreWidth, ref resultStr);
            }
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
            {
                motoTeiList.UCHIWAKE_SHIWAKE_1 = updateString(motoTeiList.UCHIWAKE_SHIWAKE_1, CompareOptions.IgnoreCase, ref resultStr);
                motoTeiList.UCHIWAKE_SHIWAKE_2 = updateString(motoTeiList.UCHIWAKE_SHIWAKE_2, CompareOptions.IgnoreCase, ref resultStr);
            }
            else
            {
                motoTeiList.UCHIWAKE_SHIWAKE_1 = updateString(motoTeiList.UCHIWAKE_SHIWAKE_1, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
                motoTeiList.UCHIWAKE_SHIWAKE_2 = updateString(motoTeiList.UCHIWAKE_SHIWAKE_2, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            }
            return resultStr;
        }

        /// <summary>
        /// ユーザーコード(USER_CODE1_TXT)検索処理
        /// </summary>
        /// <param name="motoTeiList">内訳情報</param>
        /// <returns>更新した件数</returns>
        private int uchiUserCd1Search(UdtIOUchiwakeInf motoTeiList)
        {
            // Only USER_CODE1_TXT is processed, so the result reflects that one field alone.
            int resultStr = 0;
            // Uses the same option mapping as the other field searches, applied to USER_CODE1_TXT.
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                    motoTeiList.USER_CODE1_TXT = updateString(motoTeiList.USER_CODE1_TXT, CompareOptions.None, ref resultStr);
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                    motoTeiList.USER_CODE1_TXT = updateString(motoTeiList.USER_CODE1_TXT, CompareOptions.IgnoreWidth, ref resultStr);
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                    motoTeiList.USER_CODE1_TXT = updateString(motoTeiList.USER_CODE1_TXT, CompareOptions.IgnoreCase, ref resultStr);
            else
                    motoTeiList.USER_CODE1_TXT = updateString(motoTeiList.USER_CODE1_TXT, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            return resultStr;
        }

        /// <summary>
        /// ユーザーコード(USER_CODE2_TXT)検索処理
        /// </summary>
        /// <param name="motoTeiList">内訳情報</param>
        /// <returns>更新した件数</returns>
        private int uchiUserCd2Search(UdtIOUchiwakeInf motoTeiList)
        {
            // Only USER_CODE2_TXT is processed, so the result reflects that one field alone.
            int resultStr = 0;
            // Uses the same option mapping as the other field searches, applied to USER_CODE2_TXT.
            if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == true)
                    motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, CompareOptions.None, ref resultStr);
            else if (omojiKomojiC.IsChecked == true && hankakuZenkakuC.IsChecked == false)
                    motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, CompareOptions.IgnoreWidth, ref resultStr);
            else if (omojiKomojiC.IsChecked == false && hankakuZenkakuC.IsChecked == true)
                    motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, CompareOptions.IgnoreCase, ref resultStr);
            else
                    motoTeiList.USER_CODE2_TXT = updateString(motoTeiList.USER_CODE2_TXT, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth, ref resultStr);
            return resultStr;
        }
        #endregion
    }
}
