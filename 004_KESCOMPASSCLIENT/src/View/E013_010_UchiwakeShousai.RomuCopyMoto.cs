/*
 * Fills uchiwakeRomuCopyMoto, the labour rows the breakdown screen starts from. A temporary
 * breakdown takes them from the calculation data and any other breakdown loads them through
 * GetUchiwakeRomuListAsync. In both cases the rows are sorted by LINE_NO and deep-copied, so edits
 * leave the source untouched.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E013_010_UchiwakeShousai: 内訳労務の読込み（経費の getUchiwakeKeihiListCopyMoto と同じ手順）
    /// </summary>
    public partial class E013_010_UchiwakeShousai
    {
        /// <summary>
        /// 内訳労務読込み
        /// </summary>
        /// <returns>true:読込成功 false:読込失敗</returns>
        private async Task<bool> getUchiwakeRomuListCopyMoto()
        {
            // 【IN】内訳番号
            if (targetUchiwakeListData.KARI_UCHIWAKE_NO != null)
            {
                // A temporary breakdown has its labour rows only in the calculation data.
                uchiwakeRomuCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeRomuInf>(
                    uchiwakeCalcMotoData.UchiwakeRomuList.
                    Where(x => x.UCHIWAKE_NO == targetUchiwakeListData.UCHIWAKE_NO &&
                    x.KARI_UCHIWAKE_NO == targetUchiwakeListData.KARI_UCHIWAKE_NO).
                    OrderBy(x => x.LINE_NO)
                    ));
            }
            else
            {
                // DBから労務部分を取得する
                ObservableCollection<UdtIOUchiwakeRomuInf> uchiwakeRomuData = await GetUchiwakeRomuListAsync();

                // A failed load returns false and leaves uchiwakeRomuCopyMoto as it was.
                if (uchiwakeRomuData == null)
                {
                    return false;
                }

                // Database rows are sorted by LINE_NO and deep-copied in the same way as the
                // calculation-data branch.
                uchiwakeRomuCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeRomuInf>(
                    uchiwakeRomuData.OrderBy(x => x.LINE_NO)
                    ));
            }
            return true;
        }
    }
}
