/*
 * Fetches the estimate initialisation data once and caches it in MitsumoriInitData, so later calls
 * return true at once; false means freshly fetched data failed E010_MitsumoriCommon's check.
 */
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View;
public partial class E010_010_InputMitsumori
{
    /// <summary>
    /// 見積情報の初期処理を行う。
    /// </summary>
    /// <remarks>見積情報の初期処理を行う。</remarks>
    private async Task<bool> loadMitsumoriInit()
    { 
        if (MitsumoriInitData != null)
        {
            return true;
        }

        MitsumoriInitData = await E010_MitsumoriCommon.GetMitsumoriInitDataAsync();
        if (!E010_MitsumoriCommon.CheckMitsumoriInitData(MitsumoriInitData))
        {
            return false;
        }

        return true;
    }
}
