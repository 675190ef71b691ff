/*
 * Answers uchiwake-detail and meisai requests from the data the screen already holds, without any
 * service call, and returns the results as completed tasks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積画面データコントロールモデル（マイナス変換で使う内訳詳細・明細の取得）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 指定した内訳の内訳詳細を、画面が保持している内訳データから取得する
        /// </summary>
        /// <param name="kihonList">内訳</param>
        /// <returns>内訳詳細（UchiwakeDetailList）。Status は正常（null）</returns>
        public Task<WsUchiwakeRet> UchiwakeChildGet(List<UdtIOUchiwakeInf> kihonList)
        {
            // Anonymous types compare by value, so Contains matches a detail only when both
            // UCHIWAKE_NO and KARI_UCHIWAKE_NO equal one pair in the list.
            var keys = kihonList.Select(A => new { A.UCHIWAKE_NO, A.KARI_UCHIWAKE_NO }).ToList();
            // When UchiwakeData or its detail list is null, the returned list is null rather than
            // empty, unlike MeisaiGet below.
            var details = this.UchiwakeData?.UchiwakeDetailList?
                .Where(B => keys.Contains(new { B.UCHIWAKE_NO, B.KARI_UCHIWAKE_NO }))
                .ToList();

            return Task.FromResult(new WsUchiwakeRet() { UchiwakeDetailList = details });
        }

        /// <summary>
        /// 表示中の明細画面の明細と明細詳細を、画面が保持している明細データから取得する
        /// </summary>
        /// <param name="prm">明細画面の条件</param>
        /// <returns>明細（MeisaiInfo）と明細詳細（MeisaiDetail）。Status は正常（null）</returns>
        public Task<WsMeisaiRet> MeisaiGet(WsUchiwakeParam prm)
        {
            // ToList gives new lists, so a caller adding or removing items leaves the held lists
            // alone, though the items themselves are shared.
            return Task.FromResult(new WsMeisaiRet()
            {
                MeisaiInfo = this.MeisaiData?.MeisaiList?.ToList() ?? new List<UdtIOMeisaiInf>(),
                MeisaiDetail = this.MeisaiData?.MeisaiDetailList?.ToList() ?? new List<UdtIOMeisaiDetail>(),
            });
        }
    }
}
