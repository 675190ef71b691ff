/*
 * Submission paste hands everything to execPasteWithDeleteTrue and awaits it, so its results and
 * errors are that method's own.
 */
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 提出貼付
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 提出用に、切取り・コピーした案件・物件を選んでいる案件へ貼り付ける
        /// </summary>
        private async Task TeishutsuPaste()
        {
            await this.execPasteWithDeleteTrue();
        }
    }
}
