/*
 * Sends this window's search conditions to web services and keeps the results in the window's
 * fields. MakeDataList posts name-lookup parameters with the current option code and returns the
 * rows, or null on an Error status. InitData normalizes a deep copy of searchJyoken's string list
 * and writes it back. Then, by TAISHO_KAISO, it fetches either the uchiwake list into
 * uchiSearchRet or the meisai list into meiSearchRet, and resets the next-match state.
 * ReplaceKeiyakushaCode posts the same searchJyoken to the matching write service, refreshes
 * MitPanel and reports how many distinct rows changed.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// Returns null only when the status parses to Error; any other status is read as success
        /// and the body is deserialized. Enum.Parse throws if the status text is not a name of that
        /// enum.
        /// </summary>
        public async Task<IEnumerable<UdtHanyoNameRet>> MakeDataList(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            WsHanyoMeisho wsHanyo = new WsHanyoMeisho();
            wsHanyo.HanyoMeishoList = kbnMeiList;
            wsHanyo.OptionCd = (int)KengenUtility.GetOptionCode();
            EsHttpClient client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyo);

            string status = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Error == (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status))
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        public async Task<bool?> InitData()
        {
            // The copy is edited and only then replaces searchJyoken's list, so the original items
            // are left unchanged.
            IEnumerable<UdtUchiwakeMeisaiSearchMoji> ret = CommonUtility.DeepCopy(searchJyoken.UchiMeiSearchMojiList);
            foreach (var item in ret)
            {
                // Trims only when text remains after trimming, so " ab " becomes "ab"; the next
                // check turns an empty string into null.
                if (!String.IsNullOrEmpty(item.INPUT_MOJI) && !String.IsNullOrEmpty(item.INPUT_MOJI.Trim()))
                {
                    item.INPUT_MOJI = item.INPUT_MOJI.Trim();
                }
                if (String.IsNullOrEmpty(item.INPUT_MOJI))
                {
                    item.INPUT_MOJI = null;
                }
            }

            // On the chikan tab only the first entry keeps its text; on the other tab only the
            // last entry is cleared. For three entries, chikan keeps entry 0, while the other tab
            // keeps entries 0 and 1.
            if (chikanTab.IsSelected)
            {
                // Starts at 1 so index 0 survives; a one-entry list is left untouched.
                for (int i = 1; i < ret.Count(); i++)
                {
                    ret.ElementAt(i).INPUT_MOJI = null;
                }
            }
            else
            {
                if (ret != null && ret.Count() > 0)
                    ret.Last().INPUT_MOJI = null;
            }

            // Written back before any request, so the service receives the normalized strings.
            this.searchJyoken.UchiMeiSearchMojiList = ret;

            // TAISHO_KAISO 0 selects the uchiwake-level service and result field; any other value
            // selects the meisai level.
            if (searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                EsHttpClient client = EsHttpClient.Instance;
                var response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetSearchUchiwakeList", searchJyoken);

                string status = ServiceUtility.GetStatus(response);
                // The status name is parsed into the enum: CannotReplace gives false,
                // UpdateNothingRecord gives null, and any other status counts as success. This is
                // the reverse of ReplaceKeiyakushaCode, where false and null swap meanings.
                if (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.CannotReplace == (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status))
                    return false;
                else if (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.UpdateNothingRecord == (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status))
                    return null;
                else
                {
                    // Only uchiSearchRet is replaced here; meiSearchRet keeps whatever it held
                    // before.
                    uchiSearchRet = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeSearchRet>>(response);
                }
            }
            else
            {
                EsHttpClient client = EsHttpClient.Instance;
                var response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetSearchMeisaiList", searchJyoken);

                string status = ServiceUtility.GetStatus(response);
                if (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.CannotReplace == (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status))
                    return false;
                else if (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.UpdateNothingRecord == (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status))
                    return null;
                else
                {
                    // Only meiSearchRet is replaced here; uchiSearchRet keeps its earlier value.
                    this.meiSearchRet = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiSearchRet>>(response);
                }
            }
            // A new list starts a new run of next: no match is current and the conditions are those searched.
            this.searchRetUchiwakeData = null;
            this.searchRetMeisaiData = null;
            this.JokenChangeFlg = false;
            return true;
        }

        /// <summary>
        /// Sends searchJyoken exactly as it stands, so any normalization done by InitData is what
        /// the write service sees. Each outcome shows its own dialog here. The method returns null
        /// for CannotReplace, false for UpdateNothingRecord and true after a refresh and the result
        /// message.
        /// </summary>
        public async Task<bool?> ReplaceKeiyakushaCode()
        {
            if (searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                EsHttpClient client = EsHttpClient.Instance;
                var response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/WriteChikanUchiwakeList", searchJyoken);

                string status = ServiceUtility.GetStatus(response);
                if (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.CannotReplace == (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status))
                {
                    // This branch titles the error dialog DLG_UPDATE_ERROR, while the meisai
                    // branch uses DLG_REPLACE_ERROR for the same status.
                    MessageBox.Show(Resource.Message.EE015_004, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }
                else if (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.UpdateNothingRecord == (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status))
                {
                    MessageBox.Show(Resource.Message.EE015_001, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }
                else
                {
                    // The returned rows are used only for the count shown below; the panel refresh
                    // in this branch does not receive them.
                    IEnumerable<UdtUchiwakeSearchRet> uchiwakeList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeSearchRet>>(response);

                    // The garretia option code routes to the OP5 refresh variant; every other code
                    // uses the plain refresh.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                    {
                        // The refresh is awaited before the result dialog, so the panel is already
                        // updated when the count appears.
                        await this.MitPanel.RefreshMitsumori_OP5(isMassSearchDLG: true);
                    }
                    else
                    {
                        await this.MitPanel.RefreshMitsumori();
                    }

                    // Counts distinct UCHIWAKE_NO values. For example, rows numbered 1, 1 and 2
                    // give 2, and that number is prefixed to the IE015_001 message.
                    MessageBox.Show(uchiwakeList.Select(item => item.UCHIWAKE_NO).Distinct().Count() + Resource.Message.IE015_001, Resource.Display.TXT_REPLACE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                    return true;
                }
            }
            else
            {
                EsHttpClient client = EsHttpClient.Instance;
                // Same status handling as the uchiwake branch, but against the meisai write
                // service.
                var response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/WriteChikanMeisaiList", searchJyoken);

                string status = ServiceUtility.GetStatus(response);
                if (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.CannotReplace == (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status))
                {
                    MessageBox.Show(Resource.Message.EE015_004, Resource.Display.DLG_REPLACE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }
                else if (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.UpdateNothingRecord == (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), status))
                {
                    MessageBox.Show(Resource.Message.EE015_001, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }
                else
                {
                    // Unlike the uchiwake branch, these rows are passed to the panel refresh as
                    // well as counted.
                    IEnumerable<UdtMeisaiSearchRet> meisaiList = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiSearchRet>>(response);

                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                    {
                        // Passes the changed meisai rows plus true, matching the isMassSearchDLG
                        // flag set by name in the uchiwake branch.
                        await this.MitPanel.RefreshMitsumori_OP5(meisaiList, true);
                    }
                    else
                    {
                        await this.MitPanel.RefreshMitsumori(meisaiList);
                    }

                    // Counts distinct MEISAI_NO values, so several returned rows sharing one
                    // number are reported as one replacement.
                    MessageBox.Show(meisaiList.Select(item => item.MEISAI_NO).Distinct().Count() + Resource.Message.IE015_001, Resource.Display.TXT_REPLACE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                    return true;
                }
            }
        }
    }
}
