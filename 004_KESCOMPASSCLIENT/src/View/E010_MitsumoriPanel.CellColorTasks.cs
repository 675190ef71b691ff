/*
 * Runs the cell colouring after display and builds the amount-change cache on the panel's UI
 * thread. Each method wraps its work in Dispatcher.Invoke, so it can be called from a background
 * task and returns only when the work is done. All three colouring entry points run the same
 * setSpreadStyle.
 */
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 明細表示後のセル着色と金額増減チェックのキャッシュ
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>金額増減チェックのキャッシュ（表示行 → 差額）</summary>
        private Dictionary<int, decimal?> kingakuZougenCache = new Dictionary<int, decimal?>();

        /// <summary>
        /// 金額増減チェックのキャッシュ作成
        /// </summary>
        private void TaskKingakuZougenGenerateCache()
        {
            this.Dispatcher.Invoke(() =>
            {
                // Keys are positions in MeisaiView (0, 1, 2, ...) rather than grid row numbers,
                // and each call replaces the whole dictionary instead of updating it.
                this.kingakuZougenCache = this.MeisaiView.Select((vm, i) => new { vm, i }).ToDictionary(A => A.i, A => A.vm.SAGAKU);
            });
        }

        /// <summary>
        /// セルの着色処理（列）
        /// </summary>
        private void TaskCellCoorgOption12Column()
        {
            this.Dispatcher.Invoke(() => this.setSpreadStyle());
        }

        /// <summary>
        /// セルの着色処理（税区分）
        /// </summary>
        private void TaskCellColorOption12Tax()
        {
            this.Dispatcher.Invoke(() => this.setSpreadStyle());
        }

        /// <summary>
        /// セルの着色処理
        /// </summary>
        private void TaskCellColorOption()
        {
            this.Dispatcher.Invoke(() => this.setSpreadStyle());
        }
    }
}
