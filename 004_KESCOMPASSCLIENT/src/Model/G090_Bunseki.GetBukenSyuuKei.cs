/*
 * Fetches aggregated comparison rows for the G090 analysis from a remote service, then returns
 * either null or the rows read from the response, depending on the returned status.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// G090分析のモデルクラスを表します. 
    /// </summary>
    public partial class G090_Bunseki
    {
        public async Task<IEnumerable<UdtBunsekiHikakuKG>> getBukenSyuuKei(UdtBunsekiHikakuKG param)
        {
            var client = EsHttpClient.Instance;

            // The param object is sent to the ReadBunsekHikakuKG operation through the single
            // shared client instance.
            var hogeResponseMessage = await client.SendRequestAsync<UdtBunsekiHikakuKG>(null, "G090_BunsekiBukenHikakuhyoOut.svc/ReadBunsekHikakuKG", param, "getBukenSyukei");

            var status = ServiceUtility.GetStatus(hogeResponseMessage);

            // The status text must name a member of G090_WRITE_BUNSEKI_SUBJECT, or Enum.Parse
            // throws; only BUNSEKI_SYUKEI_READ_FAILED makes the method return null.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                    == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.BUNSEKI_SYUKEI_READ_FAILED)
            {
                return null;
            }
            else
            {
                // Any other parsed status leads here, and the response content is read as the
                // result sequence.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiHikakuKG>>(hogeResponseMessage);
            }
        }

    }
}
