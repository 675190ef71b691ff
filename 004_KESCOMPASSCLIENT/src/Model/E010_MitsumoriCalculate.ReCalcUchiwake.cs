/*
 * Recalculates the unit price of each edited breakdown detail row on a worker thread. It then
 * returns those rows together with the labour rows that belong to the same breakdown as the first
 * row.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算: 内訳詳細画面（E013_010）の再計算
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// 内訳詳細画面で編集中の内訳明細の単価を再計算し、その内訳の明細・労務を返す
        /// </summary>
        /// <param name="uchiwake">内訳計算情報</param>
        /// <param name="detailList">編集中の内訳明細</param>
        /// <returns>再計算した内訳の明細・労務（該当データがない場合null）</returns>
        public async Task<VmUchiwakeCalc> ReCalc_Uchiwake(VmUchiwakeCalc uchiwake, List<UdtIOUchiwakeDetail> detailList)
        {
            if (uchiwake == null || detailList == null || detailList.Count == 0)
            {
                return null;
            }

            // ReCalcTanka runs off the calling thread and changes the row objects in place, so
            // detailList should not be edited until the await finishes.
            await Task.Run(() =>
            {
                foreach (UdtIOUchiwakeDetail detail in detailList)
                {
                    this.ReCalcTanka(detail);
                }
            });

            // Only the first row's numbers choose the labour rows, so detailList is expected to
            // hold rows of a single breakdown.
            UdtIOUchiwakeDetail first = detailList[0];
            IEnumerable<UdtIOUchiwakeRomuInf> romuList = (uchiwake.UchiwakeRomuList ?? new ObservableCollection<UdtIOUchiwakeRomuInf>())
                .Where(romu => romu.UCHIWAKE_NO == first.UCHIWAKE_NO && romu.KARI_UCHIWAKE_NO == first.KARI_UCHIWAKE_NO);

            return new VmUchiwakeCalc
            {
                UchiwakeDetailList = new ObservableCollection<UdtIOUchiwakeDetail>(detailList),
                UchiwakeRomuList = new ObservableCollection<UdtIOUchiwakeRomuInf>(romuList),
            };
        }
    }
}
