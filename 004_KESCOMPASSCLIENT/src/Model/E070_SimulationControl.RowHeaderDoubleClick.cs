/*
 * Turns a double-click on the simulation spread into a request to show the child meisai of the
 * clicked row, and returns false without acting unless the click hit a meisai row header.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    internal partial class E070_SimulationControl
    {
        /// <summary>
        /// シミュレーションスプレッドのダブルクリック（明細行の行見出しなら子階層明細を表示する）
        /// </summary>
        /// <param name="sender">シミュレーションスプレッド</param>
        /// <param name="e">イベント引数</param>
        /// <param name="panel">見積パネル</param>
        /// <returns>子階層明細を表示した場合 true</returns>
        public async Task<bool> notifySimulationTextBoxDoubleClickAsync(object sender, MouseButtonEventArgs e, E010_MitsumoriPanel panel)
        {
            var spread = panel.SimulationSpread;
            var hit = spread.HitTest(e.GetPosition(spread));
            // No hit, a hit outside the row header, or a negative row index ends here with false.
            if (hit == null || hit.Area != SpreadArea.RowHeader || hit.RowIndex < 0)
            {
                return false;
            }

            // 子階層を持てる明細行だけ
            if (!this.isMeisaiRowHeaderClick(hit.RowIndex))
            {
                return false;
            }

            // The result is whatever showMeisaiTableAsync reports.
            return await this.showMeisaiTableAsync(this.GetMeisaiViewInf(hit.RowIndex));
        }
    }
}
