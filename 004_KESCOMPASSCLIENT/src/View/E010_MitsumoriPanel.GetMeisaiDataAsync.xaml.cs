/*
 * Loads the line items (meisai) of one breakdown (uchiwake) for the estimate panel, either from
 * the panel's in-memory collections or from the web service. regetMeisaiDataAsync forces a fresh
 * fetch and rebuilds the cached records and view rows for that breakdown. getMeisaiDataAsync
 * serves cached data when the breakdown was already acquired and RegetMeisaiFlg is off, and
 * otherwise fetches and merges the response into the cache. Both methods use DoingUchiwakeList to
 * mark breakdowns with a request in flight, and AcquiredUchiwakeList to record which breakdowns
 * are held locally.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private async Task regetMeisaiDataAsync(long? uchiwakeNo)
        {
            WsMeisaiSelect wsSel = new WsMeisaiSelect();
            wsSel.BukenNo = BukenInfo.BUKEN_NO;
            wsSel.UchiwakeNo = uchiwakeNo;
            wsSel.IsKaiMeisaiAll = true;
            wsSel.IsShtaMitsumoriGyosha = true;
            wsSel.IsGetMeisaiKohi = true;
            wsSel.IsGetMeisaiIshikimono = true;
            // A breakdown already in DoingUchiwakeList has a request in flight, so this call
            // returns without fetching or changing anything.
            if (DoingUchiwakeList.Contains(wsSel.UchiwakeNo))
                return;

            try
            {
                // The finally block removes the marker even when the fetch throws or returns null,
                // so a failed request never leaves the breakdown blocked.
                DoingUchiwakeList.Add(uchiwakeNo);
                WsMeisaiData wsRet = await getMeisaiDataFromWebAsync(wsSel);
                if (wsRet == null)
                    return;

                delAllMeisaiList(wsRet);
                // Materialised with ToArray so that removing items inside the loop does not modify
                // the collection being enumerated.
                DObjMeisaiViewList[] delList = AllMeisaiViewList.Where(A => A.OyaUchiwakeNo == uchiwakeNo).ToArray();
                foreach (DObjMeisaiViewList objMeisaiViewList in delList)
                    AllMeisaiViewList.Remove(objMeisaiViewList);
                // The old view rows are removed before these add calls, so the view list holds
                // only the newly fetched entries for this uchiwakeNo.
                addAllMeisaiList(wsRet, false);
                addAllMeisaiViewListForReget(uchiwakeNo, wsRet, false);
                if (!AcquiredUchiwakeList.Contains(uchiwakeNo))
                    AcquiredUchiwakeList.Add(uchiwakeNo);
            }
            finally
            {
                DoingUchiwakeList.Remove(uchiwakeNo);
            }
        }

        private async Task<WsMeisaiData> getMeisaiDataAsync(WsMeisaiSelect wsSel)
        {
            WsMeisaiData wsRet = null;
            // The local path runs only when a reget is not forced and this breakdown's data is
            // already cached; otherwise the call falls through to the web fetch.
            if (!RegetMeisaiFlg && AcquiredUchiwakeList.Contains(wsSel.UchiwakeNo))
            {
                long? uchiwakeNo = wsSel.UchiwakeNo;
                long? meisaiNo = wsSel.MeisaiNo;
                wsRet = new WsMeisaiData();
                List<UdtIOMeisaiInf> infList = new List<UdtIOMeisaiInf>();
                List<UdtIOMeisaiDetail> detList = new List<UdtIOMeisaiDetail>();
                List<UdtIOMeisaiTekiyo> tekList = new List<UdtIOMeisaiTekiyo>();
                IEnumerable<DObjMeisaiRec> source = getMeisaiRecLocal(uchiwakeNo, meisaiNo, 1);
                foreach (DObjMeisaiRec rec in source)
                {
                    // Each action writes to its own list, so no list is touched by two threads at
                    // once, and Invoke returns only after all three finish.
                    Parallel.Invoke(
                        () => infList.Add(rec.MeisaiInf),
                        () => detList.AddRange(rec.MeisaiDetail),
                        () => tekList.AddRange(rec.MeisaiTekiyo));
                }
                wsRet.MeisaiList = infList;
                wsRet.MeisaiDetailList = detList;
                wsRet.MeisaiTekiyoList = tekList;

                Parallel.Invoke(
                    () => wsRet.OyaBaisuList = AllMeisaiBaisuList.Where(A => A.UCHIWAKE_NO == wsSel.UchiwakeNo).ToArray(),
                    () => wsRet.MeisaiKaiList = AllMeisaiKaiList.Where(A => A.UCHIWAKE_NO == wsSel.UchiwakeNo).ToArray(),
                    () => wsRet.OyaUchiwakeList = AllMeisaiOyaUchiwakeList.Where(A => A.UCHIWAKE_NO == wsSel.UchiwakeNo).ToArray(),
                    () => wsRet.OyaUchiwakeDetailList = AllMeisaiOyaUchiwakeDetailList.Where(A => A.UCHIWAKE_NO == wsSel.UchiwakeNo).ToArray(),
                    () => wsRet.OyaUchiwakeKeihiList = AllMeisaiOyaUchiwakeKeihiList.Where(A => A.UCHIWAKE_NO == wsSel.UchiwakeNo).ToArray(),
                    () => wsRet.OyaUchiwakeKaiList = AllMeisaiOyaUchiwakeKaiList.Where(A => A.UCHIWAKE_NO == wsSel.UchiwakeNo).ToArray(),
                    () =>
                    {
                        // The subcontractor quote list is filled only when the request asks for
                        // it; otherwise it stays at its default.
                        if (wsSel.IsShtaMitsumoriGyosha == true)
                            wsRet.ShitaMitsumoriGyoshaList = AllShitamitsumoriGyoshaList.Where(A => A.UCHIWAKE_NO == wsSel.UchiwakeNo).ToArray();
                    });
                return wsRet;
            }

            try
            {
                DoingUchiwakeList.Add(wsSel.UchiwakeNo);
                wsRet = await getMeisaiDataFromWebAsync(wsSel);
                if (wsRet == null)
                    return null;

                // Without local data the response is returned but not cached, so the breakdown is
                // not marked as acquired.
                if (HasLocalData)
                {
                    // The first fetch of a breakdown adds it to the cache; a later fetch replaces
                    // the cached data only when a reget is forced, which avoids adding the same
                    // breakdown twice.
                    if (!AcquiredUchiwakeList.Contains(wsSel.UchiwakeNo))
                    {
                        addAllMeisaiList(wsRet, false);
                        AcquiredUchiwakeList.Add(wsSel.UchiwakeNo);
                    }
                    else if (RegetMeisaiFlg)
                        replaceMeisaiData(wsRet);
                }
            }
            finally
            {
                DoingUchiwakeList.Remove(wsSel.UchiwakeNo);
            }
            return wsRet;
        }
    }
}
