/*
 * Searches the loaded material list for up to three words across name fields, summary fields and
 * detail comments, then moves the grid selection between the hits. searchBuzaiList fills the
 * shared searchKeka list through searchMeisho, searchTekiyo and searchComent, and each of these
 * appends its matches from buzaiIchiranHyoji. In AND mode, searchCountBuzai filters searchKeka for
 * each field before the list is cleared for the next field. The final searchKeka is sorted by
 * LINE_NO, and upSearchBuzaiList and downSearchBuzaiList rely on that order to step to the
 * previous or next hit, wrapping around at either end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Data;
using System.Xml.Serialization;
using System.Collections;
using Microsoft.VisualBasic;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 資材マスタ検索画面クラスです。
    /// </summary>
    public partial class E012_010_BuzaiSelect : Infragistics.Windows.DockManager.PaneToolWindow
    {

        #region searchBuzaiList　資材一覧検索

        /// <summary>
        /// Returns the number of hits left in searchKeka. With AllSearchFlg set, an item counts for
        /// a field only if all three words match that field, and the results of the enabled fields
        /// are then united. Otherwise any non-empty word matching any enabled field is enough.
        /// </summary>
        private int searchBuzaiList()
        {
            propertyChengeFlg = false;
            // Empty or null words stay in this array, and only the OR branch skips them; the AND
            // branch passes all three to the field searches.
            string[] strWord = new string[3] { jyoken.SearchMoji1, jyoken.SearchMoji2, jyoken.SearchMoji3 };
            searchKeka.Clear();
            //条件：AND
            if (jyoken.AllSearchFlg == true)
            {
                System.Collections.Generic.IEnumerable<UdtReadBuzaiListRet> result = new System.Collections.Generic.List<UdtReadBuzaiListRet>();
                System.Collections.Generic.IList<UdtReadBuzaiListRet> List1 = new System.Collections.Generic.List<UdtReadBuzaiListRet>();
                System.Collections.Generic.IList<UdtReadBuzaiListRet> List2 = new System.Collections.Generic.List<UdtReadBuzaiListRet>();
                System.Collections.Generic.IList<UdtReadBuzaiListRet> List3 = new System.Collections.Generic.List<UdtReadBuzaiListRet>();

                if (jyoken.SearchMeishoFlg == true)
                {
                    // Each of the three words is searched once, so an item matching all three
                    // appears three times in searchKeka.
                    for (int wCount = 0; wCount < 3; ++wCount)
                    {
                        searchMeisho(strWord[wCount]);
                    }
                    searchCountBuzai(List1);
                    result = result.Union(List1);
                    // Clearing here keeps this field's hits out of the next field's count in
                    // searchCountBuzai.
                    searchKeka.Clear();
                }

                if (jyoken.SearchTekiyoFlg == true)
                {
                    for (int wCount = 0; wCount < 3; ++wCount)
                    {
                        searchTekiyo(strWord[wCount]);
                    }
                    searchCountBuzai(List2);
                    result = result.Union(List2);
                    searchKeka.Clear();
                }

                if (jyoken.SearchComentFlg == true)
                {
                    for (int wCount = 0; wCount < 3; ++wCount)
                    {
                        searchComent(strWord[wCount]);
                    }
                    searchCountBuzai(List3);
                    result = result.Union(List3);
                    searchKeka.Clear();
                }

                // Union and Distinct collapse the repeated entries that searchCountBuzai copied
                // in. Sorting by LINE_NO is required because the up and down navigation compares
                // line numbers against the first and last hits.
                searchKeka = result.Distinct().OrderBy(d => d.LINE_NO).ToList();
            }
            //条件：OR
            else
            {
                if (jyoken.SearchMeishoFlg == true)
                {
                    foreach (string word in strWord)
                    {
                        if (!string.IsNullOrEmpty(word))
                        {
                            searchMeisho(word);
                        }
                    }
                }

                if (jyoken.SearchTekiyoFlg == true)
                {
                    foreach (string word in strWord)
                    {
                        if (!string.IsNullOrEmpty(word))
                        {
                            searchTekiyo(word);
                        }
                    }
                }

                if (jyoken.SearchComentFlg == true)
                {
                    foreach (string word in strWord)
                    {
                        if (!string.IsNullOrEmpty(word))
                        {
                            searchComent(word);
                        }
                    }
                }
                // A row matched by several words or fields was appended once per match, so
                // Distinct keeps one entry per item before sorting.
                searchKeka = searchKeka.Distinct().ToList();
                searchKeka = searchKeka.OrderBy(d => d.LINE_NO).ToList();
            }
            return searchKeka.Count();

        }

        private void searchCountBuzai(IList<UdtReadBuzaiListRet> lit)
        {
            IEnumerable<IGrouping<int?, UdtReadBuzaiListRet>> result = null;
            result = searchKeka.GroupBy(keka => keka.LINE_NO).Where(kCount => kCount.Count() > 2).ToList();
            foreach (IGrouping<int?, UdtReadBuzaiListRet> groupSet in result)
            {
                foreach (UdtReadBuzaiListRet item in groupSet)
                {
                    lit.Add(item);
                }
            }
        }

        /// <summary>
        /// 資材名_サイズ_適用区分_等価換算_標準等価換算検索メソッドです。
        /// </summary>
        private void searchMeisho(string p)
        {
            // When no list is loaded, nothing is added and searchKeka stays as it is.
            if (buzaiIchiranHyoji == null)
            {
                return;
            }
            // The word and every compared field get the same wide-character conversion and space
            // removal, so differences in character width or spacing do not block a match.
            p = Strings.StrConv(p, VbStrConv.Wide);
            p = p.Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty);
            //全角半角スペース削除
            var resultSearchMeisho = buzaiIchiranHyoji.Where(
             item => ((!string.IsNullOrEmpty(item.MOTO_NM)
             &&
             Strings.StrConv(item.MOTO_NM, VbStrConv.Wide).Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty).Contains(p))
             ||
             (!string.IsNullOrEmpty(item.TEI_KAKERITSU_NM)
             && Strings.StrConv(item.TEI_KAKERITSU_NM, VbStrConv.Wide).Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty).Contains(p))
             ||
             (!string.IsNullOrEmpty(item.HYOJUN_TEI_KAKERITSU_NM)
             && Strings.StrConv(item.HYOJUN_TEI_KAKERITSU_NM, VbStrConv.Wide).Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty).Contains(p))
             )).OrderBy(item => item.LINE_NO).ToList();

            // Matches are appended rather than replacing earlier ones, so repeated calls build up
            // hits that the caller then filters or removes duplicates from.
            foreach (var matchResult in resultSearchMeisho)
            {
                searchKeka.Add(matchResult);
            }
        }

        /// <summary>
        /// 摘要1_摘要2検索メソッド
        /// </summary>
        private void searchTekiyo(string p)
        {
            if (buzaiIchiranHyoji == null)
            {
                return;
            }
            // Normalized the same way as in searchMeisho. Only MOTO_TEKIYO_NM is compared.
            p = Strings.StrConv(p, VbStrConv.Wide);
            p = p.Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty);
            //全角半角スペース削除
            var resultKSearchTekiyo = (from item in buzaiIchiranHyoji
                                       where !string.IsNullOrEmpty(item.MOTO_TEKIYO_NM)
                                       && Strings.StrConv(item.MOTO_TEKIYO_NM, VbStrConv.Wide).Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty).Contains(p)
                                       orderby item.LINE_NO
                                       select item).ToList();

            // Appends to the shared searchKeka list, in LINE_NO order, for the caller to combine.
            foreach (var matchResult in resultKSearchTekiyo)
            {
                searchKeka.Add(matchResult);
            }
        }

        /// <summary>
        /// 明細コメント検索メソッド
        /// </summary>
        private void searchComent(string p)
        {
            if (buzaiIchiranHyoji == null)
            {
                return;
            }
            // Normalized the same way as in searchMeisho. Only MEISAI_COMMENT is compared.
            p = Strings.StrConv(p, VbStrConv.Wide);
            p = p.Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty);
            //全角半角スペース削除
            var resultKSearchComent = (from item in buzaiIchiranHyoji.ToList()
                                       where !string.IsNullOrEmpty(item.MEISAI_COMMENT)
                                       && Strings.StrConv(item.MEISAI_COMMENT, VbStrConv.Wide).Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty).Contains(p)
                                       orderby item.LINE_NO
                                       select item).ToList();

            // Hits are added to searchKeka alongside those from the other field searches.
            foreach (var matchResult in resultKSearchComent)
            {
                searchKeka.Add(matchResult);
            }
        }

        /// <summary>
        ///上検索
        /// </summary>
        private void upSearchBuzaiList()
        {
            // Assumes a selected row and at least one hit in searchKeka. If the selection is at or
            // above the first hit, the selection wraps to the last hit.
            if (((UdtReadBuzaiListRet)buzaiList.SelectedItem).LINE_NO <= searchKeka.First().LINE_NO)
            {
                buzaiList.SelectedItem = searchKeka.Last();
                buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, GrapeCity.Windows.SpreadGrid.VerticalPosition.Top);
                return;
            }
            // Lists the hits above the current selection, nearest first. The selection does not
            // have to be a hit itself.
            var _list = from sObj in searchKeka
                        where sObj.LINE_NO < ((UdtReadBuzaiListRet)buzaiList.SelectedItem).LINE_NO
                        orderby sObj.LINE_NO descending
                        select sObj;
            // The break means only the nearest earlier hit is selected and scrolled to the top.
            foreach (var sObj in _list.ToList())
            {
                buzaiList.SelectedItem = sObj;
                buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, GrapeCity.Windows.SpreadGrid.VerticalPosition.Top);
                break;
            }
        }

        /// <summary>
        ///下検索
        /// </summary>
        private void downSearchBuzaiList()
        {
            if (((UdtReadBuzaiListRet)buzaiList.SelectedItem).LINE_NO >= searchKeka.Last().LINE_NO)
            {
                buzaiList.SelectedItem = searchKeka.First();
                buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, GrapeCity.Windows.SpreadGrid.VerticalPosition.Top);
                return;
            }
            var _list = from sObj in searchKeka
                        where sObj.LINE_NO > ((UdtReadBuzaiListRet)buzaiList.SelectedItem).LINE_NO
                        orderby sObj.LINE_NO ascending
                        select sObj;
            // The break stops after the nearest following hit is selected and scrolled to the top.
            foreach (var sObj in _list.ToList())
            {
                buzaiList.SelectedItem = sObj;
                buzaiList.ShowRow(buzaiList.ActiveCellPosition.Row, GrapeCity.Windows.SpreadGrid.VerticalPosition.Top);
                break;
            }
        }

        #endregion


    }
}
