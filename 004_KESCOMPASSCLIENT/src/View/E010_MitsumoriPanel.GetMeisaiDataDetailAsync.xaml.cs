/*
 * Fetches WsMeisaiData for the E010_Mitsumori service through the shared EsHttpClient.Instance.
 * Each method posts the given WsMeisaiSelect to one endpoint, using the Gyoushabetsu endpoint when
 * ShoriMode is GYOUSHABETSU. It then parses the returned status string into that endpoint's own
 * enum, returning null for any value other than SUCCESS and otherwise deserializing the body.
 * getMeisaiDataInfAsync also refreshes keepMeisaiInfList. getMeisaiDataDetailAsync can repeat its
 * request and change info's paging fields, so callers see those changes after it returns.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using System.Threading.Tasks;
using System.Net.Http;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Collections.Generic;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary class="E010_MitsumoriPanel">
    /// 見積パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        // 明細FJT備考取得
        private async Task<WsMeisaiData> getMeisaiDALRIVOBikoAsync(WsMeisaiSelect info)
        {
            // The empty HttpResponseMessage is replaced by the awaited response before it is read.
            HttpResponseMessage responseGetMeisaiDALRIVOBiko = new HttpResponseMessage();
            EsHttpClient httpClient;
            httpClient = EsHttpClient.Instance;

            responseGetMeisaiDALRIVOBiko = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetMeisaiDALRIVOBiko", info);
            // Enum.Parse throws when messageID is null or matches no member of the enum, so an
            // unknown status ends as an exception rather than as the null failure result.
            string messageID = ServiceUtility.GetStatus(responseGetMeisaiDALRIVOBiko);
            // 失敗の時
            if ((ServiceStatusConstant.E010_GET_MEISAI_DALRIVO_BIKO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DALRIVO_BIKO), messageID) != ServiceStatusConstant.E010_GET_MEISAI_DALRIVO_BIKO.SUCCESS)
                return null;

            //レスポンスから、登録した情報を取得
            WsMeisaiData getMeisaiDALRIVOBiko = ServiceUtility.GetResponseObject<WsMeisaiData>(responseGetMeisaiDALRIVOBiko);
            // The deserialized object is returned without a null check, so a SUCCESS status with
            // an empty body can still give null.
            return getMeisaiDALRIVOBiko;
        }

        // 明細データ情報取得
        private async Task<WsMeisaiData> getMeisaiDataInfAsync(WsMeisaiSelect info)
        {
            HttpResponseMessage responseGetMeisai = new HttpResponseMessage();
            // Only GYOUSHABETSU switches to the Gyoushabetsu endpoint; every other ShoriMode uses
            // the plain GetMeisaiDataInf endpoint.
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                responseGetMeisai = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataInf", info);
            }
            else
            {
                responseGetMeisai = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetMeisaiDataInf", info);
            }
            string messageID = ServiceUtility.GetStatus(responseGetMeisai);

            // 失敗の時
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_INF)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF), messageID) != ServiceStatusConstant.E010_GET_MEISAI_DATA_INF.SUCCESS)
                return null;

            // 数字入力によるショートカット機能に備え、取得した明細番号を退避する
            //レスポンスから、登録した情報を取得
            WsMeisaiData getMeisai = ServiceUtility.GetResponseObject<WsMeisaiData>(responseGetMeisai);
            // keepMeisaiInfList is replaced only in GYOUSHABETSU mode with a non-null MeisaiList;
            // otherwise the list from an earlier fetch stays as it was.
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU && getMeisai != null && getMeisai.MeisaiList != null)
            {
                // A fresh list is built so no entries from a previous fetch survive, and only
                // MEISAI_NO and DISP_NO are copied from each item.
                this.keepMeisaiInfList = new List<UdtIOMeisaiInf>();
                foreach (var item in getMeisai.MeisaiList)
                {
                    UdtIOMeisaiInf keepItem = new UdtIOMeisaiInf();
                    keepItem.MEISAI_NO = item.MEISAI_NO;
                    keepItem.DISP_NO = item.DISP_NO;
                    this.keepMeisaiInfList.Add(keepItem);
                }
            }
            
            return getMeisai;
        }

        // 明細データ（詳細）取得
        private async Task<WsMeisaiData> getMeisaiDataDetailAsync(WsMeisaiSelect info)
        {
            WsMeisaiData wsResult = null;
            IEnumerable<UdtIOMeisaiDetail> detailList = null;

            // For GET_ALL_DATA the paging fields are reset on the caller's own info object, so
            // RequestTimes always starts from 0 regardless of earlier calls.
            if (info.MeisaiShoriKbn == (int)E010_MitsumoriCommon.MEISAI_SHORI_KBN.GET_ALL_DATA)
            {
                info.MeisaiMaxCount = MEISAI_MAX_COUNT;
                info.RequestTimes = 0;
            }

            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage responseGetMeisaiDataDetail;
            // In GET_ALL_DATA mode the same info is sent again while the response reports
            // IsMeisaiShutokuUnfinished; the only change between requests is the incremented
            // RequestTimes. Any other MeisaiShoriKbn leaves after one request.
            while (true)
            {
                responseGetMeisaiDataDetail = new HttpResponseMessage();
                if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                {
                    responseGetMeisaiDataDetail = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataDetail", info);
                }
                else
                {
                    responseGetMeisaiDataDetail = await httpClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetMeisaiDataDetail", info);
                }
                // A failed status on any round returns null, discarding the rows gathered in
                // earlier rounds.
                string messageID = ServiceUtility.GetStatus(responseGetMeisaiDataDetail);

                // 失敗の時
                if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL), messageID) != ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL.SUCCESS)
                    return null;

                //レスポンスから、登録した情報を取得
                WsMeisaiData getMeisaiDataDetail = ServiceUtility.GetResponseObject<WsMeisaiData>(responseGetMeisaiDataDetail);
                // 最大件数以上を参照するため、取得したリストを合体させてレスポンスする
                if (info.MeisaiShoriKbn == (int)E010_MitsumoriCommon.MEISAI_SHORI_KBN.GET_ALL_DATA)
                {
                    // Example: the first round returns 3 rows while RequestTimes is 0, so
                    // detailList holds those 3 and RequestTimes becomes 1. A second round with 2
                    // rows chains them on, giving 5 rows, and RequestTimes becomes 2. Concat is
                    // lazy, so the rows are joined only when the result is enumerated.
                    detailList = (info.RequestTimes == 0) ? getMeisaiDataDetail.MeisaiDetailList : detailList.Concat(getMeisaiDataDetail.MeisaiDetailList);
                    info.RequestTimes++;
                }

                // An unfinished response skips the steps below, so only the last response can
                // become the result.
                if(info.MeisaiShoriKbn == (int)E010_MitsumoriCommon.MEISAI_SHORI_KBN.GET_ALL_DATA && getMeisaiDataDetail.IsMeisaiShutokuUnfinished)
                    continue;

                // The final response carries all gathered rows in MeisaiDetailList, while its
                // other fields come from that last round alone.
                if(info.MeisaiShoriKbn == (int)E010_MitsumoriCommon.MEISAI_SHORI_KBN.GET_ALL_DATA)
                    getMeisaiDataDetail.MeisaiDetailList = detailList;
                wsResult = getMeisaiDataDetail;
                break;
            }
            return wsResult;
        }

        // 明細データ摘要取得
        private async Task<WsMeisaiData> getMeisaiDataTekiyoAsync(WsMeisaiSelect info)
        {
            // 摘要データ取得（SpreadのCellTypeの時の自動ポップアップのサイズが合わない為、摘要を先取りしておく）
            HttpResponseMessage responseGetMeisai = new HttpResponseMessage();
            // The Tekiyo data is requested from its own endpoint, and the mode choice matches the
            // other fetch methods.
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                responseGetMeisai = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataTekiyo", info);
            }
            else
            {
                responseGetMeisai = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetMeisaiDataTekiyo", info);
            }
            string messageID = ServiceUtility.GetStatus(responseGetMeisai);

            // 失敗の時
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO), messageID) != ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.SUCCESS)
                return null;

            //レスポンスから、登録した情報を取得
            WsMeisaiData getMeisaiTekiyo = ServiceUtility.GetResponseObject<WsMeisaiData>(responseGetMeisai);
            return getMeisaiTekiyo;
        }

        // 見積情報入力区分3以外の明細情報取得
        private async Task<WsMeisaiData> getMeisaiDataOtherAsync(WsMeisaiSelect info)
        {
            HttpResponseMessage responseGetMeisaiDataOther = new HttpResponseMessage();
            // GYOUSHABETSU returns an empty WsMeisaiData without any request, so callers get a
            // non-null object instead of the null that marks failure.
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // 行者別の場合は見積内容入力区分が3以外で取得するため、このメソッドは不要
                return new WsMeisaiData();
            }
            else
            {
                responseGetMeisaiDataOther = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetMeisaiDataOther", info);
            }
            string messageID = ServiceUtility.GetStatus(responseGetMeisaiDataOther);

            // 失敗の時
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER), messageID) != ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER.SUCCESS)
                return null;

            //レスポンスから、登録した情報を取得
            WsMeisaiData getMeisaiOther = ServiceUtility.GetResponseObject<WsMeisaiData>(responseGetMeisaiDataOther);
            // As in the other methods, the deserialized object is passed back unchecked.
            return getMeisaiOther;
        }
    }
}
