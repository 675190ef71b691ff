/*
 * Wraps the web-service calls this window makes through the shared EsHttpClient instance: one
 * reads generic names for two fixed codes, two write grouped rows and then call writeBukenInf, and
 * two read grouped rows into the view model. Each method sends a request, takes a status string
 * from the response with ServiceUtility.GetStatus, parses it into that call's own status enum and
 * branches on the result. The write methods call writeBukenInf only after a Normal status, so they
 * return true only when both steps succeed. The read methods replace the view model's collections
 * on success and leave them untouched on failure, showing an error message instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        private async Task<IEnumerable<UdtHanyoNameRet>> fncGetHanyoNameListAsync()
        {
            // Both codes go in one batched request, so a single reply carries the names for every
            // code listed here.
            var udt = new[]
            {
                new UdtHanyoNamePrm(8380),
                new UdtHanyoNamePrm(1070),
            };

            var paramWs = new WsHanyoMeisho
            {
                HanyoMeishoList = udt,
                OptionCd = KengenUtility.GetOptionCode(),
            };


            var esHttpClient = EsHttpClient.Instance;

            var response = await esHttpClient.SendRequestAsync(
                this,
                "Z010_HanyoName.svc/GetHanyoNameList",
                paramWs);

            // Enum.Parse throws when the status string is not a member name of the enum, so an
            // unexpected status ends in an exception instead of reaching a branch.
            var status = ServiceUtility.GetStatus(response);

            // 実行結果を元に処理を振り分ける
            switch ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST),
                status))
            {
                // Only Error maps to null; every other parsed status falls through to
                // deserializing the response, so callers must treat null as the failure result.
                case ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Error:
                    return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        private async Task<bool> ChangeHeiKg(
            IEnumerable<UdtSokatsuHeiretsu> heirestsu,
            IEnumerable<UdtSokatsuHeiUchiKg> uchiKg)
        {
            // Both collections travel in one request together with viewModel.BukenInf, which is
            // read at call time and must already be set.
            var paramWs = new WsSokatsuHyo
            {
                SokatsuHeiUchiKg = uchiKg,
                SokatsuHeiretsu = heirestsu,

                BukenInf = viewModel.BukenInf,
            };

            var esHttpClient = EsHttpClient.Instance;

            var response = await esHttpClient.SendRequestAsync(
                this,
                "N010_SokatsuHyo.svc/WriteSokatsuHeiUchKg",
                paramWs);

            var status = ServiceUtility.GetStatus(response);

            switch ((ServiceStatusConstant.N010_WRITE_HEI_KG)Enum.Parse(
                typeof(ServiceStatusConstant.N010_WRITE_HEI_KG),
                status))
            {
                case ServiceStatusConstant.N010_WRITE_HEI_KG.Normal:
                    // The result of writeBukenInf becomes this method's result, so true means the
                    // row write and the writeBukenInf step both succeeded.
                    return await writeBukenInf();
                // Any non-Normal status shows the writing error and skips writeBukenInf entirely.
                default:
                    showWritingErrorMessage();
                    return false;
            }
        }

        /// <summary>
        /// Same flow as ChangeHeiKg but for the Tou collections, posting to WriteSokatsuTouUchKg
        /// with the same ordering and return rule.
        /// </summary>
        private async Task<bool> ChangeTou(
            IEnumerable<UdtSokatsuTou> touHeader,
            IEnumerable<UdtSokatsuTouUchiKg> touUchiKg)
        {
            var paramWs = new WsSokatsuHyo
            {
                SokatsuTou = touHeader,
                SokatsuTouUchiKg = touUchiKg,

                BukenInf = viewModel.BukenInf,
            };

            var esHttpClient = EsHttpClient.Instance;

            var response = await esHttpClient.SendRequestAsync(
                this,
                "N010_SokatsuHyo.svc/WriteSokatsuTouUchKg",
                paramWs);

            var status = ServiceUtility.GetStatus(response);

            switch ((ServiceStatusConstant.N010_WRITE_TOU_KG)Enum.Parse(
                typeof(ServiceStatusConstant.N010_WRITE_TOU_KG),
                status))
            {
                case ServiceStatusConstant.N010_WRITE_TOU_KG.Normal:
                    return await writeBukenInf();
                default:
                    showWritingErrorMessage();
                    return false;
            }
        }

        private async Task<bool> fncReadSokatsuHeiKg(UdtBukenInf buken)
        {

            var esHttpClient = EsHttpClient.Instance;

            // The UdtBukenInf object itself is the request body here, not a WsSokatsuHyo wrapper.
            var response = await esHttpClient.SendRequestAsync(
                this,
                "N010_SokatsuHyo.svc/GetSokatsuHeiretsuKg",
                buken);

            var status = ServiceUtility.GetStatus(response);

            switch ((ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG)Enum.Parse(
                typeof(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG),
                status))
            {
                case ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.Normal:
                    var wsSokatsuHyo = ServiceUtility.GetResponseObject<WsSokatsuHyo>(response);
                    // A null collection in the reply becomes an empty one, so after a successful
                    // read neither list is null; for example, a reply with SokatsuHeiretsu null
                    // and three SokatsuHeiUchiKg rows yields lists of 0 and 3 items.
                    if (wsSokatsuHyo.SokatsuHeiretsu != null)
                    {
                        // A new collection instance is assigned instead of clearing the old one,
                        // so any reference to the previous instance still holds the earlier rows.
                        viewModel.SokatsuHeiretsuList = new ObservableCollection<UdtSokatsuHeiretsu>(wsSokatsuHyo.SokatsuHeiretsu);
                    }
                    else
                    {
                        viewModel.SokatsuHeiretsuList = new ObservableCollection<UdtSokatsuHeiretsu>();
                    }
                    if (wsSokatsuHyo.SokatsuHeiUchiKg != null)
                    {
                        viewModel.SokatsuHeiUchiKgList = new ObservableCollection<UdtSokatsuHeiUchiKg>(wsSokatsuHyo.SokatsuHeiUchiKg);
                    }
                    else
                    {
                        viewModel.SokatsuHeiUchiKgList = new ObservableCollection<UdtSokatsuHeiUchiKg>();
                    }
                    return true;
                // On failure the lists from any earlier read stay as they were, and the
                // getting-error message is shown before returning false.
                default:
                    showGettingErrorMessage();
                    return false;
            }
        }

        /// <summary>
        /// Same pattern as fncReadSokatsuHeiKg, but it fills SokatsuTouList and
        /// SokatsuTouUchiKgList from GetSokatsuTouKg.
        /// </summary>
        private async Task<bool> fncReadSokatsuTouKg(UdtBukenInf udtBukenInf)
        {
            var esHttpClient = EsHttpClient.Instance;

            var response = await esHttpClient.SendRequestAsync(
                this,
                "N010_SokatsuHyo.svc/GetSokatsuTouKg",
                udtBukenInf);

            var status = ServiceUtility.GetStatus(response);

            switch ((ServiceStatusConstant.N010_GET_SOKATSU_TOU_KG)Enum.Parse(
                typeof(ServiceStatusConstant.N010_GET_SOKATSU_TOU_KG),
                status))
            {
                case ServiceStatusConstant.N010_GET_SOKATSU_TOU_KG.Normal:
                    var wsSokatsuHyo = ServiceUtility.GetResponseObject<WsSokatsuHyo>(response);
                    // Null collections become empty ones here too, so both Tou lists are non-null
                    // after a successful read.
                    if (wsSokatsuHyo.SokatsuTou != null)
                    {
                        viewModel.SokatsuTouList = new ObservableCollection<UdtSokatsuTou>(wsSokatsuHyo.SokatsuTou);
                    }
                    else
                    {
                        viewModel.SokatsuTouList = new ObservableCollection<UdtSokatsuTou>();
                    }
                    if (wsSokatsuHyo.SokatsuTouUchiKg != null)
                    {
                        viewModel.SokatsuTouUchiKgList = new ObservableCollection<UdtSokatsuTouUchiKg>(wsSokatsuHyo.SokatsuTouUchiKg);
                    }
                    else
                    {
                        viewModel.SokatsuTouUchiKgList = new ObservableCollection<UdtSokatsuTouUchiKg>();
                    }
                    return true;
                // Any non-Normal status leaves both Tou lists unchanged and reports the getting
                // error.
                default:
                    showGettingErrorMessage();
                    return false;
            }
        }
    }
}
