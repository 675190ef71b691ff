/*
 * Runs the bulk replace by awaiting ReplaceKeiyakushaCode, so any exception it throws reaches the
 * caller of allChikanUchiMei.
 */
using K_ESCOMPASS_CLIENT.Model;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku の一括置換
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// 検索条件に一致する内訳（対象階層0）または明細のすべてを置換し、見積画面を再表示します（ReplaceKeiyakushaCode）。
        /// </summary>
        private async Task allChikanUchiMei()
        {
            await this.ReplaceKeiyakushaCode();
        }
    }
}
