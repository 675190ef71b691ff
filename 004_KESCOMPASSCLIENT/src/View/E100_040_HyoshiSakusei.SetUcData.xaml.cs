/*
 * Initializes and saves the quote cover-sheet window. SetUcData loads the general name entries,
 * builds one empty view collection per level and loads the cover data. It then sets the key
 * bindings, the rounding helper and the cell locks, with loadFlg held true the whole time. Each
 * web call posts through the shared EsHttpClient instance, parses the returned status text into a
 * service-specific enum and treats only its ERROR member as failure. Any load failure shows an
 * error message and ends the dialog with DialogResult false. On close, the user can save first,
 * discard or cancel, and both saveHyoshi and the save path of Window_Closing go on only when
 * updateHyoshiData returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Resource = K_ESCOMPASS_CLIENT.Resource;


namespace K_ESCOMPASS_CLIENT.View {

    /// <summary>
    /// E100 見積書表紙作成
    /// </summary>
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow {

        #region <<Method>>

        /// <summary>
        /// ユーザコントロール初期化処理
        /// </summary>
        private async void SetUcData() {

            // ロード中フラグON
            this.loadFlg = true;

            //--------------------------------------
            // 汎用名称情報の取得
            //--------------------------------------
            var hanyoMeishoList = await this.getHanyoMeishoList();

            // A null list means the name service reported ERROR, and the level list below cannot
            // be built without it, so the dialog ends here.
            if (hanyoMeishoList == null) {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }
            this.hanyoMeishoList = hanyoMeishoList;
            // Only the category 1 entries feed the level list, while the full result, including
            // category 1070, stays in hanyoMeishoList.
            this.motoTeiKbnList = HanyoNameUtility.GetHanyoNameList(this.hanyoMeishoList, 1, false);


            //--------------------------------------
            // 見積情報の取得
            //--------------------------------------
            this.propDispUchiwakeList = new List<System.Collections.ObjectModel.ObservableCollection<DObjHyoshiView>>();

            // 汎用明称区分の最大値を取得
            var maxKbn =  this.motoTeiKbnList.Select(x => x.HANYO_MEISHO_KBN).Max().Value;

            // 階層情報を作成
            for (int i = 0; i <= maxKbn; i++) {
                // There is one collection per level from 0 up to the largest HANYO_MEISHO_KBN, so
                // the index matches the division value: a maximum of 3 gives 4 collections at
                // indexes 0 to 3. If motoTeiKbnList is empty, Max returns null and .Value throws
                // before this loop runs.
                this.propDispUchiwakeList.Add(new System.Collections.ObjectModel.ObservableCollection<DObjHyoshiView>());
            }

            //--------------------------------------
            // UserControl初期化
            // 仕様
            // 計算式に参照するプロパティが先に変更されてしまうのを防ぐため、
            // 本処理より前に、プロパティを更新する処理を行わなければならない。
            //--------------------------------------
            this.propReadOnlyFlg = false;
            // This must run after the properties above are set, because formulas read them. If
            // loadHyoshiData ran first, the formulas could pick up values that are changed later.
            var result = await this.loadHyoshiData();

            // loadHyoshiData reports failure as false instead of null, and it leads to the same
            // error path that ends the dialog.
            if (!result)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }

            // キーバインド設定
            this.setInputBindings();

            //--------------------------------------
            // HasuKeisan初期化
            //--------------------------------------
            var hasuKbnDetail = await this.GetHasuKbnDetailList();
            if (hasuKbnDetail == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }
            // The rounding helper is built only after the user control has loaded. Anything in
            // loadHyoshiData that rounds values cannot depend on it during the first load.
            this.hasuKeisan = new HasuKeisan();
            // Initialize receives the rounding detail list fetched just above, and every later
            // call to hasuKeisan depends on this having run.
            this.hasuKeisan.Initialize(hasuKbnDetail);

            // セルのロック制御
            this.setCellLock();

            //--------------------------------------
            // ロード中フラグOFF
            //--------------------------------------
            this.loadFlg = false;

            // [CTRLキー]押下状態解除
            this.spread.PreviewKeyDown += spread_PreviewKeyDown;
            // These handlers are attached last, after loadFlg is cleared. Any early return above
            // leaves them unattached and leaves loadFlg true.
            this.spread.PreviewKeyUp += spread_PreviewKeyUp;
        }

        /// <summary>
        /// 表紙保存後の再表示
        /// </summary>
        private async void saveHyoshi() {

            // The reload runs only when the update reports success, so a refused or failed save
            // leaves the edited values on screen as they were.
            var res = await this.updateHyoshiData();
            if (res) {
                await this.loadHyoshiData();
            }
        }

        #endregion

        #region <<Webサービス連携>>
        /// <summary>
        /// 表紙データの取得
        /// </summary>
        private async Task<WsHyoshiData> getHyoshiData(int? bukenNo, int hyoshiNo)
        {
            // The key is stored in hyoshiSelect before the request, so it holds the requested
            // cover even when the read fails and null is returned.
            this.hyoshiSelect.BukenNo = bukenNo;
            this.hyoshiSelect.HyoshiNo = hyoshiNo;

            //---------------------------
            // E100_表紙データ取得
            //---------------------------
            var udtIoHyoshiList = new UdtIOHyoshiList()
            {
                BUKEN_NO = bukenNo,
                HYOSHI_NO = hyoshiNo
            };

            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync<UdtIOHyoshiList>(this, "E100_Hyoshi.svc/ReadHyoshiData", udtIoHyoshiList);

            var stts = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text is not a member name of the enum. Any member
            // other than ERROR counts as success and lets the body be read.
            if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), stts) 
                == ServiceStatusConstant.E100_HYOSHI_INSATSU.ERROR) {
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<WsHyoshiData>(response);
        }

        /// <summary>
        /// 汎用名称情報取得
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoMeishoList()
        {
            var hanyoNamePrm = new List<UdtHanyoNamePrm>();

            // Both name categories are fetched in one call, and the service returns them as a
            // single flat list.
            hanyoNamePrm.Add(new UdtHanyoNamePrm(1));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(1070));

            var wsHanyoMeishoIn = new WsHanyoMeisho();
            wsHanyoMeishoIn.HanyoMeishoList = hanyoNamePrm;
            // The option code from KengenUtility is sent with the request alongside the category
            // list.
            wsHanyoMeishoIn.OptionCd = KengenUtility.GetOptionCode();
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeishoIn);
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST),
                    ServiceUtility.GetStatus(response)) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }
            // On ERROR the method returns null instead, which SetUcData checks before using the
            // list.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }
        /// <summary>
        /// 表紙更新
        /// </summary>
        private async Task<bool> Write_HyoshiData(WsWriteHyoshiPrm hyoshiPrm)
        {
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync<WsWriteHyoshiPrm>(this, "E100_Hyoshi.svc/Write_HyoshiData", hyoshiPrm);

            string stts = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), stts)
                == ServiceStatusConstant.E100_HYOSHI_INSATSU.ERROR)
            {
                // Only the ERROR status gives false, and the response body is never read here.
                return false;
            }
            return true;
        }

        #endregion

        #region <<イベント>>
        /// <summary>
        /// ウインドウ終了前イベント
        /// </summary>
        private async void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {

            var result = MessageBoxResult.No;

            // Cancel is passed as the default result, so the default choice keeps the window open
            // without saving.
            result = MessageBox.Show(this,
                                     Resource.Message.QE100_001,
                                     Resource.Display.DLG_CLOSE_CHECK,
                                     MessageBoxButton.YesNoCancel,
                                     MessageBoxImage.Question,
                                     MessageBoxResult.Cancel);

            // The Yes branch has to cancel the close first, because once this async handler yields
            // at its await, the Closing event has already finished and setting e.Cancel later has
            // no effect. A successful save therefore has to call Close itself.
            if (result == MessageBoxResult.Yes) {

                // The close is held back while the save runs, so a save refused by its input check
                // keeps the window open and unsaved edits are not lost; a successful one closes it
                // again.
                e.Cancel = true;

                // 保存
                var saveFlg = await this.updateHyoshiData();

                // When updateHyoshiData returns false, the close stays cancelled and the user's
                // edits remain in the window.
                if (!saveFlg) {
                    return;
                }

                // InputBindingのクリア
                this.spread.InputBindings.Clear();
                // The E100_040_Closing handler is unsubscribed before the window is closed a
                // second time from inside this handler.
                this.Closing -= this.E100_040_Closing;
                this.Close();

            } else if (result == MessageBoxResult.No) {
                // InputBindingのクリア
                this.spread.InputBindings.Clear();
            } else if (result == MessageBoxResult.Cancel) {
                // Choosing Cancel stops the close without saving and leaves the input bindings in
                // place.
                e.Cancel = true;
                return;
            }

        }

        #endregion

    }
}
