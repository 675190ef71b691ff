/*
 * Reads from the server the estimate numbers that start with a given property number and returns
 * the part after that number as the branch of each. The extension method uses its parameter object
 * only as the receiver; the request body is just bukkenNo. The caller always gets at least one row
 * back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積番号の枝番の自動採番: 物件番号で始まる見積番号の枝番を読む
    /// </summary>
    public static class AutoNumberingFileEdaban
    {
        /// <summary>
        /// 見積番号の枝番
        /// </summary>
        public class EdabanInf
        {
            /// <summary>枝番 (物件番号のあとの部分。見積がないときは null)</summary>
            public string EDABAN { get; set; }
        }

        /// <summary>
        /// 物件番号で始まる見積番号の枝番を読む。見積がないときは枝番 null の 1 行を返す。
        /// </summary>
        /// <param name="prm">枝番採番のパラメータ</param>
        /// <param name="bukkenNo">物件番号 (見積番号の先頭)</param>
        public static async Task<IEnumerable<EdabanInf>> LoadAutoNumberingFileEdabanDataAsync(this WsLoadAutoNumberingFileEdabanB prm, string bukkenNo)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync<string>(null, ServiceConstant.C010_EDABAN_AUTO_NUMBERING, bukkenNo);
            // A null response object becomes an empty sequence, so the filter below never sees
            // null.
            var kagamiList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKagami>>(response) ?? Enumerable.Empty<UdtMstKagami>();
            // Numbers no longer than bukkenNo are dropped, so each kept branch has at least one
            // character; for example, bukkenNo "A12" and MITSUMORI_NO "A12-03" give EDABAN "-03".
            var list = kagamiList
                .Where(x => x.MITSUMORI_NO != null && x.MITSUMORI_NO.Length > bukkenNo.Length)
                .Select(x => new EdabanInf { EDABAN = x.MITSUMORI_NO.Substring(bukkenNo.Length) })
                .ToList();
            // With no usable estimate, a single EdabanInf whose EDABAN is null is returned instead
            // of an empty list.
            if (list.Count == 0)
            {
                list.Add(new EdabanInf());
            }
            return list;
        }
    }
}
