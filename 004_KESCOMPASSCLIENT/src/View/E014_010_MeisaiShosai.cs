/*
 * Holds the data-access and handler members of the estimate-detail window, where each direct
 * service call goes through the shared EsHttpClient instance to a named endpoint. Each of those
 * calls reads the response status string and converts it with Enum.Parse to that endpoint's status
 * enum. On SERVICE_NG it stops; otherwise it deserializes the body with
 * ServiceUtility.GetResponseObject. Failure is reported as a null result, and among the direct
 * calls only GetKohiDetailInitialAsync also shows an error dialog. Request keys come from the
 * shared targetMeisaiListData field, and the cost recalculation handler chains calculation reset,
 * narrowing, redisplay and calculation setup on the kesanClass state.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    #region 使用宣言

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Net.Http;
    using System.Runtime.Serialization.Json;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using K_ESCOMPASS_CLIENT.Common;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using BRATEFEN.DataObject;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using Newtonsoft.Json;

    using UdtIOKohiDetail = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOKohiDetail;
    using UdtIOIshikiDetail = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail;
    using UdtKohiDetailInitialPrm = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKohiDetailInitialPrm;
    using UdtReadGaibuMeisaiDetailListRet = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadGaibuMeisaiDetailListRet;


    #endregion

    /// <summary>
    /// E014_明細詳細.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {
        /// <summary>
        /// データ入出力用：費個別計算ボタン押下処理
        /// </summary>
        /// <returns>取得結果（API）</returns>
        private async Task<bool> inputMeisaiDatasourceKohi()
        {
            // Order matters: calculation state is cleared before narrowing, and set up again only
            // after the detail is redisplayed, so the recalculation works on the narrowed rows.
            // The parent breakdowns initData gave the calculation are kept across the reset.
            var oyaUchiwakeList = this.kesanClass.OyaUchiwakeList;
            this.resetKeisanClass();
            this.kesanClass.OyaUchiwakeList = oyaUchiwakeList;
            var ret = await this.narrowMeisaiDetail();
            this.dispMeisaiDetail();
            this.setKesanClass();
            // Returns true on every path that finishes; an exception from any awaited step
            // propagates to the caller instead.
            return true;
        }
        /// <summary>
        /// 見積明細情報取得（外部）
        /// </summary>
        /// <returns>更新後CPダイアログ明細データ</returns> 
        public async Task<IEnumerable<UdtReadGaibuMeisaiDetailListRet>> getGaibuMeisaiDataAsync()
        {
            // サービス連携用クライアント取得
            var httpCLient = EsHttpClient.Instance;
            // The response variable is declared here and assigned by the request below, whose body
            // is the meisaiListEdit field, so that field must hold the rows to send before this is
            // called.
            HttpResponseMessage responsMsg;

            // 連携データ生成
            responsMsg = await httpCLient.SendRequestAsync(this, "E014_MeisaiShosai.svc/GetGaibuMeisai", this.meisaiListEdit);

            // サービス連携　ステータス取得
            string serviceStatus = ServiceUtility.GetStatus(responsMsg);

            // Enum.Parse maps the status text to the enum member of the same name; text that
            // matches no member raises ArgumentException rather than reaching the SERVICE_NG
            // comparison.
            if ((ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST), serviceStatus) ==
                ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST.SERVICE_NG)
            {
                // Null marks a service failure, so callers must check it before enumerating the
                // result.
                return null;
            }

            // サービス連携パラメータ取得
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadGaibuMeisaiDetailListRet>>(responsMsg);
        }

        /// <summary>
        /// 費見積明細情報取得
        /// </summary>
        /// <returns>結果</returns>
        private async Task<ObservableCollection<UdtIOKohiDetail>> GetMeisaiRevisionDataAsync()
        {
            // サービス連携用クライアント取得
            var httpCLient = EsHttpClient.Instance;

            // The three keys are copied from targetMeisaiListData, so that field must be set
            // before this fetch runs.
            var meisaiList = new WsMeisaiSelect();
            meisaiList.BukenNo = this.targetMeisaiListData.BUKEN_NO;
            meisaiList.UchiwakeNo = this.targetMeisaiListData.UCHIWAKE_NO;
            meisaiList.MeisaiNo = this.targetMeisaiListData.MEISAI_NO;
            meisaiList.KaisoKbn = 0;

            // 連携データ生成
            var responseMsg = await httpCLient.SendRequestAsync<WsMeisaiSelect>(this, "E014_MeisaiShosai.svc/GetKohiShosai", meisaiList);

            // サービス連携　ステータス取得
            string serviceStatus = ServiceUtility.GetStatus(responseMsg);

            // Any status other than SERVICE_NG falls through to deserialization below.
            if ((ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST), serviceStatus) ==
                ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST.SERVICE_NG)
            {
                return null;
            }

            // サービス連携パラメータ取得
            var responseDatas = ServiceUtility.GetResponseObject<IEnumerable<UdtIOKohiDetail>>(responseMsg);

            // Wrapping the list in an ObservableCollection lets WPF bindings see later additions
            // and removals.
            return new ObservableCollection<UdtIOKohiDetail>(responseDatas);
        }

        /// <summary>
        /// 意匠見積明細情報取得
        /// </summary>
        /// <returns>結果</returns>
        private async Task<ObservableCollection<UdtIOIshikiDetail>> GetMeisaiRevisionIshikiDataAsync()
        {
            // サービス連携用クライアント取得
            var httpCLient = EsHttpClient.Instance;

            // Builds the same key payload as the cost-detail fetch; only the endpoint differs, so
            // both detail kinds are read for the same row.
            var meisaiList = new WsMeisaiSelect();
            meisaiList.BukenNo = this.targetMeisaiListData.BUKEN_NO;
            meisaiList.UchiwakeNo = this.targetMeisaiListData.UCHIWAKE_NO;
            meisaiList.MeisaiNo = this.targetMeisaiListData.MEISAI_NO;
            meisaiList.KaisoKbn = 0;

            // 連携データ生成
            var responseMsg = await httpCLient.SendRequestAsync<WsMeisaiSelect>(this, "E014_MeisaiShosai.svc/GetIshikiShosai", meisaiList);

            // サービス連携　ステータス取得
            string serviceStatus = ServiceUtility.GetStatus(responseMsg);

            if ((ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST), serviceStatus) ==
                ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST.SERVICE_NG)
            {
                return null;
            }

            // サービス連携パラメータ取得
            var responseDatas = ServiceUtility.GetResponseObject<IEnumerable<UdtIOIshikiDetail>>(responseMsg);

            // Returned as an ObservableCollection for the same binding reason as the cost-detail
            // list.
            return new ObservableCollection<UdtIOIshikiDetail>(responseDatas);
        }

        /// <summary>
        /// 汎用名称一覧取得
        /// </summary>
        /// <returns>取得結果（API）</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // 画面表示データ取得
            var prm = new WsHanyoMeisho();
            // The caller's list of name-lookup parameters is sent as is, together with the option
            // code taken from KengenUtility.
            prm.HanyoMeishoList = kbnMeiList;
            prm.OptionCd = KengenUtility.GetOptionCode();
            // サービス連携用クライアント取得
            var httpCLient = EsHttpClient.Instance;
            // 連携データ生成
            var responseMsg = await httpCLient.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);

            string serviceStatus = ServiceUtility.GetStatus(responseMsg);

            // This endpoint has its own status enum, Z010_GET_HANYO_NAME_LIST, so its status text
            // is parsed against that type.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), serviceStatus) ==
                ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SERVICE_NG)
            {
                return null;
            }

            // サービス連携パラメータ取得
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(responseMsg);
        }

        /// <summary>
        /// データ入出力用：初表示時処理
        /// </summary>
        /// <returns>取得結果（API）</returns>
        private async Task<bool> inputDatasourceInitializeAsync()
        {
            // メーカー取得
            if (this.MitPanel.MakerList == null)
            {
                // The group list is fetched only while MakerList is still null, so after one
                // successful load the panel's held list is reused on later calls.
                var result = await this.MitPanel.GetGroupListAsync(this.targetMeisaiListData.BUKEN_NO, this.targetMeisaiListData.MEISHO_CD, this.targetMeisaiListData.TEKIYO_CD);
                if (!result)
                {
                    // On failure an error dialog is shown and false is returned before the binding
                    // below, leaving makerNameList's source unchanged.
                    MessageBox.Show(this, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            // Both paths that reach here bind a list: either the one just loaded or the one
            // MitPanel already held.
            this.makerNameList.ItemsSource = this.MitPanel.MakerList;
            return true;
        }

        /// <summary>
        /// 費詳細テーブル取得
        /// </summary>
        /// <returns>取得結果（API）</returns>
        private async Task<IEnumerable<UdtIOKohiDetail>> GetKohiDetailInitialAsync(IEnumerable<UdtKohiDetailInitialPrm> prmList)
        {
            // サービス連携用クライアント取得
            var httpCLient = EsHttpClient.Instance;
            // 連携データ生成
            var responsMsg = await httpCLient.SendRequestAsync<IEnumerable<UdtKohiDetailInitialPrm>>(this, "E014_MeisaiShosai.svc/GetKohiShosaiInitialList", prmList);

            string serviceStatus = ServiceUtility.GetStatus(responsMsg);

            if ((ServiceStatusConstant.E014_GET_KOHI_DETAIL_INITIAL_LIST)Enum.Parse(typeof(ServiceStatusConstant.E014_GET_KOHI_DETAIL_INITIAL_LIST), serviceStatus) ==
                ServiceStatusConstant.E014_GET_KOHI_DETAIL_INITIAL_LIST.SERVICE_NG)
            {
                // Unlike the other fetches in this class, this one shows the retrieval error
                // dialog itself before returning null.
                MessageBox.Show(this, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // サービス連携パラメータ取得
            var responseData = ServiceUtility.GetResponseObject<IEnumerable<UdtIOKohiDetail>>(responsMsg);
            // The deserialized list is returned as an IEnumerable rather than wrapped in an
            // ObservableCollection.
            return responseData;
        }

        /// <summary>
        /// 費見積明細情報取得
        /// </summary>
        /// <returns>結果</returns>
        private async Task<IEnumerable<UdtIOKohiDetail>> getMeisaiDataAsync()
        {
            // サービス連携用クライアント取得
            var httpCLient = EsHttpClient.Instance;

            // 連携データ生成
            var responsMsg = await httpCLient.SendRequestAsync(this, "E010_Mitsumori.svc/GetMeisaiData");

            // サービス連携　ステータス取得
            string serviceStatus = ServiceUtility.GetStatus(responsMsg);

            // This request carries no body; its status is parsed with the E014 detail-list enum.
            if ((ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST), serviceStatus) ==
                ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST.SERVICE_NG)
            {
                return null;
            }

            // サービス連携パラメータ取得
            var responsData = ServiceUtility.GetResponseObject<WsMeisaiData>(responsMsg);
            // The service returns a WsMeisaiData wrapper, and only its KohiDetailList member is
            // handed back.
            return responsData.KohiDetailList;
        }
    }
}
