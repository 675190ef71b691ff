/*
 * Handles the OK button of the split-condition settings window and holds the web-service fetch
 * helpers the window uses. The OK handler checks input and builds an update object from the view
 * model's settings. It then calls GetHaitaInfo, saves through UpsertBukenSeteiData and, unless in
 * simulation display mode, runs execChangeTankaSuryoIkatsu before closing with a result. Each
 * fetch helper sends a request through the shared EsHttpClient instance and parses the returned
 * status string into a service-specific enum. It returns null on a failing status and otherwise
 * deserializes the response body. The rounding-class helpers pick a property-specific or master
 * endpoint by whether BukenInfo.BUKEN_NO has a value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using System.Runtime.Serialization.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 割掛条件設定の処理を扱うウィンドウクラスファイルです。
    /// </summary>
    public partial class E010_WarikakeJokenSetei : KXamRibbonWindow
    {
        /// <summary>
        /// OKボタンの処理を行います。
        /// </summary>
        private async void btnOk_ClickAsync()
        {
            // Nothing is sent or locked when validation fails, and the window stays open for
            // correction.
            if (this.checkInput() == false)
            {
                return;
            }

            bool saveResult = false;

            // 物件データを更新する(更新する項目のみセットして更新)
            UdtIOBukenSetei updBukenSetei = null;
            // The update object starts from the view model's current settings, and the checks
            // below then overwrite some of its fields.
            updBukenSetei = CommonUtility.DeepCopy(this.vmWarikakeJokenSetei.BukenSetei);
            // A field that is collapsed or disabled on screen cannot have been edited by the user,
            // so its value is taken from _saveBukenSetei instead. The rounding-mode and
            // decimal-digit checks below apply the same rule.
            if (this.vmWarikakeJokenSetei.HasuChoseiVisibility == Visibility.Collapsed
                || this.vmWarikakeJokenSetei.HasuChoseiEnabled == false)
            {
                updBukenSetei.WARIKAKE_HASU_CHOSEI_CD = _saveBukenSetei.WARIKAKE_HASU_CHOSEI_CD;
            }

            // 丸め区分
            if (this.vmWarikakeJokenSetei.MarumeKbnVisibility == Visibility.Collapsed
                || this.vmWarikakeJokenSetei.MarumeKbnEnabled == false)
            {
                updBukenSetei.MARUME_KBN = _saveBukenSetei.MARUME_KBN;
            }

            // 丸め処理小数桁区分
            if (this.vmWarikakeJokenSetei.MarumeShosuKetaKbnVisibility == Visibility.Collapsed
                || this.vmWarikakeJokenSetei.MarumeShosuKetaKbnEnabled == false)
            {
                updBukenSetei.MARUME_SHOSU_KETA_KBN = _saveBukenSetei.MARUME_SHOSU_KETA_KBN;
            }
            // _haitaList is cleared before GetHaitaInfo runs, because its failure path passes
            // _haitaList to the info dialog.
            _haitaList = null;
            // Disabling the window blocks further clicks while the awaits run; the finally block
            // re-enables it on every exit, including the early returns and exceptions.
            this.IsEnabled = false;

            try
            {
                // On failure the handler stops after the dialog, before anything is saved, and the
                // window stays open.
                if (await this.GetHaitaInfo() == false)
                {
                    // 排他設定に失敗した場合は排他情報を表示
                    Z010_010_HaitaInfo haitaInfo = new Z010_010_HaitaInfo(_haitaList);
                    haitaInfo.ShowDialog();
                    return;
                }

                // If the save fails, the error message is shown and the batch change below does
                // not run.
                saveResult = await this.UpsertBukenSeteiData(updBukenSetei);
                if (!saveResult)
                {
                    MessageBox.Show(this, Resource.Message.EZ999_006, Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // In simulation display mode the save is the only step. DialogResult is set to
                // false even though data was saved, so the caller receives false here.
                if (_jokenSeteiFunc == E010_MitsumoriCommon.JOKEN_SETEI_FUNC.SIMULATION && _executeFunc == E010_MitsumoriCommon.EXECUTE_FUNC.DISPLAY)
                {
                    // 表示のみの場合は、保存しただけで終わるので、画面を閉じて終了する
                    this.DialogResult = false;
                    this.Close();

                    return;
                }

                // The batch unit-price and quantity change runs only after a successful save. If
                // it fails, the saved settings remain and the window stays open with an error.
                saveResult = await this.execChangeTankaSuryoIkatsu();
                if (!saveResult)
                {
                    MessageBox.Show(this, Resource.Message.EZ999_006, Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                MessageBox.Show(Resource.Message.IZ999_003, Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                // True is reached only when both the save and the batch change succeed.
                this.DialogResult = true;
                this.Close();
            }
            finally
            {
                this.IsEnabled = true;
            }
        }

        /// <summary>
        /// 物件設定データを取得します。
        /// </summary>
        private async Task<WsBukenSeteiData> getBukenSeteiDataAsync()
        {
            // ***************************************
            // * WEBService「GetBukenSeteiData」を実行
            // ***************************************

            EsHttpClient client = EsHttpClient.Instance;

            // BUKEN_NO is sent as a nullable int, so a property with no number sends null.
            HttpResponseMessage responseMessage = await client.SendRequestAsync<int?>(this, "E010_Mitsumori.svc/GetBukenSeteiData", this.BukenInfo.BUKEN_NO);
            string status = ServiceUtility.GetStatus(responseMessage);
            // Enum.Parse throws if the status string does not name a member of the enum. Any
            // parsed value other than OK yields null.
            if ((ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA), status) != ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA.OK)
            {
                return null;
            }

            // WS受信データオブジェクト
            return ServiceUtility.GetResponseObject<WsBukenSeteiData>(responseMessage);
        }

        /// <summary>
        /// 端数調整区分の一覧を取得します。
        /// </summary>
        private async Task<IEnumerable<UdtMstHasuKbn>> getHasuKbnListAsync()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage responseMessage = null;
            string status = null;

            // With a property number, only NG is treated as failure. DATA_ZERO sets dataZeroFlg
            // and still goes on to deserialize the response.
            if (this.BukenInfo.BUKEN_NO.HasValue)
            {
                // 物件の端数調整区分を取得
                responseMessage = await client.SendRequestAsync<int?>(this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnList", this.BukenInfo.BUKEN_NO);
                status = ServiceUtility.GetStatus(responseMessage);
                ServiceStatusConstant.K0B0_GET_HASUKBN_LIST result = (ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status);
                if (result == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NG)
                {
                    return null;
                }
                if (result == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.DATA_ZERO)
                {
                    // dataZeroFlg is only ever set to true in these helpers and never reset here,
                    // so one DATA_ZERO result from either list call leaves it set.
                    this.dataZeroFlg = true;
                }
            }
            else
            {
                // マスタの端数調整区分を取得
                responseMessage = await client.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnList");
                status = ServiceUtility.GetStatus(responseMessage);
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status) != ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.OK)
                {
                    return null;
                }
            }

            // Both branches reach this line with the response of whichever endpoint was called.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbn>>(responseMessage);
        }

        /// <summary>
        /// 端数調整区分明細の一覧を取得します。
        /// </summary>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnDetailListAsync()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage responseMessage = null;
            string status = null;

            // The branching mirrors getHasuKbnListAsync, using the detail-list endpoints of the
            // same service and the same status enum.
            if (this.BukenInfo.BUKEN_NO.HasValue)
            {
                // 物件の端数調整区分明細を取得
                responseMessage = await client.SendRequestAsync<int?>(this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList", this.BukenInfo.BUKEN_NO);
                status = ServiceUtility.GetStatus(responseMessage);
                ServiceStatusConstant.K0B0_GET_HASUKBN_LIST result = (ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status);
                if (result == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NG)
                {
                    return null;
                }
                if (result == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.DATA_ZERO)
                {
                    this.dataZeroFlg = true;
                }
            }
            else
            {
                // マスタの端数調整区分明細を取得
                responseMessage = await client.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList");
                status = ServiceUtility.GetStatus(responseMessage);
                // Unlike the property branch, a DATA_ZERO status from the master endpoint returns
                // null.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status) != ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.OK)
                {
                    return null;
                }
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(responseMessage);
        }

        /// <summary>
        /// 汎用名称の一覧を取得します。
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> hanyoCategoryNoList)
        {
            // WS送信データオブジェクト生成
            WsHanyoMeisho wsObj = new WsHanyoMeisho();
            wsObj.HanyoMeishoList = hanyoCategoryNoList;
            // The request carries the option code from KengenUtility along with the requested
            // category list.
            wsObj.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient client = EsHttpClient.Instance;

            HttpResponseMessage responseMessage = await client.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", wsObj);
            string status = ServiceUtility.GetStatus(responseMessage);
            // Only NG is treated as failure, so every other parsed status, not only OK, leads to
            // deserialization of the response.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(responseMessage);
        }
    }
}
