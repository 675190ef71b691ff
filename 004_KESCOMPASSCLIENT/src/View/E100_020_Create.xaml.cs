/*
 * A WPF dialog that starts a new cover (hyoshi) for one property: the user enters a cover name and
 * picks first-level or second-level placement, and second-level placement needs a parent chosen
 * from a combo. On load it asks the E100_Hyoshi service for the property's level-1 entries and
 * binds them to that combo. On OK it checks the inputs, posts the create request, and takes the
 * SERCHKEY_NO of the first returned key. It then opens E100_040_HyoshiSakusei modally for that
 * cover number and closes with DialogResult true.
 */
using System;
using System.Windows;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using E100_HYOSHI_INSATSU = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E100_HYOSHI_INSATSU;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_020_Create.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_020_Create : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region プロパティ

        /// <summary>
        /// 物件情報
        /// </summary>
        private UdtBukenInf bukenInfo { get; set; }

        /// <summary>
        /// 物件別設定
        /// </summary>
        private UdtIOBukenSetei ioBukenSetei { get; set; }

        /// <summary>
        /// 表紙管理番号
        /// </summary>
        private Int64? HyoshiNo { get; set; }

        /// <summary>
        /// 物件ブロック情報
        /// </summary>
        private UdtIOProjectBukenInf ioProjectBukenInf { get; set; }
        #endregion

        /// <summary>
        /// 物件表紙作成
        /// </summary>
        /// <param name="ioProjectBukenInf_param">物件情報</param>
        /// <param name="BukenSetei">物件別設定</param>
        public E100_020_Create(UdtIOProjectBukenInf ioProjectBukenInf_param, UdtIOBukenSetei bukenSetei)
        {
            InitializeComponent();
            this.ioProjectBukenInf = ioProjectBukenInf_param;
            // Only BUKEN_NO and BUKEN_NM_1 are copied into a fresh UdtBukenInf, and these are the
            // only bukenInfo fields the rest of this class reads: the combo load and create
            // request send BUKEN_NO, and the name goes into the default cover name and the
            // first-level parent name.
            this.bukenInfo = new UdtBukenInf();
            this.bukenInfo.BUKEN_NO = ioProjectBukenInf.BUKEN_NO;
            this.bukenInfo.BUKEN_NM_1 = ioProjectBukenInf.BUKEN_NM_1;
            this.ioBukenSetei = bukenSetei;
        }

        /// <summary>E100_020_Createクラスのコンストラクタです。</summary>
        public E100_020_Create()
        {
            // Only builds the controls; none of the properties are set by this constructor.
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウ表示文言を設定する
        /// </summary>
        public override void setWindowText()
        {
            //ウィンドウタイトル
            this.Title = Resource.Display.WIN_E100_020;
            //ラベル
            Label.Content = Resource.Display.TXT_INPUT_HYOSHI_NAME;                //表紙名称
            KGroupBox.Header = Resource.Display.TXT_HYOSHI_KAISO_SELECT;          //親階層選択
            btnFirst.Content = Resource.Display.TXT_FIRST;                        //一階層
            btnSecond.Content = Resource.Display.TXT_SECOND;                      //二階層
            //ボタン
            btnOK.Content = Resource.Display.BTN_OK;                                //OK
            btnCancel.Content = Resource.Display.BTN_CANCEL;                        //キャンセル
        }

        #region イベント

        /// <summary>
        /// 初期表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void E100_020_Create_Loaded(object sender, RoutedEventArgs e)
        {
            //階層1コンボ部件名設定処理
            if (!await this.setting_1KaisouCombo(this.bukenInfo))
            {
                // When the level-1 combo cannot be loaded, the user sees an error and the window
                // is closed.
                MessageBox.Show(Resource.Message.EE050_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
            // The defaults are the property name as the cover name and first-level mode with the
            // parent combo hidden, the same state btnFirst_Click produces.
            this.HyoshiName.Text = bukenInfo.BUKEN_NM_1;          //表紙名称
            this.btnFirst.IsChecked = true;                       //一階レベルを選択
            this.OyaKaisou.Visibility = Visibility.Hidden;        //親階層非表示
        }

        /// <summary>
        /// 一階層
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirst_Click(object sender, RoutedEventArgs e)
        {
            // In first-level mode no parent is needed, so the combo is hidden; any earlier
            // selection stays in it but is not read by create_hyoshiData.
            this.OyaKaisou.Visibility = Visibility.Hidden;      //親階層非表示
        }

        /// <summary>
        /// 二階層
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSecond_Click(object sender, RoutedEventArgs e)
        {
            // Second-level mode needs a parent, so the combo is shown and btnOK_Click then
            // requires a selection in it.
            this.OyaKaisou.Visibility = Visibility.Visible;     //親階層表示
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnOK_Click(object sender, RoutedEventArgs e)
        {
            //入力チェック
            //入力必須 (表紙用名称)
            if (this.HyoshiName.Text.Length == 0)
            {
                // Only an empty string is rejected; a name made only of spaces passes and is sent
                // as is.
                MessageBox.Show(Resource.Message.WE050_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            //入力必須 (親階層)
            if (this.btnSecond.IsChecked == true)
            {
                // Index -1 is the no-selection state that setting_1KaisouCombo sets after binding,
                // so the user must pick a parent explicitly.
                if (this.OyaKaisou.SelectedIndex == -1)
                {
                    MessageBox.Show(Resource.Message.WE050_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            //表紙Noの取得
            var createHyoshi = await this.create_hyoshiData();   //表紙用データの作成を行う。
            if (createHyoshi == null)
            {
                // create_hyoshiData returns null only when the service status is NG; in that case
                // the dialog stays open so the user can retry.
                MessageBox.Show(Resource.Message.EE050_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // The cover number is the SERCHKEY_NO of the first key the service returned.
            this.HyoshiNo = createHyoshi.FirstOrDefault().SERCHKEY_NO;        //表紙Noの取得

            //表紙作成画面
            E100_040_HyoshiSakusei hyoCre = new E100_040_HyoshiSakusei(this.ioProjectBukenInf, (int)this.HyoshiNo, this.ioBukenSetei);
            // Setting Owner ties the cover-editing window to this one, and ShowDialog blocks here
            // until the user closes it.
            hyoCre.Owner = this;
            hyoCre.ShowDialog();

            //メニュー表紙作成タブへ移動
            this.Show();
            // DialogResult true tells whoever opened this window with ShowDialog that a cover was
            // created; Cancel closes without setting it.
            this.DialogResult = true;
            this.Close();


        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 物件の親階層を見て、コンボのドロップダウンにセットする。
        /// </summary>
        /// <param name="bukenInfo_param">物件情報</param>
        /// <returns></returns>
        private async Task<bool> setting_1KaisouCombo(UdtBukenInf bukenInfo_param)
        {
            // Both service calls go through this same shared client instance, and the window is
            // passed along with each request.
            EsHttpClient httpClient = EsHttpClient.Instance;

            //ロジックメソッドの呼び出し
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "E100_Hyoshi.svc/Read_Kaiso1Data", (int)bukenInfo_param.BUKEN_NO);

            //ロジック結果処理
            string returnStatus = ServiceUtility.GetStatus(response);
            // The status text must be a name defined in E100_HYOSHI_INSATSU, or Enum.Parse throws
            // an ArgumentException. NG is the only status that fails here; any other defined
            // status falls through to the OK branch by way of default.
            switch (
                (E100_HYOSHI_INSATSU)Enum.Parse(typeof(E100_HYOSHI_INSATSU), returnStatus))
            {
                case E100_HYOSHI_INSATSU.NG:                //NG
                    //ロジック取得結果表示
                    return false;
                case E100_HYOSHI_INSATSU.OK:                //OK
                default:
                    //ロジック取得結果取得
                    IEnumerable<UdtReadUchiwakeTreeRet> WebApiResult1 = CommonUtility.DeepCopy(ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(response));
                    //ロジック取得結果表示
                    this.OyaKaisou.ItemsSource = WebApiResult1;
                    // Binding the list alone does not clear the selection, so it is reset to none
                    // here, which the parent check in btnOK_Click relies on.
                    this.OyaKaisou.SelectedIndex = -1;
                    return true;                            //表示OK
            }
        }

        /// <summary>
        /// H115の表紙用ヘッダ,明細データを作成する。
        /// </summary>
        /// <returns>キー情報</returns>
        private async Task<IEnumerable<UdtKeyNoPrm>> create_hyoshiData()
        {
            UdtHyoshiCreatePrm udtHyoshiCreatePrm = new UdtHyoshiCreatePrm();
            udtHyoshiCreatePrm.BUKEN_NO = this.bukenInfo.BUKEN_NO;
            udtHyoshiCreatePrm.HYOSHI_NM = this.HyoshiName.Text.ToString();     //表紙名称
            // KAISO_FLG1 and KAISO_FLG2 are always sent as an opposite pair, set from which radio
            // button is checked.
            if (this.btnFirst.IsChecked == true)                                                   //一階層選択時
            {
                udtHyoshiCreatePrm.KAISO_FLG1 = true;                                              //一階層
                udtHyoshiCreatePrm.KAISO_FLG2 = false;                                             //二階層
                // A first-level cover has no parent number, and the property name stands in as the
                // parent name.
                udtHyoshiCreatePrm.OYA_UCHIWAKE_NO = null;
                udtHyoshiCreatePrm.OYA_UCHIWAKE_NM = this.bukenInfo.BUKEN_NM_1;
            }
            else                                                                                   //二階層選択時
            {
                udtHyoshiCreatePrm.KAISO_FLG1 = false;                                             //一階層
                udtHyoshiCreatePrm.KAISO_FLG2 = true;                                              //二階層
                // SelectedValue is unboxed straight to long, so the combo's value must be a boxed
                // Int64; the display text of the selected entry becomes the parent name.
                udtHyoshiCreatePrm.OYA_UCHIWAKE_NO = (long)this.OyaKaisou.SelectedValue;
                udtHyoshiCreatePrm.OYA_UCHIWAKE_NM = this.OyaKaisou.Text.ToString();
            }

            EsHttpClient httpClient = EsHttpClient.Instance;
            //ロジックメソッドの呼び出し
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "E100_Hyoshi.svc/Create_HyoshiData", udtHyoshiCreatePrm);

            //ロジック結果処理
            string returnStatus = ServiceUtility.GetStatus(response);
            // The status is handled the same way as in setting_1KaisouCombo: NG gives null, and
            // any other status gives a deep copy of the returned key list.
            switch (
                (E100_HYOSHI_INSATSU)Enum.Parse(typeof(E100_HYOSHI_INSATSU), returnStatus))
            {
                case E100_HYOSHI_INSATSU.NG:                //NG
                    //ロジック取得結果表示
                    return null;
                case E100_HYOSHI_INSATSU.OK:                //OK
                default:
                    //ロジック取得結果取得
                    IEnumerable<UdtKeyNoPrm> WebApiResult1 = CommonUtility.DeepCopy(ServiceUtility.GetResponseObject<IEnumerable<UdtKeyNoPrm>>(response));
                    //ロジック取得結果表示
                    return WebApiResult1;
            }
        }

        #endregion

    }
}
