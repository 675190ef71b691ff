/*
 * Runs a modal password-change dialog over the login object held by the App. On load, that shared
 * object becomes both the DataContext and the loginInfo field, and the input fields are emptied.
 * The change button awaits changePassword, which checks that the two new passwords match and then
 * sends loginInfo to the ChangePassword service, turning the returned status into a result. The
 * click handler shows a message for each result, then either closes with DialogResult true or
 * clears the inputs for another try. Cancel closes with DialogResult false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// パスワード変更画面 制御クラス
    /// </summary>
    public partial class A001_020_PassChange : KXamRibbonWindow
    {
        //=====================================
        // フィールド
        //=====================================
        /// <summary>
        /// ログイン情報
        /// </summary>
        private VmLogin loginInfo { get; set; }

        //=====================================
        // メソッド
        //=====================================

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public A001_020_PassChange() : base(true)
        {
            // コンポーネントを初期化
            InitializeComponent();
        }

        #endregion

        #region イベント関連

        /// <summary>
        /// ウィンドウロード後の初期化
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // ログインユーザーの取得(App.xaml.csで取得したユーザー情報)
            this.DataContext = ((App)Application.Current).loginInfo;
            // Both references point at the same App-level object, so changes from the bindings,
            // the service call and clearPassword all act on the instance the rest of the client
            // sees.
            this.loginInfo = ((App)Application.Current).loginInfo;

            // Starts the dialog with all three password inputs empty and the cursor in the old
            // password box.
            this.clearPassword();
        }

        /// <summary>
        /// メニューテキストセット関数
        /// </summary>
        /// <param></param>
        public override void setWindowText()
        {
            // Title, labels and buttons take their text from the Display resource strings rather
            // than from the XAML.
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_A001_020;
            this.userIdLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_USER_ID;
            this.oldPassLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_OLD_PASSWORD;
            this.newPass1Label.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEW_PASSWORD_1;
            this.newPass2Label.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEW_PASSWORD_2;
            this.cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
            this.passChange.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PASS_CHANGE;
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // ダイアログを終了
            this.DialogResult = false;
            // DialogResult false tells the caller of ShowDialog that the password was not changed.
            this.Close();
        }

        /// <summary>
        /// パスワード変更ボタン押下時
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private async void passChange_Click(object sender, RoutedEventArgs e)
        {
            // The await keeps the UI responsive during the service call; every result except
            // SUCCESS leaves the dialog open.
            switch (await this.changePassword())
            {
                case EsCommonConstant.PASS_CHANGE_RESULT.SUCCESS:
                    MessageBox.Show(this, Resource.Message.IA001_001, Resource.Display.DLG_PASS_CHANGE);
                    // DialogResult true lets the caller of ShowDialog see that the change went
                    // through.
                    this.DialogResult = true;
                    this.Close();
                    break;

                case EsCommonConstant.PASS_CHANGE_RESULT.WRONG_PASSWORD:
                    MessageBox.Show(this, Resource.Message.EA001_003, Resource.Display.DLG_PASS_CHANGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    // After a failed attempt all three inputs are cleared, so the user must
                    // re-enter the old password as well as both new ones.
                    this.clearPassword();
                    break;

                case EsCommonConstant.PASS_CHANGE_RESULT.SAME_PASSWORD:
                    MessageBox.Show(this, Resource.Message.EA001_004, Resource.Display.DLG_PASS_CHANGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    this.clearPassword();
                    break;

                case EsCommonConstant.PASS_CHANGE_RESULT.UNMATCH_NEW_PASSWORD:
                    MessageBox.Show(this, Resource.Message.EA001_005, Resource.Display.DLG_PASS_CHANGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    this.clearPassword();
                    break;
            }
        }

        #endregion

        #region 実態メソッド
        /// <summary>
        /// パスワード変更サービスを起動します
        /// </summary>
        /// <returns>パスワード変更結果</returns>
        private async Task<EsCommonConstant.PASS_CHANGE_RESULT> changePassword()
        {
            // 入力チェック
            if (!this.loginInfo.newPassword1.Equals(this.loginInfo.newPassword2))
            {
                // For example "abc" and "abd" differ under this case-sensitive Equals, so the
                // result is UNMATCH_NEW_PASSWORD and the server is not contacted.
                return EsCommonConstant.PASS_CHANGE_RESULT.UNMATCH_NEW_PASSWORD;
            }

            // サービスを起動
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "A001_Login.svc/ChangePassword", this.loginInfo);
            
            // The status text is parsed by name into A001_CHANGE_PASSWORD below, and
            // NG_DIFFERENT_OLD_PASSWORD is the one value mapped to WRONG_PASSWORD.
            string status = ServiceUtility.GetStatus(response);

            // サーバからのレスポンスを判定
            if ((ServiceStatusConstant.A001_CHANGE_PASSWORD)Enum.Parse(typeof(ServiceStatusConstant.A001_CHANGE_PASSWORD), status) == ServiceStatusConstant.A001_CHANGE_PASSWORD.NG_DIFFERENT_OLD_PASSWORD)
            {
                return EsCommonConstant.PASS_CHANGE_RESULT.WRONG_PASSWORD;
            }

            // Any other parsed status is reported to the caller as SUCCESS.
            return EsCommonConstant.PASS_CHANGE_RESULT.SUCCESS;
        }

        /// <summary>
        /// パスワード入力欄クリア関数
        /// </summary>
        /// <param></param>
        private void clearPassword()
        {
            // Emptying the model fields leaves no password text in the shared login object.
            this.loginInfo.oldPassword = string.Empty;
            this.loginInfo.newPassword1 = string.Empty;
            this.loginInfo.newPassword2 = string.Empty;
            // PasswordBox.Password is not a dependency property, so the boxes do not follow the
            // model fields and must be cleared directly.
            this.oldPassword.Password = string.Empty;
            this.newPassword1.Password = string.Empty;
            this.newPassword2.Password = string.Empty;
            // Focus goes back to the old password box so the user can retype from the first field.
            this.oldPassword.Focus();
        }
        #endregion


    }
}
