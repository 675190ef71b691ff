/*
 * Builds a comparison table of aggregated values for up to ten numbered BUKEN slots plus the
 * subject's own BUKEN_NO. Each non-null number is fetched in turn through getBukenSyukei, using
 * the MOTO_TEI_KBN and SYUKEICHI_KBN taken from paramShukei. The returned rows are then pivoted so
 * that each code triple maps to the values each slot reported for it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class G090_Bunseki
    {
        #region 独自メソッド

        /// <summary>
        /// Result maps a (SHUMOKU_CD, KAMOKU_CD, SAIMOKU_CD, "") key to an inner dictionary from
        /// slot number to (Val, KAMOKU_NM, SAIMOKU_NM, null); only these two classification flags
        /// come from paramShukei.
        /// </summary>
        private static async Task<Dictionary<Tuple<string, string, string, string>, Dictionary<int, Tuple<decimal, string, string, string>>>> getInfo(UdtBunsekiSubject busekiSubject, UdtBunsekiHikakuKG paramShukei)
        {
            // Keys are slot numbers 1–10 and 12; a null value marks a slot with no BUKEN number,
            // so no fetch was made for it.
            var honData = new Dictionary<int, IEnumerable<UdtBunsekiHikakuKG>>();

            // The awaits run one after another, not in parallel, so the total time is the sum of
            // the fetches.
            honData.Add(1,  busekiSubject.BUKEN_01_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_01_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(2,  busekiSubject.BUKEN_02_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_02_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(3,  busekiSubject.BUKEN_03_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_03_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(4,  busekiSubject.BUKEN_04_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_04_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(5,  busekiSubject.BUKEN_05_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_05_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(6,  busekiSubject.BUKEN_06_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_06_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(7,  busekiSubject.BUKEN_07_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_07_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(8,  busekiSubject.BUKEN_08_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_08_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(9,  busekiSubject.BUKEN_09_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_09_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            honData.Add(10, busekiSubject.BUKEN_10_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_10_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));
            // The subject's own BUKEN_NO goes under 12; no entry is ever added for 11.
            honData.Add(12, busekiSubject.BUKEN_NO == null ? null : await getBukenSyukei(new UdtBunsekiHikakuKG() { BUKEN_NO = busekiSubject.BUKEN_NO, MOTO_TEI_KBN = paramShukei.MOTO_TEI_KBN, SYUKEICHI_KBN = paramShukei.SYUKEICHI_KBN }));

            var dicData = new Dictionary<Tuple<string, string, string, string>, Dictionary<int, Tuple<decimal, string, string, string>>>();
            foreach (var item in honData)
            {
                var rankNo = item.Key;
                // Empty slots are skipped, so they never appear as keys in any inner dictionary.
                if (item.Value == null)
                {
                    continue;
                }
                foreach (var item2 in item.Value)
                {
                    // The fourth element is always "", so keys match on the three codes alone;
                    // Tuple compares its elements by value.
                    var key = new Tuple<string, string, string, string>(item2.SHUMOKU_CD, item2.KAMOKU_CD, item2.SAIMOKU_CD, "");

                    if (!dicData.ContainsKey(key))
                    {
                        dicData[key] = new Dictionary<int, Tuple<decimal, string, string, string>>();
                    }

                    var val = new Tuple<decimal, string, string, string>(item2.Val, item2.KAMOKU_NM, item2.SAIMOKU_NM, null);
                    // If one slot returns two rows with the same code triple, the later row wins.
                    // For example, Val 100 then 200 in slot 3 leaves 200 under key 3.
                    dicData[key][rankNo] = val;
                }
            }

            // A code triple missing from a slot simply has no entry for that slot number.
            return dicData;
        }

        #endregion 独自メソッド
    }
}
