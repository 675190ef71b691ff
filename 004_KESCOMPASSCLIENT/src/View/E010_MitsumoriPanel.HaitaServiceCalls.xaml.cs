/*
 * Wraps calls to the E010_Mitsumori.svc service for one panel. Each method builds a request, sends
 * it through EsHttpClient.Instance.SendRequestAsync, reads the status with
 * ServiceUtility.GetStatus, and parses it into an enum specific to that endpoint before turning it
 * into a bool or a result list. Enum.Parse throws if the status is neither a member name nor a
 * number, and that exception reaches the caller uncaught. CheckHaitaInfoAsync is the only method
 * that reads or writes shared panel state: it reads BukenInfo and Win.PanelList and sets IsHaitaOn
 * and UsingList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// ハイタ使用中チェック
        /// </summary>
        private async Task<bool> CheckHaitaInfoAsync(long? uchiwakeNo, long? olduchiwakeNo, bool treeMove)
        {
            // Starts true and turns false only when the server answers ハイタデータ対象なし, or when the
            // option branch below finds no target panels.
            bool result = true;

            // The key carries the current BukenInfo.BUKEN_NO and the requested uchiwakeNo, which
            // may be null.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm udtKeyBukenUchiwakePrm = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm();
            udtKeyBukenUchiwakePrm.BUKEN_NO = BukenInfo.BUKEN_NO;
            udtKeyBukenUchiwakePrm.UCHIWAKE_NO = uchiwakeNo;

            // The key goes into a one-element list because WsKeyBukenUchiwakePrm.Info takes a
            // sequence.
            List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm> reqUchiwakeNoList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm>();
            reqUchiwakeNoList.Add(udtKeyBukenUchiwakePrm);

            // パネルリストから見えているものだけを更新対象とする
            IList<DObjMitsumoriPanel> panelList = Win.PanelList.Where(IsDisplayPanel).ToList();

            // Under the ハイタ機能追加 option, the visible-panel list is replaced by the panels that pass
            // IsHaitaTargetPanel.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ハイタ機能追加)
            {
                panelList = Win.PanelList.Where(IsHaitaTargetPanel).ToList();
                if (panelList.Count() == 0)
                {
                    // With no target panels, the method returns false without calling the service
                    // and leaves UsingList unchanged. Callers therefore cannot tell this case from
                    // the service's ハイタデータ対象なし reply by the return value alone.
                    IsHaitaOn = true;
                    return false;
                }
            }

            WsKeyBukenUchiwakePrm wsKeyBukenUchiwakePrm = new WsKeyBukenUchiwakePrm();
            wsKeyBukenUchiwakePrm.Info = reqUchiwakeNoList;
            // panelCount stays 1 unless treeMove is set.
            wsKeyBukenUchiwakePrm.panelCount = 1;

            if (treeMove)
            {
                // When treeMove is set, the count comes from whichever panel list was chosen
                // above; for example, three panels passing the filter send 3.
                wsKeyBukenUchiwakePrm.panelCount = panelList.Count();
            }

            // The previous uchiwake number is passed through as given, including null.
            wsKeyBukenUchiwakePrm.oldUchiwakeNo = olduchiwakeNo;

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetHaitaInfo", wsKeyBukenUchiwakePrm);
            string status = ServiceUtility.GetStatus(response);
            // Only ハイタデータ対象なし takes this branch; every other parsed status falls into the else
            // branch.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO.ハイタデータ対象なし)
            {
                IsHaitaOn = false;
                // UsingList is replaced only here, from the response body. On the other paths it
                // keeps its earlier contents.
                UsingList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
                result = false;
            }
            else
            {
                // Any status other than ハイタデータ対象なし sets IsHaitaOn and keeps result true.
                IsHaitaOn = true;
            }
            return result;
        }

        /// <summary>
        /// Sends only BUKEN_NO, with no uchiwake number, and returns true only when the status is
        /// 成功.
        /// </summary>
        private async Task<bool> DelHaitaInfoAsync()
        {
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm udtKeyBukenUchiwakePrm = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm();
            udtKeyBukenUchiwakePrm.BUKEN_NO = BukenInfo.BUKEN_NO;

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/DelHaitaInfo", udtKeyBukenUchiwakePrm);
            string status = ServiceUtility.GetStatus(response);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO), status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO.成功)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wraps the caller's keys with panelCount fixed at 1, and it never sets oldUchiwakeNo. Any
        /// status other than 成功 yields false.
        /// </summary>
        private async Task<bool> AddHaitaAsync(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm> info)
        {
            bool result = true;

            WsKeyBukenUchiwakePrm wsKeyBukenUchiwakePrm = new WsKeyBukenUchiwakePrm();
            wsKeyBukenUchiwakePrm.Info = info;
            wsKeyBukenUchiwakePrm.panelCount = 1;

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/AddHaita", wsKeyBukenUchiwakePrm);
            string status = ServiceUtility.GetStatus(response);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_ADD_HAITA)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_ADD_HAITA), status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_ADD_HAITA.成功)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Unlike AddHaitaAsync, this method sends the key sequence itself rather than a
        /// WsKeyBukenUchiwakePrm wrapper. It returns true only on 成功.
        /// </summary>
        private async Task<bool> DelHaitaAsync(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm> info)
        {
            bool result = true;

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/DelHaita", info);
            string status = ServiceUtility.GetStatus(response);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA), status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA.成功)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns the judged rows deserialized from the response on 成功 and null on every other
        /// status, so callers must check for null before enumerating.
        /// </summary>
        private async Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> CheckUchiwakeMeisaiKaiAsync(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakemeisaiKaiJugde> info)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/CheckUchiwakeMeisaiKai", info);
            string status = ServiceUtility.GetStatus(response);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_CHECK_UCHIWAKE_MEISAI_KAI_JUDGE)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_CHECK_UCHIWAKE_MEISAI_KAI_JUDGE), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_CHECK_UCHIWAKE_MEISAI_KAI_JUDGE.成功)
            {
                IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakemeisaiKaiJugde> responseObject = ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakemeisaiKaiJugde>>(response);
                return responseObject;
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the status is 正常; any other parsed status gives false.
        /// </summary>
        private async Task<bool> SuryoMinusAsync(WsSuryoMinusPrm info)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/SuryoMinus", info);
            string status = ServiceUtility.GetStatus(response);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_SURYO_MINUS)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_SURYO_MINUS), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_SURYO_MINUS.正常)
            {
                return true;
            }
            return false;
        }

        private async Task<bool> ConvertDataTo20Async(VmConvertTo20Inf info)
        {
            // Option_Cd is overwritten with 0 on the caller's object before sending, so whatever
            // value the caller set is lost.
            info.Option_Cd = 0;
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/ConvertDataTo20", info);
            string status = ServiceUtility.GetStatus(response);
            // Success is reported only for 正常; any other parsed status returns false.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_CONVERT_DATA_TO_20)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_CONVERT_DATA_TO_20), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_CONVERT_DATA_TO_20.正常)
            {
                return true;
            }
            return false;
        }
    }
}
