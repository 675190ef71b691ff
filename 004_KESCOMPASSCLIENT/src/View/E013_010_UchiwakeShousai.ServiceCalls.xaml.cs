/*
 * Holds the web service calls for the breakdown detail window and the routine that redraws it.
 * Each fetch method sends a request through the shared EsHttpClient instance and parses the
 * returned status string into that service's own enum. On WARNING the method returns null; on any
 * other status it deserializes the response body. Enum.Parse throws if the status string matches
 * no member of the enum.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.Constant;
using KsSc = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using SymetecSystem.Framework.Windows.Controls;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for E013_010_UchiwakeShousai.xaml
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {
        #region メソッド

        //汎用名称リスト取得
        private async Task<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>> GetHanyoNameListAsync(IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm> kbnMeiList)
        {
            IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> res = null;
            var p = new WsHanyoMeisho();
            p.HanyoMeishoList = kbnMeiList;
            // The option code is sent along with the requested name categories.
            p.OptionCd = Utility.KengenUtility.GetOptionCode();

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", p);
            var status = ServiceUtility.GetStatus(response);
            if ((KsSc.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(KsSc.Z010_GET_HANYO_NAME_LIST), status) == KsSc.Z010_GET_HANYO_NAME_LIST.WARNING)
            {
                // Callers get null here, not an empty sequence, so they must check for null before
                // enumerating.
                return res;
            }
            res = ServiceUtility.GetResponseObject<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>>(response);

            return res;
        }

        //内訳経費取得(リスト)
        private async Task<ObservableCollection<UdtIOUchiwakeKeihiInf>> GetUchiwakeKeihiListAsync()
        {
            ObservableCollection<UdtIOUchiwakeKeihiInf> res = null;

            var client = EsHttpClient.Instance;
            // The request body is the targetUchiwakeListData field, which is also used by the
            // labour list call, so that field must be set before either call is made.
            var response = await client.SendRequestAsync<UdtIOUchiwakeInf>(this, "E013_UchiwakeShousai.svc/GetUchiwakeKeihiList", this.targetUchiwakeListData);
            var status = ServiceUtility.GetStatus(response);

            if ((KsSc.E013_GET_UTIWAKE_KEIHI_LIST)Enum.Parse(typeof(KsSc.E013_GET_UTIWAKE_KEIHI_LIST), status) == KsSc.E013_GET_UTIWAKE_KEIHI_LIST.WARNING)
            {
                return res;
            }

            // Wrapping the result in an ObservableCollection lets bound controls see later
            // additions and removals. If the response object is null, the constructor throws
            // ArgumentNullException.
            res = new ObservableCollection<UdtIOUchiwakeKeihiInf>(ServiceUtility.GetResponseObject<IEnumerable<UdtIOUchiwakeKeihiInf>>(response));

            return res;
        }

        //内訳労務取得(リスト)
        private async Task<ObservableCollection<UdtIOUchiwakeRomuInf>> GetUchiwakeRomuListAsync()
        {
            ObservableCollection<UdtIOUchiwakeRomuInf> res = null;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<UdtIOUchiwakeInf>(this, "E013_UchiwakeShousai.svc/GetUchiwakeRomuList", this.targetUchiwakeListData);
            var status = ServiceUtility.GetStatus(response);

            if ((KsSc.E013_GET_UTIWAKE_ROMU_LIST)Enum.Parse(typeof(KsSc.E013_GET_UTIWAKE_ROMU_LIST), status) == KsSc.E013_GET_UTIWAKE_ROMU_LIST.WARNING)
            {
                return res;
            }

            // Same pattern as the expense list, but it calls the labour endpoint and parses the
            // labour status enum.
            res = new ObservableCollection<UdtIOUchiwakeRomuInf>(ServiceUtility.GetResponseObject<IEnumerable<UdtIOUchiwakeRomuInf>>(response));

            return res;
        }

        /// <summary>
        /// 内訳詳細の再表示
        /// </summary>
        private async Task<bool> ResetScreen()
        {
            // The calculation class is reset first, before the detail is narrowed and redrawn, and
            // is set up again only after display.
            this.resetKeisanClass();

            await this.narrowUchiwakeDetail();

            this.dispUchiwakeDetail();

            this.setKesanClass();

            // True is returned whenever all four steps finish; an exception from any step
            // propagates instead.
            return true;
        }

        #endregion
    }
}
