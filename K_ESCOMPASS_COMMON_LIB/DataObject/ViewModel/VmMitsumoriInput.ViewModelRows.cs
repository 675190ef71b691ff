using GrapeCity.Windows.SpreadGrid;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriInput
    {
        /// <summary>
        /// 画面に表示されている行のうち、指定の行ビューモデルを表示している行を返します（指定が無い時は行を返さない）。
        /// </summary>
        /// <param name="viewModels">行ビューモデル（行番号と行ビューモデル）</param>
        /// <param name="viewRows">画面に表示されている行（行番号と行）</param>
        public SortedDictionary<int, Row> GetViewModelRows(Dictionary<int, VmSpreadViewBase> viewModels, SortedDictionary<int, Row> viewRows)
        {
            if (viewRows == null || viewModels == null)
            {
                return new SortedDictionary<int, Row>();
            }
            var targets = new HashSet<VmSpreadViewBase>(viewModels.Values.Where(A => A != null));
            var ret = new SortedDictionary<int, Row>();
            foreach (var row in viewRows.Where(A => A.Value != null && targets.Contains(A.Value.DataItem as VmSpreadViewBase)))
            {
                ret.Add(row.Key, row.Value);
            }
            return ret;
        }
    }
}
