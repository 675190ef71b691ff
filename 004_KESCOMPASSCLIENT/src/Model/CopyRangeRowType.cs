/*
 * Ties a copy range to its entry in the shared copy buffer so that the entry can be cleared after
 * rows are deleted.
 */
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 行コピーできる行の種類とそのバッファの扱い
    /// </summary>
    public class CopyRangeRowType
    {
        public CopyRangeRowType(E010_MitsumoriCommon.COPY_RANGE range)
        {
            this.Range = range;
        }

        /// <summary>行の種類</summary>
        public E010_MitsumoriCommon.COPY_RANGE Range { get; }

        /// <summary>
        /// 行の種類のコピーバッファを消す
        /// </summary>
        /// <param name="range">削除した行の範囲</param>
        /// <param name="dataControl">見積データ</param>
        public Task<bool> DelCopyBuffer(CellRange range, E010_MitsumoriDataControl dataControl)
        {
            // Clears the shared entry for this range; the result is always true, even when there
            // was nothing to remove.
            CopyBuffer.getInstance().Remove(this.Range);
            return Task.FromResult(true);
        }
    }
}
