///=========================================================================================
///　システム　　 ： K-ESCOMPASS
///　サブシステム ： 
///　プログラムID ： E030_018_GyoshaSearch.xaml
///　プログラム名 ： 行検索画面
///=========================================================================================
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E030_018_GyoshaSearch.xaml の相互作用ロジック
    /// </summary>
    public partial class E030_018_GyoshaSearch : KXamRibbonWindow
    {
        #region フィールド変数

        //行情報ViewModel
        private VmGyoshaSearch vgs;
        //行管理情報
        private IEnumerable<UdtShitamitsumoriGyoshaInf> gyoshaList;


        #endregion
        #region コンストラクタ

        /// <summary>
        /// 初期化処理
        /// </summary>
        public E030_018_GyoshaSearch()
        {
            InitializeComponent();
            // One view model instance backs the whole screen: KWindow_Loaded makes it the
            // DataContext of the search controls, and btnOK_Click passes the same instance to the
            // result window, so the result window receives whatever those controls hold at that
            // moment.
            vgs = new VmGyoshaSearch();
        }

        #endregion
        #region メソッド

        /// <summary>
        /// 行取得
        /// </summary>
        private async Task<bool> GetGyoshaListAsync()
        {
            //サービスクライアント
            var httpClient = Common.Utility.EsHttpClient.Instance;
            //HTTPレスポンス
            var response = await httpClient.SendRequestAsync((Window)null, "E010_Mitsumori.svc/GetGyoshaList");
            //ステータス取得
            string status = ServiceUtility.GetStatus(response);
            //接続失敗の場合
            if (ServiceStatusConstant.E030_GYOSHA_LIST.ConnectError.Equals((ServiceStatusConstant.E030_GYOSHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.E030_GYOSHA_LIST), status)))
            {
                //接続失敗メッセージを表示
                MessageBox.Show(String.Format(Resource.Message.EE030_001, Resource.Display.TXT_GYOSHA_MEI), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Returning false is the only path that makes KWindow_Loaded close this window,
                // after the connection error message has been shown.
                return false;
            }
            //行件数.0件の場合
            else if (ServiceStatusConstant.E030_GYOSHA_LIST.NoData.Equals((ServiceStatusConstant.E030_GYOSHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.E030_GYOSHA_LIST), status)))
            {
                //行リストを未取得
                gyoshaList = null;
                // No data still counts as success, so the window stays open; the null list tells
                // KWindow_Loaded to leave the combo box without items.
                return true;
            }

            //レスポンスオブジェクトを取得
            gyoshaList = ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(response);

            // Any status other than ConnectError or NoData falls through to here, and the response
            // body is read as the list of UdtShitamitsumoriGyoshaInf records.
            return true;
        }

        /// <summary>
        /// ウインドウテキスト設定
        /// </summary>
        public override void setWindowText()
        {
            // The title and every label and button caption come from Resource.Display, so changing
            // the displayed text means editing the resource, not this method.
            this.Title = Resource.Display.WIN_E030_018;
            lblGyoshaNM.Content = Resource.Display.TXT_GYOSHA_MEI;
            lblBukenNM.Content = Resource.Display.TXT_BUKEN_MEI;
            lblKamokuNM.Content = Resource.Display.TXT_KAMOKU_MEI;
            lblMeisaiNM.Content = Resource.Display.TXT_MEISAI_MEI;
            lblUdateDT.Content = Resource.Display.TXT_UPDATE_DT;
            lblTilde.Content = Resource.Display.TXT_TILDE;
            btnBukenList.Content = Resource.Display.BTN_BUKEN_LIST;
            btnOK.Content = Resource.Display.BTN_OK;
            btnCancel.Content = Resource.Display.BTN_CANCEL;
        }

        #endregion
        #region イベント

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //行コンボボックス
            cmbGyoshaList.DataContext = vgs;
            //物件名
            txtBukenNM.DataContext = vgs;
            //科目名
            txtKamokuNM.DataContext = vgs;
            //明細名
            txtMeisaiNM.DataContext = vgs;
            //更新日「から」
            StartUpdateDT.DataContext = vgs;
            //更新日「まで」
            EndUpdateDT.DataContext = vgs;

            // The controls are bound before this await, so they already point at vgs while the
            // list request is still in flight.
            if (await GetGyoshaListAsync())
            {
                //行件数が0件ではない場合
                if (gyoshaList != null)
                {
                    // The null check above covers the NoData case; this check covers a response
                    // that deserialized to an empty sequence, which would leave the combo box
                    // without items.
                    if (gyoshaList.Count() >= 1)
                    {
                        //行名のみのリストを作る
                        var rList = gyoshaList.Select(s => s.MITSUMORIGYOSHA_NM).ToList();

                        // Only the MITSUMORIGYOSHA_NM values become items, in the same order as
                        // gyoshaList. For example, a list of three records gives three names, and
                        // index 0 selects the first record's name.
                        cmbGyoshaList.ItemsSource = rList;
                        //コンボボックスの初期値を先頭行にする
                        cmbGyoshaList.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                //画面を終了する
                Close();
            }

        }

        /// <summary>
        /// 物件検索ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBukenList_Click(object sender, RoutedEventArgs e)
        {
            // Hiding this window first keeps only the child dialog visible; ShowDialog blocks
            // until it closes, and then Show brings this window back.
            Hide();
            var window = new E030_019_BukenList();
            // Setting Owner is what lets CenterOwner place the child over this window.
            window.Owner = this;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowDialog();
            Show();
        }
        
        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Hide();
            // The result window receives vgs itself, so it sees the criteria currently entered in
            // the search controls.
            var window = new E030_021_GyoshaSearchResult(vgs);
            window.Owner = this;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowDialog();
            // Show runs only after the result dialog has closed, which returns the user to the
            // same search inputs.
            Show();
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel closes the window without opening any other window.
            Close();
        }

        #endregion

    }
}
