/*
 * Stores the first selected range of a spread in the panel's copy buffer, taking one of two paths
 * depending on the range type. Whole-row selections are built here into a row-type buffer and also
 * placed on the clipboard as text. Any other range is handed to the panel's own cell copy, which
 * reads the selection from the focused spread.
 */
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
        /// 行全体の選択範囲はその行をパネルの行タイプのバッファ（CreateRowTypeBuffer）に入れ、範囲の文字列をクリップボードとバッファに置く。
        /// それ以外の範囲はパネルの CopyToDataAsync がセルのバッファ（範囲の種類・SelectRanges・行と列の位置と数・列名）にする
        /// </summary>
        /// <param name="sprd">スプレッド（セルの範囲の時はフォーカスを置く）</param>
        /// <param name="reportId">スプレッドのアクティブな表（読まない）</param>
        /// <param name="ranges">選択範囲（先頭の範囲を読む）</param>
        /// <param name="bufDataName">バッファのデータ名（読まない）</param>
        /// <param name="cut">切り取りか</param>
        /// <param name="bufDataKbn">バッファのデータ区分（読まない。バッファのデータ区分はパネルの DataKbn）</param>
        /// <param name="isColOnly">列だけの選択か（読まない。バッファの種類は範囲の種類で決まる）</param>
        /// <returns>格納したか</returns>
        public Task<bool> ExecBufferCopyAsync(KSpreadGrid sprd, int reportId, ReadOnlyCollection<CellRange> ranges, string bufDataName, bool cut,
            View.E010_MitsumoriPanel.enmBufDataKbn bufDataKbn, bool isColOnly)
        {
            // A null or empty selection returns false and leaves both the clipboard and the
            // current copy buffer untouched.
            if (ranges == null || ranges.Count == 0)
            {
                return Task.FromResult(false);
            }
            // Only the first range is used, so any further ranges of a multi-selection are
            // ignored.
            var first = ranges.First();
            var copyKbn = cut ? E010_MitsumoriCommon.COPY_KBN.CUT : E010_MitsumoriCommon.COPY_KBN.COPY;
            if (first.RangeType != CellRangeType.Row)
            {
                // CopyToDataAsync はスプレッドにフォーカスがある時にその選択範囲を読む（リボンのボタンはフォーカスを取る）
                sprd.Focus();
                return Panel.CopyToDataAsync(copyKbn);
            }
            // The buffer begins at the first selected row and spans RowCount rows; for example,
            // selecting rows 5 to 7 gives row 5 with a count of 3.
            var buffer = Panel.CreateRowTypeBuffer(first.Row, first.RowCount, copyKbn);
            buffer.SelectRanges = first;
            buffer.ViewType = Panel.ViewModel.ViewType;
            // 貼り付けはクリップボードの文字列がこの文字列と同じ時にバッファを読む
            buffer.ClipboardData = Panel.rangeToString(first);
            System.Windows.Clipboard.SetText((string)buffer.ClipboardData);
            // The old buffer is replaced only after the clipboard is set, so if SetText throws,
            // the previous buffer stays in place.
            Panel.ViewModel.CopyBuffer = buffer;
            return Task.FromResult(true);
        }
    }
}
