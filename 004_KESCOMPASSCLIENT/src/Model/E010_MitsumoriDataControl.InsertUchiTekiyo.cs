/*
 * Both methods paste summary (tekiyo) lines into the breakdown (uchiwake) rows of one management
 * number in UchiwakeView, from row idx onward, for the data kind `mototeiKbn`. Each method takes
 * the held summaries from `getMoveTekiyoForUchiwake`. If the rows under that number cannot hold
 * the existing summaries plus the new ones, it appends rows after that number's last row. It then
 * moves each held summary down by `count` rows and clears the source. It marks the pasted range
 * with an empty UPDATE_CD, then calls `rebuildUTekiyoByTekiyo` and `updateUchiwakeJuzokuGyosu`, in
 * that order. The Multi variant also reserves extra rows based on the main row's TEKIYO_KAISHI_KBN
 * and copies only between rows with matching breakdown numbers.
 */
#region using

using System;
using System.Collections.Concurrent;
using System.Data.OleDb;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Security.Cryptography;

#endregion

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積Viewのコントロールクラスです。
    /// </summary>
    /// <remarks>E010_MitsumoriControlの内容をこのクラスにコピーして、
    /// 見積データのビジネスロジック部分を記述します。
    /// </remarks>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 摘要情報一括貼り付け(迅速貼り)
        /// </summary>
        /// <param name="idx">貼り付け位置</param>
        /// <param name="count">貼り付け数</param>
        /// <param name="kanriNo">関連付け情報.管理NO</param>
        /// <param name="mototeiKbn">原データ区分</param>
        public void InsertUchiTekiyoByTekiyo(int idx, int count, long? kanriNo, int? mototeiKbn)
        {
            // 迅速用に一時保管しておいた摘要行
            var TekiyoList = getMoveTekiyoForUchiwake(idx, kanriNo, mototeiKbn);

            // Number of rows already under this management number, which is the capacity the
            // summaries must fit into.
            int uchiCnt = UchiwakeView.Where(A =>
                    A.KanriNo == kanriNo).Count();
            int tekCnt = getUchiwakeTekiyoList(kanriNo, mototeiKbn).Count();
            // 摘要行数が内訳行数を超える場合は不足分の行を追加する
            if (tekCnt + count > uchiCnt)
            {
                // 管理NOの最終行の次に摘要行を挿入
                var max = UchiwakeView.Select((n, index) => new { index = index, n = n })
                    .ToDictionary(n => n.index, n => n.n).Where(A =>
                    A.Value.KanriNo == kanriNo).Select(A => A.Key).Max() + 1;
                // Appends only the shortfall: for example, 3 existing summaries plus 2 pasted
                // against 4 rows gives 1 new row, placed right after the last row of this number.
                insertUTekiyoRowByTekiyo(max
                    , tekCnt + count - uchiCnt
                    , kanriNo);
            }

            // 複写対象になるUdtIOUchiwakeTekiyoの内容を貼り付け行に複写
            for (int i = 0; i < TekiyoList.Count(); i++)
            {
                // The key is the row index where the held summary sits now, and the value is that
                // summary object.
                var keyValue = TekiyoList.ElementAt(i);
                UdtIOUchiwakeTekiyo utk = keyValue.Value;
                // The target row is `count` rows lower, leaving room for the pasted lines; for
                // example, key 5 with count 2 writes into row 7. This relies on the rows appended
                // above to keep the index in range.
                UdtIOUchiwakeTekiyo retK = UchiwakeView[keyValue.Key + count].UchiwakeTekiyo[mototeiKbn.Value];

                retK.BUKEN_NO = utk.BUKEN_NO;
                retK.UCHIWAKE_NO = utk.UCHIWAKE_NO;
                retK.KARI_UCHIWAKE_NO = utk.KARI_UCHIWAKE_NO;
                retK.UPDATE_CD = utk.UPDATE_CD;
                retK.TEKIYO_NM = utk.TEKIYO_NM;
                // The source row is emptied so the summary text exists only at its new position.
                utk.UPDATE_CD = null;
                utk.TEKIYO_NM = string.Empty;
            }

            // 貼り付け範囲の行には UPDATE_CD = 空文字を設定しておく
            var thisTkyUList =
                UchiwakeView.Select((n, index) => new { index = index, n = n })
                    .ToDictionary(n => n.index, n => n.n)
                    .Where(n => n.Key >= idx && n.Key < idx + count)
                    .OrderBy(n => n.Key)
                    .Select(n =>
                        n.Value.UchiwakeTekiyo[mototeiKbn.Value]).ToList();
            foreach (var item in thisTkyUList)
            {
                // Rows idx to idx+count-1 get an empty UPDATE_CD, unlike the vacated source rows,
                // which were set to null above.
                item.UPDATE_CD = string.Empty;
            }


            // 摘要の再構築と付属行数の更新
            {
                // `kanriNo` must be non-null here, because `.Value` is read.
                UdtIOUchiwakeInf utkKhn = getUchiwakeKihon(kanriNo.Value);

                // This variant always passes 1 as the start kind for the rebuild.
                rebuildUTekiyoByTekiyo(utkKhn, mototeiKbn, 1);
                // Runs after the rebuild so the attached-row count reflects the rebuilt summaries.
                updateUchiwakeJuzokuGyosu(kanriNo, mototeiKbn);
            }
        }

        /// <summary>
        /// 摘要一括貼り付け
        /// </summary>
        /// <param name="idx">貼り付け位置</param>
        /// <param name="count">貼り付け数</param>
        /// <param name="kanriNo">関連付け情報.管理NO</param>
        /// <param name="mototeiKbn">原データ区分</param>
        public void InsertUchiTekiyoByMulti(int idx, int count, long? kanriNo, int? mototeiKbn)
        {
            // 迅速貼り付けのMainデータ
            var moveMain =
                UchiwakeView.Select((n, index) => new { index = index, n = n })
                    .ToDictionary(n => n.index, n => n.n)
                    .Where(A => A.Value.KanriNo == kanriNo && A.Value.KanriRowType == "M" && A.Value.KanriRowEdaban == 1).Select(A => new
                    {
                        RowNo = A.Key,
                        Kihon = A.Value.UchiwakeKihon,
                        Detail = A.Value.UchiwakeDetail[mototeiKbn.Value],
                    }).First();

            // 迅速用に一時保管しておいた摘要行
            var TekiyoList = getMoveTekiyoForUchiwake(idx, kanriNo, mototeiKbn);

            // 摘要開始区分に応じた追加行数
            int newInsert = 0;
            GetUchiwakeViewByRowNo(idx);

            // Extra rows by start kind: null, 0 or any unlisted value gives 1; 1 gives 0; 2 gives
            // 2.
            if (moveMain.Detail.TEKIYO_KAISHI_KBN != null)
            {
                switch (moveMain.Detail.TEKIYO_KAISHI_KBN)
                {
                    case 0:
                        newInsert = 1;
                        break;
                    case 1:
                        break;
                    case 2:
                        newInsert = 2;
                        break;
                    default:
                        newInsert = 1;
                        break;
                }
            }
            else
            {
                newInsert = 1;
            }

            // The new start kind is computed only after `newInsert`, so the extra-row count
            // follows the old value. The new value is stored on the main row's detail and later
            // passed to the rebuild.
            moveMain.Detail.TEKIYO_KAISHI_KBN = judgeTekiyoKaishiKbn(idx, moveMain.RowNo, moveMain.Detail.TEKIYO_KAISHI_KBN);
            int uchiCnt = UchiwakeView.Where(A =>
                    A.KanriNo == kanriNo).Count();
            // Counted after `judgeTekiyoKaishiKbn`, so any change it makes to the summaries is
            // included.
            int tekCnt = getUchiwakeTekiyoList(kanriNo, mototeiKbn).Count();
            // 摘要行数が内訳行数を超える場合は不足分の行を追加する
            if (tekCnt + (count + newInsert) > uchiCnt)
            {
                // Example: 3 summaries, count 2 and newInsert 1 against 5 rows gives add = 1.
                int add = (tekCnt + (count + newInsert)) - uchiCnt;
                // 管理NOの最終行の次に摘要行を挿入
                var max = UchiwakeView.Select((n, index) => new { index = index, n = n })
                    .ToDictionary(n => n.index, n => n.n).Where(A =>
                    A.Value.KanriNo == kanriNo).Select(A => A.Key).Max() + 1;
                insertUTekiyoRowByMulti(max
                    , add
                    , kanriNo);
            }


            for (int i = 0; i < TekiyoList.Count(); i++)
            {
                var keyValue = TekiyoList.ElementAt(i);
                UdtIOUchiwakeTekiyo utk = keyValue.Value;
                // As in the single variant, the target is `count` rows below the held summary's
                // current row.
                UdtIOUchiwakeTekiyo retK = UchiwakeView[keyValue.Key + count].UchiwakeTekiyo[mototeiKbn.Value];

                // The text moves only when source and target carry the same breakdown and
                // provisional breakdown numbers; otherwise the source is left untouched.
                if (utk.UCHIWAKE_NO == retK.UCHIWAKE_NO
                    && utk.KARI_UCHIWAKE_NO == retK.KARI_UCHIWAKE_NO)
                {
                    retK.UPDATE_CD = utk.UPDATE_CD;
                    retK.TEKIYO_NM = utk.TEKIYO_NM;
                    utk.UPDATE_CD = null;
                    utk.TEKIYO_NM = string.Empty;
                }
            }

            // 貼り付け範囲の行には UPDATE_CD = 空文字を設定しておく
            var thisTkyUList =
                UchiwakeView.Select((n, index) => new { index = index, n = n })
                    .ToDictionary(n => n.index, n => n.n)
                    .Where(n => n.Key >= idx && n.Key < idx + count)
                    .OrderBy(n => n.Key)
                    .Select(n =>
                        n.Value.UchiwakeTekiyo[mototeiKbn.Value]).ToList();
            foreach (var item in thisTkyUList)
            {
                // Marks the pasted range the same way as the single variant, separating it from
                // the vacated rows, which were set to null.
                item.UPDATE_CD = string.Empty;
            }

            // 摘要の再構築と付属行数の更新
            {
                UdtIOUchiwakeInf utkKhn = getUchiwakeKihon(kanriNo.Value);
                // The rebuild uses the start kind recomputed above instead of a fixed 1.
                rebuildUTekiyoByTekiyo(utkKhn, mototeiKbn, moveMain.Detail.TEKIYO_KAISHI_KBN);
                // Attached-row counts are refreshed last, after the summaries are rebuilt.
                updateUchiwakeJuzokuGyosu(kanriNo, mototeiKbn);
            }
        }
    }
}
