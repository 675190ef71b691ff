/*
 * Removes the tekiyo entries of rows marked deleted from the meisai or uchiwake data lists, then
 * recomputes each affected KanriNo's dependent values. Both methods pick rows in the index range
 * idx to idx+count-1 whose KanriRowState is "D" and KanriRowType is "M" or "T". They sort these
 * rows by descending index and group them by KanriNo, so each KanriNo is handled once. mototeiKbn
 * picks which tekiyo slot of each row is removed and must have a value, because it is cast to int.
 * After removal, the meisai path updates the subordinate row count and renumbers, while the
 * uchiwake path rewrites TEKIYO_KAISHI_KBN before updating its subordinate row count.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Linq;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {

        #region パブリックメソッド

        #region スプレッド関連

        public void DeleteMeiTekiyoByTekiyo(int idx, int count, int? mototeiKbn)
        {
            // GroupBy keeps first-occurrence order, so groups come out by each KanriNo's highest
            // index: for "D" rows 5 (K1), 6 (K2) and 7 (K1), the order is 7, 6, 5 and the groups
            // are K1 [7, 5] then K2 [6].
            List<IGrouping<long?, KeyValuePair<int, VmMeisaiView>>> newRowList =
                MeisaiView.Select((n, index) => new { index, n })
                    .Where(A => A.index >= idx && A.index < idx + count && A.n.KanriRowState == "D"
                                && (A.n.KanriRowType == "M" || A.n.KanriRowType == "T"))
                    .OrderByDescending(A => A.index)
                    .ToDictionary(A => A.index, A => A.n)
                    .OrderByDescending(A => A.Key)
                    .GroupBy(A=> A.Value.KanriNo)
                    .Select(B => B)
                    .ToList();

            IEnumerable<VmMeisaiView> MeisaiViewList;
            UdtIOMeisaiTekiyo meiTek;

            foreach (var list in newRowList)
            {
                long? samekanriNo = list.Key;
                // This re-query drops the row-type filter, so every "D" row of this KanriNo in the
                // range has its tekiyo removed, not only M and T rows.
                MeisaiViewList = MeisaiView.Select((n, index) => new { index, n })
                    .ToDictionary(A => A.index, A => A.n)
                    .Where(A => A.Key >= idx && A.Key < idx + count && A.Value.KanriRowState == "D"
                                && A.Value.KanriNo == samekanriNo)
                    .OrderByDescending(A => A.Key)
                    .Select(A => A.Value)
                    .ToList();

                foreach (var item in MeisaiViewList)
                {
                    //適用削除
                    meiTek = item.MeisaiTekiyo[(int)mototeiKbn];
                    // Rows can share a tekiyo entry or already lack one, so the Contains check
                    // only removes entries still present.
                    if (MeisaiData.MeisaiTekiyoList.Contains(meiTek))
                    {
                        MeisaiData.MeisaiTekiyoList.Remove(meiTek);
                    }
                }
                //上で行削除したので再取得する
                //明細従属行数更新
                updateMeisaiJuzokuGyosu(samekanriNo, mototeiKbn);
                RefreshMeisaiNo(list.Key);
            }
        }

        /// <summary>
        /// 内訳行の適用削除
        /// </summary>
        public void DeleteUchiTekiyoByMulti(int idx, int count, int? mototeiKbn)
        {

            // Unlike the meisai path, only the grouped M and T rows are processed here, with no
            // re-query by KanriNo.
            List<IGrouping<long?, KeyValuePair<int, VmUchiwakeView>>> newRowList =
                UchiwakeView.Select((n, index) => new { index, n })
                    .Where(A => A.index >= idx && A.index < idx + count && A.n.KanriRowState == "D"
                                && (A.n.KanriRowType == "M" || A.n.KanriRowType == "T"))
                    .OrderByDescending(A => A.index)
                    .ToDictionary(A => A.index, A => A.n)
                    .OrderByDescending(A => A.Key)
                    //グループ化して削除と行追加をスムーズにする
                    .GroupBy(A => A.Value.KanriNo)
                    .Select(B => B)
                    .ToList();

            IEnumerable<VmUchiwakeView> uchiViewList;
            VmUchiwakeView uchiwakeView = null;
            UdtIOUchiwakeTekiyo uchiTek = null;

            // After the inner loop, uchiwakeView is the group's last element, which is its
            // lowest-index row because the groups keep descending order. Its row type and edaban,
            // with the group size, decide the new TEKIYO_KAISHI_KBN. For rows 7 and 5 of one
            // KanriNo, row 5 is used and targetCount is 2.
            for (int i = 0; i < newRowList.Count(); i++)
            {
                long? samekanriNo = newRowList[i].Key;

                //同一管理Noの内訳行を取得
                uchiViewList = newRowList[i].Select(A => A.Value).ToList();

                for (int j = 0; j < uchiViewList.Count(); j++)
                {
                    //表示データの取得
                    uchiwakeView = uchiViewList.ElementAt(j);
                    uchiTek = uchiwakeView.UchiwakeTekiyo[(int)mototeiKbn];
                    // List.Remove returns false rather than throwing when the entry is absent, so
                    // no Contains check is needed here.
                    UchiwakeData.UchiwakeTekiyoList.Remove(uchiTek);
                }
                //明細開始区分判定
                //対象行の行区分を取得
                var kanriRowType = uchiwakeView.KanriRowType;

                //対象行のアルファ枝番を取得
                var kanriRowEdaban = uchiwakeView.KanriRowEdaban.Value;

                //対象行数
                int targetCount = uchiViewList.Count();

                //明細行の明細開始区分の取得
                UdtIOUchiwakeDetail myUchiwake = GetUchiwakeDetail((long)newRowList[i].Key, (int)mototeiKbn);
                //判定し書き込み
                myUchiwake.TEKIYO_KAISHI_KBN = judgeTekKaishiKbnByMuiti(
                                                myUchiwake.TEKIYO_KAISHI_KBN,
                                                kanriRowType,
                                                kanriRowEdaban,
                                                targetCount);
                //内訳従属行数更新
                updateUchiwakeJuzokuGyosu(samekanriNo, mototeiKbn);
            }
        }

        #endregion

        #endregion

    }
}
