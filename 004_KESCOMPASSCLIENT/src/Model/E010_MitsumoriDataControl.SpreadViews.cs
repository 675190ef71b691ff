/*
 * Reads row view models and column bindings off the spread. Row tags are cast to the base view
 * type, and the main row of the active record is found by matching KanriNo among all main rows.
 */
using System.Collections.Generic;
using System.Linq;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（スプレッドの行のビュー・主行・列の情報）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 列の情報（セルの値を持つビューのプロパティのパス）
        /// </summary>
        public class CellInfo
        {
            /// <summary>ビューのプロパティのパス</summary>
            public string BindingPath { get; set; }
        }

        /// <summary>
        /// スプレッドの全行のビューを行番号の順に返します（ビューの無い行は null）。
        /// </summary>
        public List<VmSpreadViewBase> GetAllViewOrigin(KSpreadGrid kSpread)
        {
            // A tag of another type or a null tag becomes null, so list index i always belongs to
            // grid row i.
            return kSpread.Rows.Select(row => row.Tag as VmSpreadViewBase).ToList();
        }

        /// <summary>
        /// アクティブ行のレコードの主行の行番号を返します（主行が無い場合は -1）。
        /// </summary>
        public int GetBaseMainRow(KSpreadGrid kSpread)
        {
            var active = kSpread.ActiveRow?.Tag as VmSpreadViewBase;
            // With no active view nothing matches and -1 comes back. With several matches, the
            // first in sequence order is taken.
            var mainRows = GetBaseMainViewAll(kSpread, true, false).Where(A => active != null && A.Value.KanriNo == active.KanriNo).Select(A => A.Key);
            return mainRows.Any() ? mainRows.First() : -1;
        }

        /// <summary>
        /// 見積スプレッドの指定列の情報を返します。
        /// </summary>
        public CellInfo GetCellInfo(int columnIndex)
        {
            return new CellInfo { BindingPath = this.Panel.Spread.Columns[columnIndex].PropertyPath };
        }
    }
}
