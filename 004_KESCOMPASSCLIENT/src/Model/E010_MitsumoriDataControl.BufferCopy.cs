using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（選択行のコピーバッファへの格納）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 選択範囲の行（内訳は内訳ビュー、明細は明細ビュー）をコピーバッファに入れる
        /// </summary>
        /// <param name="sprd">スプレッド</param>
        /// <param name="reportId">スプレッドのアクティブな表</param>
        /// <param name="ranges">選択範囲</param>
        /// <param name="bufDataName">バッファのデータ名</param>
        /// <param name="cut">切り取りか</param>
        /// <param name="bufDataKbn">バッファのデータ区分</param>
        /// <param name="isColOnly">列だけの選択か</param>
        /// <returns>格納したか</returns>
        public Task<bool> ExecBufferCopyAsync(KSpreadGrid sprd, int reportId, ReadOnlyCollection<CellRange> ranges, string bufDataName, bool cut,
            View.E010_MitsumoriPanel.enmBufDataKbn bufDataKbn, bool isColOnly)
        {
            if (ranges == null || ranges.Count == 0)
            {
                return Task.FromResult(false);
            }
            var first = ranges.First();
            var buffer = new DObjCopyBuffer
            {
                CopyKbn = cut ? E010_MitsumoriCommon.COPY_KBN.CUT : E010_MitsumoriCommon.COPY_KBN.COPY,
                UserControl = Panel,
                BukenNo = Panel.BukenInfo == null ? null : Panel.BukenInfo.BUKEN_NO,
                ControlKbn = 1,
                DataKbn = bufDataKbn,
                SelectRanges = first,
                RangeType = isColOnly ? CellRangeType.Columns : CellRangeType.Rows,
                RowIndex = first.Row,
                RowCount = first.RowCount,
                ColIndex = first.Column,
                ColCount = first.ColumnCount,
                ClipboardData = bufDataName,
            };
            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                buffer.SaveData = ranges.SelectMany(A => GetUMainViewByRange(sprd, A, false)).Where(A => A != null).ToList();
            }
            else
            {
                buffer.SaveData = ranges.SelectMany(A => GetMMainViewByRange(sprd, A, false)).Where(A => A != null).ToList();
            }
            Panel.ViewModel.CopyBuffer = buffer;
            return Task.FromResult(true);
        }
    }
}
