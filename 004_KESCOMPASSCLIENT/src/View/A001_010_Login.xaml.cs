/*
 * Drives the login window. On load it restores the last saved user ID and focuses the password
 * box. The login button stops unless the App reports an authentication method, then sends the
 * typed credentials through EsHttpClient. On success it stores the server's login object on the
 * App, persists the user ID and opens the main menu as the application's main window. A failed
 * check clears the password and leaves the window open for another try.
 */
using System;
using System.Net.Http;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ログイン画面 制御クラス
    /// </summary>
    public partial class A001_010_Login : Window
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public A001_010_Login()
        {
            // コンポーネントを初期化
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウロード後の初期化
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // 前回のユーザーID
            this.userId.Text = Properties.Settings.Default.LOGIN_USER_ID;
            // The user ID is usually prefilled from settings, so focus goes straight to the
            // password.
            this.password.Focus();
        }

        /// <summary>
        /// ログインボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private async void login_Click(object sender, RoutedEventArgs e)
        {
            var app = (App)Application.Current;

            // 保護装置 (HASP) とライセンス (KBL) のどちらでも起動が認証されていなければ先へ進まない
            if (app.currentAuthMethod == App.AUTH_METHOD.NONE)
            {
                MessageBox.Show(this, Resource.Message.EA001_002, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // ユーザー確認
            app.loginInfo.userId = this.userId.Text;
            // The credentials are written into the shared App loginInfo object first, and that
            // same object is what gets sent for the check.
            app.loginInfo.password = this.password.Password;
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.A001_LOGIN_CHECK_USER, app.loginInfo);
            // The status string from the response is parsed into the A001_CHECK_USER enum, and
            // every value other than SUCCESS is treated as a failed login.
            var status = (ServiceStatusConstant.A001_CHECK_USER)Enum.Parse(typeof(ServiceStatusConstant.A001_CHECK_USER), ServiceUtility.GetStatus(response));
            if (status != ServiceStatusConstant.A001_CHECK_USER.SUCCESS)
            {
                MessageBox.Show(this, Resource.Message.EA001_001, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.password.Password = string.Empty;
                this.password.Focus();
                return;
            }

            // ログイン情報を保持 (終了時にログアウトする)
            app.loginInfo = ServiceUtility.GetResponseObject<VmLogin>(response) ?? app.loginInfo;
            app.logouFlgt = true;
            Properties.Settings.Default.LOGIN_USER_ID = this.userId.Text;
            // Saving makes this ID appear in the next Window_Loaded.
            Properties.Settings.Default.Save();

            // メインメニュー (B010_010_EscortMenu: 各サブメニューを開く) を主画面として開く
            app.MainWindow = new B010_010_EscortMenu();
            app.MainWindow.Show();
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
