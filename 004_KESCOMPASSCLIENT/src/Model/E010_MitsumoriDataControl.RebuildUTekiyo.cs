/*
 * Keeps the tekiyo rows shown in UchiwakeView in step with the registered entries in
 * UchiwakeData.UchiwakeTekiyoList. Two insert methods add blank view rows of type "T" under a
 * KanriNo. One of them pairs those rows by alternating branch numbers and stamps the main row's
 * keys onto them. The rebuild method drops every registered entry for a key and kind, then re-adds
 * entries from the view bottom-up with a descending DISP_NO. The view is always scanned by
 * position, with each row paired with its index so rows can be ordered bottom to top, and
 * updateUchiwakeJuzokuGyosu recounts the registered entries as they stand when it is called.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Windows.Forms;
using SYMETEC_COMMON_LIB.DataObject;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {

        /// <summary>
        /// データ行を指定した状態で適用行をすべて再構築
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="mototeiKbn"></param>
        /// <param name="kaishiKbn"></param>
        private void rebuildUTekiyoByTekiyo(UdtIOUchiwakeInf udtKihon, int? mototeiKbn, int? kaishiKbn)
        {
            // Becomes true at the first entry, scanning bottom-up, whose UPDATE_CD is not "N".
            // From then on every further entry is re-added even if unchanged, while unchanged
            // entries below it stay out of the list.
            bool isChanged = false;

            //内訳適用行をすべて削除
            var deleteTekiyoList = (from A in UchiwakeData.UchiwakeTekiyoList
                                    where A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO &&
                                          A.KARI_UCHIWAKE_NO == udtKihon.KARI_UCHIWAKE_NO &&
                                          A.MOTO_TEI_KBN == mototeiKbn
                                    select A).ToList();

            // Removal must match all three of UCHIWAKE_NO, KARI_UCHIWAKE_NO and MOTO_TEI_KBN, so
            // entries of other kinds for the same 内訳 survive; the matches were materialised with
            // ToList first so the collection is not modified while it is being enumerated.
            foreach (var A in deleteTekiyoList)
            {
                UchiwakeData.UchiwakeTekiyoList.Remove(A);
            }

            //適用行を一行ずつヘッダにセットし登録
            var query = UchiwakeView
                .Select((n, index) => new { index = index, n = n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Value.KanriNo == (udtKihon.UCHIWAKE_NO.HasValue ? udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO))
                .OrderByDescending(A => A.Key)
                .Select(A => A.Value.UchiwakeTekiyo[mototeiKbn.Value])
                .ToList();

            // query holds the view's entries for mototeiKbn under this KanriNo (UCHIWAKE_NO, or
            // KARI_UCHIWAKE_NO when that is null), bottom row first, and mototeiKbn.Value throws
            // if it is null. The starting number decides how many rows get a DISP_NO, because
            // counting stops once it reaches 0.
            int tmpDispNo = 0;
            switch (kaishiKbn)
            {
                // With 4 rows, DISP_NO runs 3, 2, 1 and the top row is skipped.
                case 0: //毎回確定
                    tmpDispNo = query.Count() - 1;
                    break;
                case 1: //構成材（通常枠）
                    // With 4 rows, DISP_NO runs 4, 3, 2, 1, so every row is kept.
                    tmpDispNo = query.Count();
                    break;
                case 2: //初回確定
                    // With 4 rows, DISP_NO runs 2, 1, so the top two rows are skipped.
                    tmpDispNo = query.Count() - 2;
                    break;
                default:
                    tmpDispNo = query.Count() - 1;
                    break;
            }

            foreach (var udtTmpTekiyo in query)
            {
                if (udtTmpTekiyo.UPDATE_CD != "N" || isChanged)
                {
                    isChanged = true;
                    udtTmpTekiyo.BUKEN_NO = udtKihon.BUKEN_NO;
                    udtTmpTekiyo.UCHIWAKE_NO = udtKihon.UCHIWAKE_NO;
                    udtTmpTekiyo.KARI_UCHIWAKE_NO = udtKihon.KARI_UCHIWAKE_NO;
                    // The bottom row receives the highest number, so DISP_NO rises from the top of
                    // the grid to the bottom.
                    udtTmpTekiyo.DISP_NO = tmpDispNo;
                    UchiwakeData.UchiwakeTekiyoList.Add(udtTmpTekiyo);
                }
                tmpDispNo--;
                // In the traced cases no entry is given DISP_NO 0. If the counter starts at 0 or
                // below, it never equals 0 here and the loop runs through every entry.
                if (tmpDispNo == 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 適用行開始区分を判定して値を返す
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="rowNo"></param>
        /// <param name="kaishiKbn"></param>
        private int? judgeTekiyoKaishiKbn(int idx, int rowNo, int? kaishiKbn)
        {
            // With rowNo 5: idx 4 gives 1; idx 5 gives 1 only when kaishiKbn is 1, otherwise 0;
            // any other idx passes kaishiKbn through, with null turned into 0.
            if (idx == rowNo - 1)
            {
                return 1;
            }
            else if (idx == rowNo)
            {
                if (kaishiKbn == 1)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else if (kaishiKbn == null)
            {
                return 0;
            }
            else
            {
                return kaishiKbn;
            }
        }

        /// <summary>
        /// 適用行を追加(複数化ボタン・毎回確定押下)
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="count"></param>
        /// <param name="kanriNo"></param>
        private void insertUTekiyoRowByTekiyo(int idx, int count, long? kanriNo)
        {
            VmUchiwakeView row = null;

            // Rows go in at idx, idx+1 and so on, so they keep their order and push the row that
            // was at idx down by count; a count of 0 or less inserts nothing. Unlike
            // insertUTekiyoRowByMulti, this does not copy the main row's keys into the new entries
            // or attach UdtTekiyo_PropertyChanged.
            for (int i = 0; i < count; i++)
            {
                //内訳viewに行を挿入
                row = new VmUchiwakeView(this.ViewModel.MototeiList, "N");

                row.KanriRowState = "D";
                row.KanriRowType = "T";
                row.KanriRowEdaban = 0;
                row.KanriNo = kanriNo;

                UchiwakeView.Insert(idx + i, row);

            }
        }

        /// <summary>
        /// 品目行の内訳適用行を追加
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="count"></param>
        /// <param name="kanriNo"></param>
        private void insertUTekiyoRowByMulti(int idx, int count, long? kanriNo)
        {
            // Rounds an odd count up to the next even number (3 becomes 4, 4 stays 4), so rows
            // always come in pairs with branch numbers 0 and 1.
            int maxCount = count + (count % 2);
            VmUchiwakeView mainRow = null;
            VmUchiwakeView row = null;

            for (int i = 0; i < maxCount; i++)
            {
                //内訳viewに行を挿入
                row = new VmUchiwakeView(this.ViewModel.MototeiList, "N");

                row.KanriRowState = "D";
                row.KanriRowType = "T";

                if (i % 2 == 0)
                {
                    row.KanriRowEdaban = 0;
                }
                else
                {
                    row.KanriRowEdaban = 1;
                }

                row.KanriNo = kanriNo;

                //登録用項目をセット
                mainRow = GetUchiwakeViewMainRowByNo(kanriNo, true);

                // Copies the main row's BUKEN_NO, UCHIWAKE_NO and KARI_UCHIWAKE_NO into every
                // tekiyo entry of the new row; the main row is looked up again on each pass of the
                // outer loop.
                foreach (var keyValue in row.UchiwakeTekiyo)
                {
                    keyValue.Value.BUKEN_NO = mainRow.UchiwakeKihon.BUKEN_NO;
                    keyValue.Value.UCHIWAKE_NO = mainRow.UchiwakeKihon.UCHIWAKE_NO;
                    keyValue.Value.KARI_UCHIWAKE_NO = mainRow.UchiwakeKihon.KARI_UCHIWAKE_NO;
                    // Detaching before attaching keeps the handler from being subscribed twice to
                    // the same entry.
                    keyValue.Value.PropertyChanged -= this.UdtTekiyo_PropertyChanged;
                    keyValue.Value.PropertyChanged += this.UdtTekiyo_PropertyChanged;
                }

                UchiwakeView.Insert(idx + i, row);
            }
        }

        /// <summary>
        /// 適用行の情報を一件ずつ取得してタプルの配列に積む
        /// </summary>
        /// <param name="idx">データグリッド上の内訳番号</param>
        /// <param name="no">通し番号</param>
        /// <param name="mototeiKbn">下地発生区分</param>
        /// <returns>タプルの配列</returns>
        private IEnumerable<KeyValuePair<int, UdtIOUchiwakeTekiyo>> getMoveTekiyoForUchiwake(int idx, long? no, int? mototeiKbn)
        {
            // Each view row is paired with its grid index before filtering, so the index survives
            // as the returned key. Only rows at or below idx under this number are kept, and only
            // if their entry for mototeiKbn already has UCHIWAKE_NO or KARI_UCHIWAKE_NO set; they
            // are returned bottom row first, and the cast throws if mototeiKbn is null.
            var query =
                UchiwakeView //内訳View
                .Select((n, index) => new { index = index, n = n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Value.KanriNo == no &&    //対象内訳
                            A.Key >= idx)               //データグリッド上の内訳番号
                .Where(A => A.Value.UchiwakeTekiyo[(int)mototeiKbn].UCHIWAKE_NO != null || A.Value.UchiwakeTekiyo[(int)mototeiKbn].KARI_UCHIWAKE_NO != null) //データ登録済み
                .OrderByDescending(A => A.Key)
                .Select(A => new KeyValuePair<int, UdtIOUchiwakeTekiyo>(A.Key, A.Value.UchiwakeTekiyo[(int)mototeiKbn]))
                .ToList();

            // The result is a list built here, so later inserts or removals in UchiwakeView do not
            // change it while callers move entries.
            return query;
        }

        /// <summary>
        /// 内訳単価集計行数をセット
        /// </summary>
        /// <param name="kanriNo"></param>
        /// <param name="mototeiKbn"></param>
        private void updateUchiwakeJuzokuGyosu(long? kanriNo, int? mototeiKbn)
        {
            // Both casts throw if kanriNo or mototeiKbn is null.
            UdtIOUchiwakeDetail udtDetail = GetUchiwakeDetail((long)kanriNo, (int)mototeiKbn);

            // JUZOKU_GYOSU becomes the number of registered tekiyo entries that share the detail's
            // UCHIWAKE_NO, KARI_UCHIWAKE_NO and MOTO_TEI_KBN, so it only reflects a rebuild when
            // called after rebuildUTekiyoByTekiyo.
            udtDetail.JUZOKU_GYOSU = (from A in UchiwakeData.UchiwakeTekiyoList
                                      where A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                                            A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                                            A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                                      select A).Count();
        }
    }
}
