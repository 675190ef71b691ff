/*
 * Keeps the simulation-count view last handed to the panel, and provides the uchiwake output call
 * as a thin wrapper over the meisai version.
 */
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: シミュレーション実施件数
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 最後に更新したシミュレーション実施件数
        /// </summary>
        public VmSimulationView SimulationCountView { get; private set; }

        /// <summary>
        /// 見積有りデータ絞り込み内訳画面より見積一覧・内訳データの出力を行う
        /// （明細版 getShiborikomiMeisaiList と同じく、絞り込む対象が無ければそのまま成功）
        /// </summary>
        public async Task<bool> getShiborikomiUchiwakeList()
        {
            // Awaits the meisai version and returns its result unchanged, so both calls succeed or
            // fail together.
            return await this.getShiborikomiMeisaiList();
        }

        /// <summary>
        /// シミュレーション実施件数を更新する
        /// </summary>
        private void updSimulationCount(VmSimulationView vmSimulationCount)
        {
            // Replaces the held view outright, and the private setter lets only this class change
            // it.
            this.SimulationCountView = vmSimulationCount;
        }
    }
}
