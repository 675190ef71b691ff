/*
 * Fetches line-item data from the E010_Mitsumori web service and picks out the line items that
 * fall in a display-order range for row deletion. GetGaibuMeisaiDataDetail posts the search
 * condition and, when MeisaiShoriKbn is 3, repeats the request and joins each batch's detail list
 * until the response no longer reports unfinished retrieval. GetGaibuMeisaiDataTekiyo makes a
 * single request. Both return null when the parsed status is not OK. The row-deletion helpers
 * share one filter-and-sort iterator over WsMeisaiData.MeisaiList and lazily turn its results into
 * VmMeisaiView items.
 */
using SYMETEC_COMMON_LIB.Constant;
using System;
using System.Collections.Generic;
using System.Linq;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Net.Http;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    // 「e-自動見積もり」のModel-Control(見積データ)共通処理クラス
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細情報一取得（Web Service）
        /// </summary>
        /// <param name="info">検索条件情報</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<WsMeisaiData> GetGaibuMeisaiDataDetail(WsMeisaiSelect info)
        {
            // リクエスト回数
            if (info.MeisaiShoriKbn == 3)
            {
                // The info object is changed in place, so the caller sees these values afterwards;
                // RequestTimes of 0 is what marks the first batch in the loop below.
                info.MeisaiMaxCount = MEISAI_MAX_COUNT;
                info.RequestTimes = 0;
            }

            WsMeisaiData value = null;
            WsMeisaiData data = null;
            IEnumerable<UdtIOMeisaiDetail> udtMeisaiDetail = null;

            EsHttpClient cn = EsHttpClient.Instance;

            do
            {
                // Every pass sends the same info object, whose RequestTimes has been raised since
                // the previous pass.
                var response = await cn.SendRequestAsync<WsMeisaiSelect>(null, "E010_Mitsumori.svc/GetGaibuMeisaiDataDetail", info);

                string status = ServiceUtility.GetStatus(response);
                // Enum.Parse throws if the status string is not a member name; a non-OK status on
                // any batch discards the batches already gathered.
                if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL), status)
                    != ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL.OK)
                {
                    return null;
                }

                value = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

                if (info.MeisaiShoriKbn == 3)
                {
                    // The first batch starts the sequence and later ones are appended with
                    // deferred Concat; for example, three batches of 100 give 300 details and
                    // RequestTimes ends at 3.
                    udtMeisaiDetail = info.RequestTimes == 0 ? value.MeisaiDetailList : udtMeisaiDetail.Concat(value.MeisaiDetailList);
                    info.RequestTimes++;
                }
            } while (info.MeisaiShoriKbn == 3 && value.IsMeisaiShutokuUnfinished);
            if (info.MeisaiShoriKbn == 3)
            {
                // The other fields of the returned object come from the last batch's response
                // only.
                value.MeisaiDetailList = udtMeisaiDetail;
            }
            data = value;

            return data;
        }


        /// <summary>
        /// 摘要単位の計算結果情報検索（Web Service）
        /// </summary>
        /// <param name="info">検索条件情報</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<WsMeisaiData> GetGaibuMeisaiDataTekiyo(WsMeisaiSelect info)
        {
            WsMeisaiData data = null;

            EsHttpClient cn = EsHttpClient.Instance;

            // No batching here: one request, one response.
            var response = await cn.SendRequestAsync<WsMeisaiSelect>(null, "E010_Mitsumori.svc/GetGaibuMeisaiDataTekiyo", info);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO), status)
                != ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.OK)
            {
                return null;
            }

            data = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

            return data;
        }


        #region 行削除用処理

        /// <summary>
        /// 検索対象の明細情報を取得する。
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo">表示順（最小値）</param>
        /// <param name="maxDispNo">表示順（最大値）</param>
        /// <param name="udtInfEnum">明細情報一覧</param>
        /// <returns></returns>
        IEnumerable<UdtIOMeisaiInf> getMeisaiInfListByDispNo_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo,
            int maxDispNo, IEnumerable<UdtIOMeisaiInf> udtInfEnum)
        {
            // A null list yields an empty sequence; as an iterator, none of this runs until the
            // caller enumerates it.
            if (udtInfEnum != null)
            {
                var listMeisaiInf = new List<KeyValuePair<UdtIOMeisaiInf, int>>();
                // Counts every element, skipped and null ones included, so it records each item's
                // original position.
                int wkGyoNo = 0;
                // In GYOUSHABETSU mode the parent check is skipped, leaving only the deletion flag
                // and the range.
                bool isGyoushaBetsuMode = this.Panel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU;

                foreach (var udtMeisaiInf in udtInfEnum)
                {
                    bool isMatch = false;

                    // The range is half-open: with min 10 and max 20, DISP_NO 10 to 19 match and
                    // 20 does not; a null DISP_NO fails the lifted comparisons and is excluded.
                    if (udtMeisaiInf != null &&
                        udtMeisaiInf.UPDATE_CD != "D" && // 削除区分が不一致
                        udtMeisaiInf.DISP_NO >= minDispNo && // 指定した表示順の範囲内
                        udtMeisaiInf.DISP_NO < maxDispNo)
                    {
                        if (isGyoushaBetsuMode)
                        {
                            isMatch = true;
                        }
                        else
                        {
                            if (oyaMeisai == null)
                            {
                                // 親明細がNULLの場合は、親情報を持たない明細を対象とする。
                                if (udtMeisaiInf.OYA_MEISAI_NO == null && udtMeisaiInf.OYA_KARI_MEISAI_NO == null)
                                {
                                    isMatch = true; // 親情報を持たない
                                }
                            }
                            else if (udtMeisaiInf.OYA_MEISAI_NO == oyaMeisai.MEISAI_NO &&
                                udtMeisaiInf.OYA_KARI_MEISAI_NO == oyaMeisai.KARI_MEISAI_NO)
                            {
                                isMatch = true;
                            }
                        }
                    }
                    // The position is stored with each match to act as the sort tie-breaker.
                    if (isMatch) // 比較条件に一致したデータを一覧に格納する（出現順も一緒に格納する）
                    {
                        listMeisaiInf.Add(new KeyValuePair<UdtIOMeisaiInf, int>(udtMeisaiInf, wkGyoNo));
                    }
                    wkGyoNo++; // 出現順を＋１する
                }

                // 表示順、出現順でソートする。
                listMeisaiInf.Sort((x, y) =>
                {
                    // List.Sort is not stable, so items with equal DISP_NO are ordered by original
                    // position; for example, two items at positions 2 and 5 with DISP_NO 12 come
                    // out as 2 then 5.
                    int result = Nullable.Compare(x.Key.DISP_NO, y.Key.DISP_NO);

                    if (result != 0)
                    {
                        return result;
                    }
                    else
                    {
                        return x.Value.CompareTo(y.Value);
                    }
                });

                // ソート済みの一覧を返却する。
                for (int i = 0; i < listMeisaiInf.Count; i++)
                {
                    // All filtering and sorting finishes before the first item is yielded.
                    yield return listMeisaiInf[i].Key;
                }
            }
        }

        /// <summary>
        /// 表示順の範囲内の明細情報を取得し、VmMeisaiViewに変換する。
        /// </summary>
        /// <param name="oyaMeisai"></param>
        /// <param name="minDispNo"></param>
        /// <param name="maxDispNo"></param>
        /// <param name="wsData"></param>
        /// <returns></returns>
        IEnumerable<VmMeisaiView> getMeisaiInfListByDispNo_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo,
            int maxDispNo, WsMeisaiData wsData)
        {
            // Filters the given data's MeisaiList and builds one view per matched item, each
            // created only as the caller enumerates.
            var detailEnum = this.getMeisaiInfListByDispNo_ForBigData(oyaMeisai, minDispNo, maxDispNo, wsData.MeisaiList);
            foreach (var detail in detailEnum)
            {
                var view = this.CreateMeisaiViewBySingle_ForBigData(detail, wsData);
                yield return view;
            }
        }


        /// <summary>
        /// 摘要画面では、VmMeisaiViewに変換し、再計算値も取得する。
        /// </summary>
        /// <param name="oyaMeisai"></param>
        /// <param name="minDispNo"></param>
        /// <param name="maxDispNo"></param>
        /// <param name="wsData"></param>
        /// <returns></returns>
        IEnumerable<VmMeisaiView> getMeisaiInfListByDispNo_ForBigData_Tekiyo(UdtIOMeisaiInf oyaMeisai, int minDispNo,
            int maxDispNo, WsMeisaiData wsData)
        {
            // 項目パターンの再計算したい必要としない項目
            var keyValueColumnPatternDetail = this.Panel.ColumnPatternDetail
                .Where(n => n.COL_TYPE.Equals(ColumnTypeConstant.RECAL) || n.COL_TYPE.Equals(ColumnTypeConstant.NOT_RECAL))
                .ToDictionary(n => n.COL_NO, n => n);

            // The column dictionary above is rebuilt on every enumeration and ToDictionary throws
            // on a duplicate COL_NO; only RECAL and NOT_RECAL columns go in.
            var detailEnum = this.getMeisaiInfListByDispNo_ForBigData(oyaMeisai, minDispNo, maxDispNo, wsData.MeisaiList);
            foreach (var detail in detailEnum)
            {
                // One line item may expand into several views, which are flattened into the output
                // in item order.
                var viewEnum = this.CreateMeisaiViewByTekiyo_ForBigData(detail, keyValueColumnPatternDetail, wsData);
                foreach (var view in viewEnum)
                {
                    yield return view;
                }
            }
        }

        #endregion
    }
}
