/*
 * Holds a snapshot of spreadsheet rows. Each HBRow pairs a row index with its own copy of the row
 * view models it shows, and HBGridView wraps a list of these rows.
 */
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積スプレッドの一行と、その行が表示している行ビューモデル
    /// </summary>
    public class HBRow
    {
        public HBRow(int index, IEnumerable<VmSpreadViewBase> viewModels)
        {
            this.Index = index;
            this.Row = new HBRowViewModels(viewModels);
        }

        /// <summary>行番号</summary>
        public int Index { get; }

        /// <summary>行が表示している行ビューモデル</summary>
        public HBRowViewModels Row { get; }

        /// <summary>
        /// 行が表示している行ビューモデルの一覧
        /// </summary>
        public class HBRowViewModels
        {
            public HBRowViewModels(IEnumerable<VmSpreadViewBase> viewModels)
            {
                // Copies the sequence, so later changes to the caller's collection do not reach
                // the row. A null sequence throws ArgumentNullException.
                this.ViewModel = new List<VmSpreadViewBase>(viewModels);
            }

            /// <summary>行ビューモデル</summary>
            public List<VmSpreadViewBase> ViewModel { get; }
        }
    }

    /// <summary>
    /// 見積スプレッドの行の一覧
    /// </summary>
    public class HBGridView
    {
        public HBGridView(List<HBRow> rows)
        {
            // Keeps the caller's list itself, so RowCount follows later adds and removes made
            // through that list.
            this.Rows = rows;
        }

        /// <summary>行</summary>
        public List<HBRow> Rows { get; }

        /// <summary>行数</summary>
        public int RowCount
        {
            get { return this.Rows.Count; }
        }
    }
}
