/*
 * A dialog that, for one property number, loads the property's series settings and lets the user
 * pick a series entry and a decimal-digit count. It then sends a bulk change of quantity decimal
 * places to the web service. On load it fetches the settings and fills the view-model lists.
 * Executing first asks the service whether another user occupies the property, showing those users
 * if so, and only otherwise calls the change endpoint. DialogResult becomes true only when that
 * endpoint answers OK, while load failure and the close button set it false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 数量小数桁一括変更画面
    /// </summary>
    public partial class E010_330_SuryoShosuketaIkatsuHenko : KXamRibbonWindow
    {
        #region Enum Define

        /// <summary>
        /// 小数桁指定
        /// </summary>
        private enum SHOSU_KETA
        {
            /// <summary>
            /// Each member's integer is used by setSelectShosuketa both as the dictionary key and
            /// as the number of zeros in its label, so 0 through 4 digits are offered.
            /// </summary>
            KETANASHI = 0,
            HITOKETA = 1,
            HUTAKETA = 2,
            SANKETA = 3,
            YONKETA = 4
        }

        #endregion Enum Define

        #region Member Define

        /// <summary>
        /// ViewModel
        /// </summary>
        private VmSuryoShosuketaIkatsuHenko viewModel { get; set; }

        /// <summary>
        /// 占有ユーザ
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }

        #endregion Member Define

        #region Constructer

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        public E010_330_SuryoShosuketaIkatsuHenko(int? bukenNo)
        {
            InitializeComponent();

            // The view model is built before it becomes the DataContext, and BukenNo may be null
            // here; a null number is only rejected when executing.
            viewModel = new VmSuryoShosuketaIkatsuHenko();
            viewModel.BukenNo = bukenNo;

            DataContext = viewModel;
        }

        #endregion Constructer

        #region Preorder Method Override

        /// <summary>
        /// 文字列初期設定処理(メッセージID対応版)
        /// </summary>
        public override void setWindowText()
        {
            //数量小数桁一括変更
            Title = Display.WIN_E010_330;

            //表示文字
            setsumei.Content = Display.TXT_SURYO_SHOSUKETA_IKATSU_HENKO;
            taisho.Content = Display.TXT_TARGET;
            shosuketa.Content = Display.TXT_SHOSU_KETA;
            excute.Content = Display.BTN_EXECUTION;
            close.Content = Display.BTN_CLOSE;
        }

        #endregion Preorder Method Override

        #region Event

        #region Window Event

        /// <summary>
        /// Loadedイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベントデータ</param>
        private async void E010_330_Loaded(object sender, RoutedEventArgs e)
        {
            //本体系列を取得する
            var bukenSeteiData = await this.getBukenSeteiDataAsync();

            // A failed call (null), a missing detail list or an empty one all count as a load
            // error; setting DialogResult to false then closes the window when it was opened with
            // ShowDialog.
            if (bukenSeteiData == null
                || bukenSeteiData.BukenSeteiDetail == null
                || !bukenSeteiData.BukenSeteiDetail.Any())
            {
                MessageBox.Show(Message.EZ999_003
                              , Display.DLG_LOAD_ERROR
                              , System.Windows.MessageBoxButton.OK
                              , System.Windows.MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            // Only entries whose MOTO_TEI_KBN is set and no greater than 9 are offered as series
            // choices.
            viewModel.MotoTeiKbnList = bukenSeteiData.BukenSeteiDetail.Where(x => x.MOTO_TEI_KBN <= 9 && x.MOTO_TEI_KBN != null);

            //小数桁を取得する
            this.setSelectShosuketa();

            //選択行をセットする
            this.selectMototei.SelectedIndex = 0;
            // Both lists are assigned before this, so each combo box has an item at index 0 to
            // select.
            this.selectShosuketa.SelectedIndex = 0;
        }

        #endregion Window Event

        #region Control Event

        /// <summary>
        /// 実行ボタン押下時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベントデータ</param>
        private async void excute_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (viewModel.BukenNo == null || this.selectMototei == null)
                {
                    MessageBox.Show(Message.EZ999_006
                                  , Display.DLG_UPDATE_ERROR
                                  , System.Windows.MessageBoxButton.OK
                                  , System.Windows.MessageBoxImage.Error);
                    return;
                }

                // Disabling the window stops repeated clicks while the awaits run; the finally
                // block re-enables it on every exit path, including the early returns and any
                // exception.
                this.IsEnabled = false;

                //占有ユーザを取得する
                this.haitaUserList = null;
                // The list is cleared first so a list from an earlier run is never passed to the
                // occupancy dialog; setHaitaAsync fills it only when another user holds the
                // property.
                bool setHaitaResult = await this.setHaitaAsync();

                if (!setHaitaResult)
                {
                    //他のユーザが占有中なので処理終了
                    var haitaInfo = new Z010_010_HaitaInfo(this.haitaUserList);
                    // The user only sees who holds the property; nothing is changed and the window
                    // stays open.
                    haitaInfo.ShowDialog();
                    return;
                }

                //数量小数桁一括変更処理
                var changeSuryoShosuketaIkatsuResult = await this.changeSuryoShosuketaIkatsu();

                //処理失敗
                if (!changeSuryoShosuketaIkatsuResult)
                {
                    MessageBox.Show(Message.EZ999_006
                                  , Display.DLG_UPDATE_ERROR
                                  , System.Windows.MessageBoxButton.OK
                                  , System.Windows.MessageBoxImage.Error);

                    return;
                }

                // Reached only after the change endpoint answered OK; a true result closes the
                // dialog for the caller.
                this.DialogResult = true;
            }
            finally
            {
                this.IsEnabled = true;
            }
        }

        /// <summary>
        /// 閉じるボタン押下時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベントデータ</param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            //画面を閉じる
            this.DialogResult = false;
        }

        #endregion Control Event

        #endregion Event

        #region Method

        /// <summary>
        /// 画面初期化データ取得処理
        /// </summary>
        /// <returns>画面初期化データ</returns>
        private async Task<WsBukenSeteiData> getBukenSeteiDataAsync()
        {
            var webService = EsHttpClient.Instance;
            // Unlike the other two calls, this one passes the window itself as the first argument
            // of SendRequestAsync.
            var response = await webService.SendRequestAsync(this, "E010_Mitsumori.svc/GetBukenSeteiData", viewModel.BukenNo);

            String status = ServiceUtility.GetStatus(response);
            // The status text must name a member of the enum, otherwise Enum.Parse throws; every
            // parsed status other than OK returns null, which the Loaded handler treats as a load
            // error.
            switch ((ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA), status))
            {
                case ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA.OK:
                    return ServiceUtility.GetResponseObject<WsBukenSeteiData>(response);

                default:
                    return null;
            }
        }

        /// <summary>
        /// 小数桁コンボボックスアイテム名設定
        /// </summary>
        private void setSelectShosuketa()
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();

            // Enum.GetValues returns the members in order of value, so the dictionary is filled 0,
            // 1, 2, 3, 4.
            foreach (int i in Enum.GetValues(typeof(SHOSU_KETA)))
            {
                switch (i)
                {
                    case (int)SHOSU_KETA.KETANASHI:
                        //無し
                        dict.Add(i, Display.TXT_KETANASHI);
                        break;
                    // For i = 2 the label is "2", then TXT_KETA_KAKO, then TXT_NUM_0 twice, then
                    // TXT_KAKO_ATO: the count followed by a bracketed zero pattern with one zero
                    // per digit.
                    default:
                        //有り
                        var shosutaKetaStr = i + Display.TXT_KETA_KAKO;

                        for (int j = 0; j < i; j++)
                        {
                            shosutaKetaStr += Display.TXT_NUM_0;
                        }

                        shosutaKetaStr += Display.TXT_KAKO_ATO;
                        dict.Add(i, shosutaKetaStr);
                        break;
                }
            }

            // The whole dictionary is replaced in one assignment instead of editing an existing
            // one.
            viewModel.ShosuKetaList = dict;
        }

        /// <summary>
        /// 占有情報取得APIを呼び出す処理
        /// </summary>
        /// <returns>非同期結果(実行結果)</returns>
        private async Task<bool> setHaitaAsync()
        {
            // Starts as true, so any status other than HAITA, error statuses included, is treated
            // as the property being free.
            var result = true;

            var prmData = new UdtKeyBukenUchiwakePrm();
            prmData.BUKEN_NO = viewModel.BukenNo;
            // Only the property number is given; no breakdown number is set.
            prmData.UCHIWAKE_NO = null;

            var prmDataList = new List<UdtKeyBukenUchiwakePrm>();
            prmDataList.Add(prmData);

            var webParam = new WsKeyBukenUchiwakePrm();
            webParam.Info = prmDataList;
            // The count matches the single entry put in the Info list.
            webParam.panelCount = 1;

            var webService = EsHttpClient.Instance;

            var response = await webService.SendRequestAsync(null, "E010_Mitsumori.svc/GetHaitaInfo", webParam);

            String status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status))
            {
                //他ユーザ占有中
                case ServiceStatusConstant.E010_GET_HAITA_INFO.HAITA:
                    // The occupying users come from the response body and are kept in the field
                    // for the occupancy dialog shown by the execute handler.
                    this.haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
                    result = false;
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 数量小数桁一括変更処理APIを処理する
        /// </summary>
        /// <returns>非同期結果(実行結果)</returns>
        private async Task<bool> changeSuryoShosuketaIkatsu()
        {
            // The request carries the property number and the series entry and digit count taken
            // from the view model's selection properties.
            var webParam = new WsUpdateSuryoShosuKetaIkatsu();
            webParam.bukenNo = viewModel.BukenNo;
            webParam.motoTeiKbn = viewModel.SelectMotoTeiKbn;
            webParam.shosuKeta = viewModel.SelectShosuKeta;

            var webService = EsHttpClient.Instance;

            var response = await webService.SendRequestAsync(null, "E010_Mitsumori.svc/ChangeSuryoShosuketaIkatsu", webParam);

            String status = ServiceUtility.GetStatus(response);
            // Only OK counts as success; every other status that parses makes the execute handler
            // show the update error message.
            switch ((ServiceStatusConstant.E010_CHANGE_SURYO_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.E010_CHANGE_SURYO_IKATSU), status))
            {
                //OK
                case ServiceStatusConstant.E010_CHANGE_SURYO_IKATSU.OK:
                    return true;

                default:
                    return false;
            }
        }

        #endregion Method
    }
}
