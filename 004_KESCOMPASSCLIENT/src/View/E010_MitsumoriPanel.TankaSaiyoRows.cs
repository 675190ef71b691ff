/*
 * Supplies, for one part of the estimate panel, the comparison-source detail rows that price
 * adoption updates, and fetches the attachment detail rows under a set of detail rows. The two row
 * methods hand back objects already held by their view models. The fetch method sends the rows to
 * the server and parses the reply.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 単価採用で更新する行
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 単価採用で更新する比較元の明細行を返します
        /// </summary>
        private UdtIOMeisaiInf ConvertUpdShitaMitDetailView(VmShitaMitsumoriMeisaiView vmView, UdtShitamitsumoriGyoshaInf udtGyosha)
        {
            return vmView.HikakuMotoInf;
        }

        /// <summary>
        /// 科目別の単価採用で更新する比較元の明細行を返します
        /// </summary>
        private UdtKamokubetsuShitaMitsumoriMeisai ConvertUpdKamokubetsuShitaMitDetailView(VmShitaMitsumoriKamokuMeisaiView vmView, UdtShitamitsumoriGyoshaInf udtGyosha)
        {
            // The comparison-source category, cast to int, picks the entry, so its value must lie
            // within the collection's bounds.
            return vmView.UdtIOMeisaiInf[(int)this.ShitaMitControl.HikakuMototeiKbn];
        }

        /// <summary>
        /// 明細行の配下にある別紙の明細をすべて取得します
        /// </summary>
        private async Task<IEnumerable<UdtMeisaiInf>> GetAllBesshi(List<UdtIOMeisaiInf> meisaiList)
        {
            EsHttpClient client = EsHttpClient.Instance;
            // The whole list goes to the server in a single request.
            HttpResponseMessage response = await client.SendRequestAsync(null, ServiceConstant.E010_GET_MEISAIINF_BESSHI, meisaiList);
            IEnumerable<UdtMeisaiInf> besshi = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiInf>>(response);
            // A null result becomes an empty sequence, so callers can enumerate it without a null
            // check.
            return besshi ?? Enumerable.Empty<UdtMeisaiInf>();
        }
    }
}
