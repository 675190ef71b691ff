using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（選択行のコピーバッファへの格納）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 選択範囲の行をパネルの行タイプのバッファ（CreateRowTypeBuffer）に入れ、範囲の文字列をクリップボードとバッファに置く
        /// </summary>
        /// <param name="sprd">スプレッド</param>
        /// <param name="reportId">スプレッドのアクティブな表</param>
        /// <param name="ranges">選択範囲</param>
        /// <param name="bufDataName">バッファのデータ名</param>
        /// <param name="cut">切り取りか</param>
        /// <param name="bufDataKbn">バッファのデータ区分</param>
        /// <param name="isColOnly">列だけの選択か（バッファはその範囲の種類になる）</param>
        /// <returns>格納したか</returns>
        public Task<bool> ExecBufferCopyAsync(KSpreadGrid sprd, int reportId, ReadOnlyCollection<CellRange> ranges, string bufDataName, bool cut,
            View.E010_MitsumoriPanel.enmBufDataKbn bufDataKbn, bool isColOnly)
        {
            if (ranges == null || ranges.Count == 0)
            {
                return Task.FromResult(false);
            }
            var first = ranges.First();
            var buffer = Panel.CreateRowTypeBuffer(first.Row, first.RowCount, cut ? E010_MitsumoriCommon.COPY_KBN.CUT : E010_MitsumoriCommon.COPY_KBN.COPY);
            if (isColOnly)
            {
                buffer.RangeType = first.RangeType;
            }
            buffer.SelectRanges = first;
            buffer.ViewType = Panel.ViewModel.ViewType;
            // 貼り付けはクリップボードの文字列がこの文字列と同じ時にバッファを読む
            buffer.ClipboardData = Panel.rangeToString(first);
            System.Windows.Clipboard.SetText((string)buffer.ClipboardData);
            Panel.ViewModel.CopyBuffer = buffer;
            return Task.FromResult(true);
        }
    }
}
