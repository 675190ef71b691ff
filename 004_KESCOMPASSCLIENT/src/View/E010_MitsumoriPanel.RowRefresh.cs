using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// 他物件内訳行移動タスク (MoveOtherBukenUchiwakeRowAsync). Starts finished, so the first
        /// move does not wait.
        /// </summary>
        private Task MoveOtherBukenUchiwakeRowab = Task.CompletedTask;

        /// <summary>
        /// 他物件内訳行移動タスクのキャンセル
        /// </summary>
        private CancellationTokenSource MoveOtherBukenUchiwakeRowabCTS = new CancellationTokenSource();

        /// <summary>
        /// 明細行コピータスク (CopySpreadMeisaiAsync). Starts finished, so the first copy does not
        /// wait.
        /// </summary>
        private Task CopySpreadMeisaiab = Task.CompletedTask;

        /// <summary>
        /// 明細行コピータスクのキャンセル
        /// </summary>
        private CancellationTokenSource CopySpreadMeisaiabCTS = new CancellationTokenSource();

        /// <summary>
        /// 印刷対象外の表示を再設定する: after a refresh of a compared book, the rows are drawn
        /// again so their print-output state shows.
        /// </summary>
        private void printNotOut()
        {
            if (!this.spread.CheckAccess())
            {
                this.spread.Dispatcher.Invoke(this.RefreshSpread);
                return;
            }
            this.RefreshSpread();
        }

        /// <summary>
        /// 内訳ツリー移動中: a second drop is ignored while a tree move runs.
        /// </summary>
        private bool isTreeMoveLoading;

        /// <summary>
        /// 内訳ツリー移動の操作ログ名
        /// </summary>
        private const string treeMoveLogOpName = "内訳ツリー移動";

        /// <summary>
        /// コピー不可: cleared whenever the selected cell changes.
        /// </summary>
        private bool disableCopy;

        /// <summary>
        /// 金額・率の表示書式 (the header amounts' format)
        /// </summary>
        private const string KINGAKU_KEISAN_FORMAT = "###,###,###,##0.####";

        /// <summary>
        /// ステータスバーへ選択セルの合計を表示
        /// </summary>
        private Task updateSelStatusBarAsync()
        {
            var sumVal = this.GetSumSelectedRangeValue(this.spread);
            // No numeric selection clears the status bar sum.
            this.Win.SetStatusSumValue(sumVal.HasValue ? sumVal.Value.ToString("#,###.####") : string.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// 画面保護中: while set, the renewal stops after the grid redraw.
        /// </summary>
        private bool ProtectUi { get; set; }

        /// <summary>
        /// 表示の更新: rebuilds the spread rows from the data control on the UI thread.
        /// </summary>
        /// <param name="isRemakeColumn">true: the column layout was rebuilt before</param>
        /// <param name="requestAutoKaragyo">true: empty rows are added automatically</param>
        /// <returns>true when the rows were rebuilt</returns>
        private async Task<bool> GetViewUpdateStatus(bool isRemakeColumn, bool requestAutoKaragyo)
        {
            await this.spread.Dispatcher.InvokeAsync(() => this.rebuildSpreadData(false, requestAutoKaragyo));
            return true;
        }
    }
}
