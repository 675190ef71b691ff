/*
 * Turns the spread's selected cell ranges into CopyRangeTable entries and then tags them with a
 * row type for the current data kind. GetCopyRangeTable records each selection's start row and row
 * count with no type. GetSelectRowTypeList takes that list, cuts each range to the existing rows
 * when new rows are excluded, and writes the type both on the caller's entries and on the new
 * copies it returns.
 */
using System.Collections.Generic;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（行コピーの範囲）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// スプレッドで選ばれた行のかたまりの一覧を取得する
        /// </summary>
        /// <param name="spread">スプレッド</param>
        public List<CopyRangeTable> GetCopyRangeTable(KSpreadGrid spread)
        {
            // Entries keep selection order, and an empty selection gives an empty list; the type
            // stays NONE until GetSelectRowTypeList fills it.
            var list = new List<CopyRangeTable>();
            foreach (var range in spread.SelectedRanges)
            {
                list.Add(new CopyRangeTable { ActIdx = range.Row, RowCnt = range.RowCount, RangeType = E010_MitsumoriCommon.COPY_RANGE.NONE });
            }
            return list;
        }

        /// <summary>
        /// 行のかたまりに行の種類を付けて返す（内訳は内訳のデフォルト行、明細は計算式行）
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rangeTableList">行のかたまり</param>
        /// <param name="withNewRow">新規行を含めるか</param>
        public List<CopyRangeTable> GetSelectRowTypeList(KSpreadGrid spread, ref List<CopyRangeTable> rangeTableList, bool withNewRow)
        {
            // The type depends only on Panel.DataKbn: UCHIWAKE gives UCHIWAKE_DEFAULT, MEISAI
            // gives MEISAI_KEISANSHIKI, and any other kind gives NONE.
            var rangeType = Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE ? E010_MitsumoriCommon.COPY_RANGE.UCHIWAKE_DEFAULT
                : Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI ? E010_MitsumoriCommon.COPY_RANGE.MEISAI_KEISANSHIKI
                : E010_MitsumoriCommon.COPY_RANGE.NONE;
            var list = new List<CopyRangeTable>();
            foreach (var table in rangeTableList)
            {
                int rowCnt = table.RowCnt;
                // Without new rows, a range reaching past the last row is cut: ActIdx 8 and RowCnt
                // 5 on a 10-row spread becomes RowCnt 2.
                if (!withNewRow && table.ActIdx + rowCnt > spread.Rows.Count)
                {
                    rowCnt = spread.Rows.Count - table.ActIdx;
                }
                // A range starting at or after the last row has no rows left, so it is dropped and
                // the caller's entry keeps its old type.
                if (rowCnt <= 0)
                {
                    continue;
                }
                table.RangeType = rangeType;
                list.Add(new CopyRangeTable { ActIdx = table.ActIdx, RowCnt = rowCnt, RangeType = rangeType });
            }
            return list;
        }
    }
}
