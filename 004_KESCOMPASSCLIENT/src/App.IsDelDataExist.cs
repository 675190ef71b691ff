/*
 * Reports on a worker thread whether any breakdown (uchiwake) row or detail (meisai) row of an
 * estimate is marked for deletion with UPDATE_CD "D".
 */
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT
{
    public partial class App
    {
        /// <summary>見積データに削除する（UPDATE_CD "D"）内訳・明細があるか</summary>
        public static Task<bool> IsDelDataExistAsync(E010_MitsumoriDataControl dataControl)
        {
            // A null data part or list at any level counts as having no deleted rows. The detail
            // list is checked only when no breakdown row matched.
            return Task.Run(() =>
                (dataControl.UchiwakeData?.UchiwakeList?.Any(x => x.UPDATE_CD == "D") ?? false)
                || (dataControl.MeisaiData?.MeisaiList?.Any(x => x.UPDATE_CD == "D") ?? false));
        }
    }
}
