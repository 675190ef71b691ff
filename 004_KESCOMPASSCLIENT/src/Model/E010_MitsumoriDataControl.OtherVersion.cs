// Out of the build: E010_MitsumoriDataControl members that repeat members the program keeps, which nothing
// in the program calls. They are kept as written, not adapted to this program.
// getGaibuMeisaiDataDetailAsync, getGaibuMeisaiDataTekiyoAsync (the Communication classes of another
// framework): GetGaibuMeisaiDataDetail and GetGaibuMeisaiDataTekiyo (.GaibuMeisaiData, E010_Mitsumori.svc/GetGaibuMeisaiData*).
// getMeisaiInfListByDispNo_ForBigData: the same signature stands in .GaibuMeisaiData in its fuller form (the
// per-contractor mode), which its callers (.DelegatesAndTypes, .MeisaiViewFirst) call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 客扱い明細を取得する
        /// </summary>
        /// <param name="info">見積から分かる情報明細情報</param>
        /// <returns></returns>
        private async Task<WsMeisaiData> getGaibuMeisaiDataDetailAsync(WsMeisaiSelect info)
        {
            // The connection info is read on the calling thread before Task.Run, and only the
            // blocking DoRequest moves to the pool thread.
            GetGaibuMeisaiDataDetailCommunication getGaibuMeisaiDataDetailCommunication = new GetGaibuMeisaiDataDetailCommunication(ClientUtil.GetConnectingInformation());
            return await Task.Run(() =>
                {
                    
                   return  getGaibuMeisaiDataDetailCommunication.DoRequest(info);
                });
        }

        /// <summary>
        /// 適用明細を取得する
        /// </summary>
        /// <param name="info">見積から分かる情報明細情報</param>
        /// <returns></returns>
        private async Task<WsMeisaiData> getGaibuMeisaiDataTekiyoAsync(WsMeisaiSelect info)
        {
            GetGaibuMeisaiDataTekiyoCommunication getGaibuMeisaiDataTekiyoCommunication = new GetGaibuMeisaiDataTekiyoCommunication(ClientUtil.GetConnectingInformation());
            return await Task.Run(() =>
                {
                    return  getGaibuMeisaiDataTekiyoCommunication.DoRequest(info);
                });
        }

        /// <summary>
        /// 画像明細の中で親明細が選択されているの明細対応する画像明細INFOを取る
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo">選択された最小イメージ明細の表示番号</param>
        /// <param name="maxDispNo">選択された最大イメージ明細の表示番号</param>
        /// <returns></returns>
        private IEnumerable<UdtIOMeisaiInf> getMeisaiInfListByDispNo_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo,IEnumerable<UdtIOMeisaiInf> udtInfEnum)
        {
            // The filter is deferred, so it is re-run on each enumeration. The caller passes a
            // snapshot array so that later edits to MeisaiList do not change the result
            // mid-iteration.
            IEnumerable<UdtIOMeisaiInf> retVal = udtInfEnum.Where(A => A.UPDATE_CD != ClientConstant.CONST_UPDATE_CD_D
                         && oyaMeisai.MEISAI_NO == A.OYA_MEISAI_NO
                         && oyaMeisai.BUKEN_NO == A.BUKEN_NO
                         && (A.DISP_NO >= minDispNo
                              && A.DISP_NO <= maxDispNo));

            return retVal;
        }

    }
}
