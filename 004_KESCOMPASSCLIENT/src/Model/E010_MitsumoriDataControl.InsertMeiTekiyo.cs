/*
 * Opens a gap of count empty tekiyo slots at row idx within the rows of one KanriNo in MeisaiView,
 * for the MeisaiTekiyo slot chosen by mototeiKbn. Both public methods follow the same order. They
 * capture the entries from idx onward, append rows after the group's last row when the slots in
 * use plus count exceed the group's row count, and shift each captured UPDATE_CD and TEKIYO_NM
 * down by count rows while blanking the source. They then set UPDATE_CD to an empty string on the
 * opened rows, rebuild the tekiyo data and refresh JUZOKU_GYOSU. The multi variant also reserves
 * extra rows based on TEKIYO_KAISHI_KBN, recomputes that value, and shifts only between rows of
 * the same MEISAI_NO and KARI_MEISAI_NO.
 */
using System;
using System.Linq;
using System.Windows;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

//////////////////////////////////////////////////
//  データコントロール
//////////////////////////////////////////////////
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010_MitsumoriDataControl
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 摘要データ制御
        #region 摘要マスタ追加時処理
        /// <summary>
        /// 明細摘要データ追加処理
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="count"></param>
        /// <param name="kanriNo"></param>
        /// <param name="mototeiKbn"></param>
        public void InsertMeiTekiyoByTekiyo(int idx, int count, long? kanriNo, int? mototeiKbn)
        {
            // 追加操作前にインデックスにあった摘要情報を取得しておく
            var beforeTekiyoDic = getMoveTekiyoForMeisai(idx, kanriNo, mototeiKbn);
            // 選択中の行にある明細情報の数
            var meisaiCount = MeisaiView.Where(A => A.KanriNo == kanriNo).Count();
            // 現在の摘要情報の数を取得 = 画面にある摘要の数
            var mTekiyoCount = getMeisaiTekiyoList(kanriNo, mototeiKbn).Count();
            // 必要な行数が足りるか
            if (mTekiyoCount + count > meisaiCount)
            {
                // 足りないので追加する
                var dictMeisaiView = MeisaiView.Select((n, index) => new { index, n })
                                        .ToDictionary(n => n.index, n => n.n);
                // Keys are MeisaiView positions, so the largest key of this KanriNo plus one is
                // the position just past the group, where missing rows are appended.
                var lastMeisaiIndex = dictMeisaiView
                                 .Where(A => A.Value.KanriNo == kanriNo)
                                 .Select(A => A.Key).Max() + 1;
                // Example: group at rows 10 to 14 gives 5 rows; with 4 slots used and count 3, 7 >
                // 5, so 2 rows are inserted at position 15.
                insertMTekiyoRowByTekiyo(lastMeisaiIndex, (mTekiyoCount + count) - meisaiCount, kanriNo);
            }
            // Rows are appended before this loop so that each captured key plus count is a valid
            // MeisaiView index when entries shift down.
            for (int i = 0; i < beforeTekiyoDic.Count(); i++)
            {
                var beforeTekiyo = beforeTekiyoDic.ElementAt(i).Value;
                //移動してくる摘要の付箋を移動先の行へ移し替える。
                var afterTekiyo = MeisaiView[beforeTekiyoDic.ElementAt(i).Key + count].MeisaiTekiyo[(int)mototeiKbn];
                afterTekiyo.UPDATE_CD = beforeTekiyo.UPDATE_CD;
                afterTekiyo.TEKIYO_NM = beforeTekiyo.TEKIYO_NM;
                // 移動前の付箋はクリアする
                beforeTekiyo.UPDATE_CD = null;
                beforeTekiyo.TEKIYO_NM = string.Empty;
            }
            // The opened rows idx to idx+count-1 get an empty-string UPDATE_CD, rather than the
            // null set on vacated sources.
            var clearTekiyo = MeisaiView.Select((n, index) => new { index, n })
                                        .ToDictionary(n => n.index, n => n.n)
                                        .Where(A => A.Key >= idx && A.Key < idx + count)
                                        .OrderBy(A => A.Key)
                                        .Select(A => A.Value.MeisaiTekiyo[(int)mototeiKbn])
                                        .ToList();
            foreach (var A in clearTekiyo)
            {
                A.UPDATE_CD = string.Empty;
            }
            {
                //再計算
                var udtKihon = getMeisaiKihon((long)kanriNo);
                // This variant passes 1 as the third argument, where the multi variant passes the
                // recomputed TEKIYO_KAISHI_KBN; the row count update follows the rebuild.
                rebuildMTekiyoByTekiyo(udtKihon, mototeiKbn, 1);
                updateMeisaiJuzokuGyosu(kanriNo, mototeiKbn);
            }
        }
        #endregion
        #region 明細摘要マルチ入力
        /// <summary>
        /// 与えられた行（摘要)を、明細行にCopyする
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="count"></param>
        /// <param name="kanriNo"></param>
        /// <param name="mototeiKbn"></param>
        public void InsertMeiTekiyoByMulti(int idx, int count, long? kanriNo, int? mototeiKbn)
        {
            // Takes the group's first row with KanriRowType "M" and KanriRowEdaban 1, whose Detail
            // for mototeiKbn holds TEKIYO_KAISHI_KBN; First throws if the group has no such row.
            var Info = MeisaiView.Select((n, index) => new { index, n })
                                .ToDictionary(n => n.index, n => n.n)
                                .Where(A => A.Value.KanriNo == kanriNo && A.Value.KanriRowType == "M" && A.Value.KanriRowEdaban == 1)
                                .Select(A => new { RowNo = A.Key, Kihon = A.Value.MeisaiKihon, Detail = A.Value.MeisaiDetail[(int)mototeiKbn] }).First();
            var beforeTekiyoDic = getMoveTekiyoForMeisai(idx, kanriNo, mototeiKbn);

            //分割区分を更新する
            int KbnAdd = 0;
            GetMeisaiViewByRowNo(idx);
            // KbnAdd is taken from the value before judgeTekiyoKaishiKbn replaces it: 0 and
            // unknown values reserve 1 extra row, 1 reserves none, 2 reserves 2.
            switch (Info.Detail.TEKIYO_KAISHI_KBN)
            {
                case 0:
                    KbnAdd = 1;
                    break;
                case 1:
                    break;
                case 2:
                    KbnAdd = 2;
                    break;
                default:
                    KbnAdd = 1;
                    break;
            }
            Info.Detail.TEKIYO_KAISHI_KBN = judgeTekiyoKaishiKbn(idx, Info.RowNo, Info.Detail.TEKIYO_KAISHI_KBN);

            // 選択中の行にある明細情報の数
            var meisaiCount = MeisaiView.Where(A => A.KanriNo == kanriNo).Count();
            // 現在の摘要情報の数を取得 = 画面にある摘要の数
            var mTekiyoCount = getMeisaiTekiyoList(kanriNo, mototeiKbn).Count();
            // 必要な行数が足りるか
            if (mTekiyoCount + (count + KbnAdd) > meisaiCount)
            {
                //足りないので追加する
                var addCount = (mTekiyoCount + (count + KbnAdd)) - meisaiCount;

                // Example: 4 slots used, count 3, KbnAdd 2 and 6 rows gives 9 > 6, so addCount is
                // 3 rows appended after the group's last row.
                var dictMeisaiView = MeisaiView.Select((n, index) => new { index, n })
                                        .ToDictionary(n => n.index, n => n.n);
                var lastMeisaiIndex = dictMeisaiView
                                        .Where(A => A.Value.KanriNo == kanriNo)
                                        .Select(A => A.Key).Max() + 1;
                insertMTekiyoRowByMulti(lastMeisaiIndex, addCount, kanriNo);
            }

            for (int i = 0; i < beforeTekiyoDic.Count(); i++)
            {
                var beforeTekiyo = beforeTekiyoDic.ElementAt(i).Value;
                var afterTekiyo = MeisaiView[beforeTekiyoDic.ElementAt(i).Key + count].MeisaiTekiyo[(int)mototeiKbn];

                // An entry moves only when the target row has the same MEISAI_NO and
                // KARI_MEISAI_NO; otherwise both rows are left unchanged.
                if (beforeTekiyo.MEISAI_NO == afterTekiyo.MEISAI_NO && beforeTekiyo.KARI_MEISAI_NO == afterTekiyo.KARI_MEISAI_NO)
                {
                    afterTekiyo.UPDATE_CD = beforeTekiyo.UPDATE_CD;
                    afterTekiyo.TEKIYO_NM = beforeTekiyo.TEKIYO_NM;

                    beforeTekiyo.UPDATE_CD = null;
                    beforeTekiyo.TEKIYO_NM = string.Empty;
                }
            }
            // As in the single variant, the opened rows get an empty-string UPDATE_CD.
            var clearTekiyo = MeisaiView.Select((n, index) => new { index, n })
                                        .ToDictionary(n => n.index, n => n.n)
                                        .Where(A => A.Key >= idx && A.Key < idx + count)
                                        .OrderBy(A => A.Key)
                                        .Select(A => A.Value.MeisaiTekiyo[(int)mototeiKbn])
                                        .ToList();
            foreach (var A in clearTekiyo)
            {
                A.UPDATE_CD = string.Empty;
            }

            {
                //再計算
                var udtKihon = getMeisaiKihon((long)kanriNo);
                // The rebuild receives the TEKIYO_KAISHI_KBN recomputed above, not a fixed 1.
                rebuildMTekiyoByTekiyo(udtKihon, mototeiKbn, Info.Detail.TEKIYO_KAISHI_KBN);
                updateMeisaiJuzokuGyosu(kanriNo, mototeiKbn);
            }
        }
        /// <summary>
        /// 明細属性行数更新
        /// </summary>
        /// <param name="kanriNo"></param>
        /// <param name="mototeiKbn"></param>
        private void updateMeisaiJuzokuGyosu(long? kanriNo, int? mototeiKbn)
        {
            // Casting the nullable arguments throws InvalidOperationException when either is null.
            var udtDetail = GetMeisaiDetail((long)kanriNo, (int)mototeiKbn);
            // JUZOKU_GYOSU becomes the number of MeisaiData.MeisaiTekiyoList entries matching this
            // detail's MEISAI_NO, KARI_MEISAI_NO and MOTO_TEI_KBN.
            udtDetail.JUZOKU_GYOSU = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).Count();
        }
        #endregion
        #endregion
    }
}
