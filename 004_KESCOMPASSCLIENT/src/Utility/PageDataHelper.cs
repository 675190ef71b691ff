/*
 * Finds, by reflection, the row among grid or tree rows that equals the current selection. It
 * descends depth-first into each row's Children and skips rows whose MOTO_TEI_KBN, read from the
 * row's Tree object when it has one, differs from motoTeiKbn. Any row type works, since only
 * Equals and the optional Children, Tree and MOTO_TEI_KBN properties are used.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 画面の一覧（ツリー、グリッド）の行を扱うユーティリティクラス
    /// </summary>
    public static class PageDataHelper
    {
        /// <summary>
        /// 選択中の行を一覧（ツリーなら子ノードも）の中から取り直す
        /// </summary>
        /// <param name="rows">一覧の行</param>
        /// <param name="motoTeiKbn">選択中の元訂区分（MOTO_TEI_KBN を持つ行はこの区分のものだけが対象）</param>
        /// <param name="condition">行を選ぶ条件</param>
        /// <param name="current">選択中の行</param>
        /// <returns>条件に合う行のうちの選択中の行（無ければ null）</returns>
        public static T GetGridRowData<T>(IEnumerable<object> rows, object motoTeiKbn, ClientConstant.TARGET_CONDITION condition, T current) where T : class
        {
            // With no rows or no selection, the selection is returned unchanged, but a search that
            // finds nothing returns null.
            if (rows == null || current == null)
            {
                return current;
            }

            foreach (object row in rows)
            {
                // The check comes before descent, so a skipped row's children are skipped too.
                if (!isOfMotoTeiKbn(row, motoTeiKbn))
                {
                    continue;
                }
                // TARGET_CONDITION.All: every row of the division
                if (row.Equals(current))
                {
                    return (T)row;
                }
                var children = row.GetType().GetProperty("Children")?.GetValue(row) as IEnumerable;
                // A Children property that is missing or not an IEnumerable ends the descent, and
                // the first match in pre-order wins.
                T found = children == null ? null : GetGridRowData(children.Cast<object>(), motoTeiKbn, condition, current);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// 行（ツリーのノードならその Tree）が元訂区分を持たないか、持つ区分が指定の区分と同じか
        /// </summary>
        private static bool isOfMotoTeiKbn(object row, object motoTeiKbn)
        {
            object data = row.GetType().GetProperty("Tree")?.GetValue(row) ?? row;
            PropertyInfo kbn = data.GetType().GetProperty("MOTO_TEI_KBN");
            // Values are compared as strings, so an int 1 and the string "1" match. A null
            // motoTeiKbn, or a row without MOTO_TEI_KBN, always passes.
            return motoTeiKbn == null || kbn == null || Equals(Convert.ToString(kbn.GetValue(data)), Convert.ToString(motoTeiKbn));
        }
    }
}
