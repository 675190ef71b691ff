// Out of the build: another version of E110_020_TankaZoGenSet's updateHikakuData, written for another framework
// (WcfEscompassp, IWcfMessageAtRequestEscompass.svcBeginUpdateMitsumori). It repeats updateHikakuData (.ChkCanInputTanka,
// E010_Mitsumori.svc/WriteMitsumoriData), which updateUchiMeiEditData (.ChkCanInputTanka) calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using KYOEI_CLIENT_CUSTOM;
using BRATEFEN;
using K_BH_CLIENT;
using K_BH_COMMON_LIB.DataObject.BillHistoryView;
using K_BH_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.DataInterfaces;
using K_ESCOMPASS_CLIENT.DataWrappers;
using K_ESCOMPASS_CLIENT.View.Dispatcher;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_COMMON_LIB.DataObject.BillHistory;
using K_ESCOMPASS_COMMON_LIB.DataObject.HostEscompass;
using K_ESCOMPASS_COMMON_LIB.DataObject.TableDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewData;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Service;
using K_COLLECTION_COMMON_LIB.Service;
using Newtonsoft.Json;
using RibbonControlsLibrary;
using Infragistics.Windows.DockManager.Events;
using KYOEI_COMMON_LIB.SystemData;
using System.Windows.Interactivity;
using System.Threading.Tasks;
using K_COLLECTION_COMMON_LIB.DataObject.HostCollection;
using KYOEI_KBL_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.KblHub;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E110_020_TankaZoGenSet
    {
        /// <summary>
        /// 見積・外部見積書データの更新
        /// </summary>
        private async Task<IEnumerable<UdtWriteMitsumoriRet>> updateHikakuData()
        {
            // 更新用データが無い場合
            if (this.wsUchiData.UchiwakeList.Count() == 0 && this.wsMeiData.MeisaiList.Count() == 0 &&
                this.wsUchiData.UchiwakeDetailList.Count() == 0 && this.wsMeiData.MeisaiDetailList.Count() == 0 &&
                this.wsUchiData.UchiwakeTekiyoList.Count() == 0 && this.wsMeiData.MeisaiTekiyoList.Count() == 0)
                    

            {
                // Null, not an empty list, is returned when all six lists are empty; the test
                // covers both payloads whatever the mode, so in UCHIWAKE mode with only detail
                // rows the breakdown payload is still sent.
                return null;
            }

            // retList stays null when uchiMeiKbn is neither UCHIWAKE nor MEISAI, so callers see
            // null on that path as well.
            IEnumerable<UdtWriteMitsumoriRet> retList = null;

                // Both cases call the same service entry and differ only in the payload:
                // wsUchiData for the breakdown, wsMeiData for the detail.
                switch (uchiMeiKbn)
                {
                    case UCHIMEI_KBN.UCHIWAKE:
                        // ■■■ サーバー処理 ■■■
                        // 内訳更新処理
                        var wcf = new K_ESCOMPASS_CLIENT_LIB.WcfEscompassp<List<UdtWriteMitsumoriRet>>(InterfaceMessageAtRequestEscompass.IWcfMessageAtRequestEscompass.svcBeginUpdateMitsumori);
                        // A new client is built for each call, and any exception it throws is not
                        // caught here but goes to the caller.
                        retList = await wcf.CallService(this.wsUchiData);
                        break;

                    case UCHIMEI_KBN.MEISAI:
                        // ■■■ サーバー処理 ■■■
                        // 明細更新処理
                        var wcf2 = new K_ESCOMPASS_CLIENT_LIB.WcfEscompassp<List<UdtWriteMitsumoriRet>>(InterfaceMessageAtRequestEscompass.IWcfMessageAtRequestEscompass.svcBeginUpdateMitsumori);
                        retList = await wcf2.CallService(this.wsMeiData);
                        break;
                }

            // The list is what the service returned for the payload that was sent; no other
            // processing happens after the call.
            return retList;



        }
    }
}
