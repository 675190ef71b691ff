/*
 * Lets the user pick two category values from generic-name lists and registers that pair for a set
 * of estimate detail rows. On load the window asks the generic-name service for the lists of codes
 * 1 and 8280 in one request and fills the input and output combo boxes from that single response.
 * OK sends the generation number and row keys given to the constructor, plus the two selected
 * values, to the RegistTanka service. The window closes with a true result only when that call
 * does not report an error.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_220_RegistTanka.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_220_RegistTanka : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// The generation number and row keys are passed unchanged into the update request; neither
        /// is read or checked here.
        /// </summary>
        int? sedaiNo { get; set; }
        IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakeMeisaiPrm> target { get; set; }

        public E010_220_RegistTanka(int? sedaiNo, IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakeMeisaiPrm> target)
        {
            InitializeComponent();
            this.sedaiNo = sedaiNo;
            this.target = target;
        }
        /// <summary>
        /// 単価区分の選択肢を取得して設定する
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">RoutedEventArgsクラス</param>
        async private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Both name codes go in one request and the response is split by code below, so adding
            // a code here also needs a matching GetHanyoNameList call.
            IList<UdtHanyoNamePrm> dT536 = new List<UdtHanyoNamePrm>()
            { 
                new UdtHanyoNamePrm(1),
                new UdtHanyoNamePrm(8280),
            };
            WsHanyoMeisho put = new WsHanyoMeisho();
            put.HanyoMeishoList = dT536;
            put.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient httpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;
            var result = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", put);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(result);

            // 処理結果判定
            switch ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status))
            {
                case ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR: // エラー
                    MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.Close();
                    break;
                default:
                    var dWT240 = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(result);
                    // Entries for code 1 fill the input list and entries for code 8280 fill the
                    // output list, and each list starts on its first item.
                    this.inputList.ItemsSource = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(dWT240, 1, false);
                    this.inputList.SelectedIndex = 0;
                    this.outputList.ItemsSource = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(dWT240, 8280, false);
                    this.outputList.SelectedIndex = 0;
                    break;

            }
        }

        /// <summary>
        /// はいボタンクリック
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">RoutedEventArgsクラス</param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // 更新
            bool status = await this.update();
            // On failure the dialog stays open with its selections intact, so the user can retry
            // or cancel.
            if (status)
            {
                this.DialogResult = status;
                this.Close();
            }
        }

        private async System.Threading.Tasks.Task<bool> update()
        {
            bool dReturnFlg = true;

            // 原価見積書内訳更新エリア準備
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsRegistTanka put =
                new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsRegistTanka();
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSaiyoTankaKbnPrm[] dT537 =
                new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSaiyoTankaKbnPrm[1];
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSaiyoTankaKbnPrm dtWT537Content =
                new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSaiyoTankaKbnPrm();

            // 世代番号
            put.SedaiNo = sedaiNo;
            // 内訳明細レコード位置情報
            put.UchiMeiKey = target;
            // 単価区分情報
            dtWT537Content.MOTO_TEI_KBN = (int?)inputList.SelectedValue;
            dtWT537Content.SAIYO_TANKA_KBN = (int?)outputList.SelectedValue;
            // The request carries exactly one category pair, in a one-element array, alongside all
            // the row keys from target.
            dT537[0] = dtWT537Content;
            put.SaiyoTankaPrm = dT537;

            var httpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;
            var result = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/RegistTanka", put);
            String status = BRATEFEN.Utility.ServiceUtility.GetStatus(result);

            switch ((ServiceStatusConstant.E010_REGIST_TANKA)Enum.Parse(typeof(ServiceStatusConstant.E010_REGIST_TANKA), status))
            {
                // A failure shows an error and returns false; any other status shows the
                // completion message and leaves the result true.
                case ServiceStatusConstant.E010_REGIST_TANKA.ERROR: // エラー
                    // エラーを表示する
                    MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    dReturnFlg = false;
                    break;
                default:
                    MessageBox.Show(Resource.Message.IE010_041, Resource.Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
            return dReturnFlg;
        }

        /// <summary>
        /// いいえボタンクリック
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">RoutedEventArgsクラス</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // When the window is shown through ShowDialog, closing it without setting DialogResult
            // makes ShowDialog return false.
            this.Close();
        }
        /// <summary>
        /// 画面タイトルとラベルテキストを設定する
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E010_220;
            inputTxt.Content = Resource.Display.TXT_INPUT_TANKA;
            outputTxt.Content = Resource.Display.TXT_OUTPUT_TANKA;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }       
    }
}
