/*
 * Rewrites the kind-name text of each detail row in the spreadsheet from two parallel lists of
 * values and names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 見積スプレッドの行の一覧の操作
    /// </summary>
    public static class SpreadRowCollectionExtension
    {
        /// <summary>
        /// 明細の行に、属性計区分の値に対する名称を入れ直す
        /// </summary>
        /// <param name="rows">スプレッドの行</param>
        /// <param name="displaySet">区分の名称</param>
        /// <param name="valueSet">区分の値（名称と同じ順）</param>
        public static Task ChangeHeaderMeisaiKindAsync(this RowCollection rows, IList<string> displaySet, IList<int?> valueSet)
        {
            foreach (Row row in rows)
            {
                var view = row.DataItem as VmMeisaiView;
                if (view == null)
                {
                    continue;
                }
                // Lookup example: with valueSet [1, 2] and displaySet ["A", "B"], a row whose
                // value is 2 gets index 1 and the name "B"; a value that is not in the list gives
                // -1 and leaves the old name untouched.
                int idx = valueSet.IndexOf(view.MeisaiZokuseiKeiKbn);
                // The upper bound guards against a name list shorter than the value list.
                if (idx >= 0 && idx < displaySet.Count)
                {
                    view.MeisaiZokuseiKeiKbnNm = displaySet[idx];
                }
            }
            // All of the work is synchronous; the task is returned already completed.
            return Task.FromResult(true);
        }
    }
}
