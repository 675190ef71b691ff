/*
 * Shows the login IDs that a service reports as locked and lets the user unlock the selected one.
 * When the window loads, dataLoad asks the lock-user service for the current option code. It keeps
 * the full records in lockUserList and binds a sorted, de-duplicated list of login IDs to
 * userList, and the window closes if that load fails. unlockUser sends the stored records matching
 * the selected ID to the unlock service and reports the outcome in a message box. The Unlock
 * button unlocks and then reloads the list, OK unlocks and closes only on success, and Cancel
 * closes without calling any service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using Newtonsoft.Json.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X040_010_UnLock.xaml の相互作用ロジック
    /// </summary>
    public partial class X040_010_UnLock : KXamRibbonWindow
    {
        /// <summary>
        /// ロックユーザ一覧
        /// </summary>
        public IEnumerable<UdtLoginIdUnLock> lockUserList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public X040_010_UnLock()
        {
            InitializeComponent();
        }

        #region 各言語表示メソッド
        /// <summary>
        /// 各言語表示メソッド
        /// </summary>
        public override void setWindowText()
        {
            // Captions are read from resource strings so they follow the current display language.
            this.Title = Resource.Display.WIN_X040_010;
            this.unlock.Content = Resource.Display.BTN_UNLOCK;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //データ読み込み
            if (!await dataLoad())
            {
                // dataLoad has already shown its error message by this point, so the window simply
                // closes instead of showing an empty list.
                this.Close();
            }
        }

        /// <summary>
        /// データ読み込み
        /// </summary>
        /// <returns>読み込み成功：true　読み込み失敗：false</returns>
        private async Task<bool> dataLoad()
        {
            //HttpConnectクラスを作る為の変数(Http)
            EsHttpClient httpMDL = EsHttpClient.Instance;

            #region ロックユーザ取得処理

            //オプションマスタからオプション番号を取得
            int optionCode = K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode();

            //ロックユーザ取得サービスに引き渡す値をセット(現状はOPTION_CODEが入る)
            var respons = await httpMDL.SendRequestAsync(this, "X040_UnLock.svc/GetUnLockUser", optionCode);
            // The status string is parsed by name into the service's status enum below, and
            // Enum.Parse throws if the string names no member.
            var status = ServiceUtility.GetStatus(respons);

            //サービスの実行結果が異常の場合エラーメッセージ表示
            if ((ServiceStatusConstant.X040_GET_UNLOCK_USER)Enum.Parse(typeof(ServiceStatusConstant.X040_GET_UNLOCK_USER), status) == ServiceStatusConstant.X040_GET_UNLOCK_USER.NG)
            {
                //異常終了メッセージ表示
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The Loaded handler closes the window on false, but the reload in unlock_Click
                // ignores this result and leaves the previous list bound.
                return false;
            }

            //ロックユーザの取得
            this.lockUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtLoginIdUnLock>>(respons);

            // Each login ID is shown once even when several records share it, ordered by LOGIN_ID:
            // records "b", "a", "b" give "a", "b". The full records stay in lockUserList for
            // unlockUser.
            this.userList.ItemsSource = lockUserList.OrderBy(item => item.LOGIN_ID).Select(item => item.LOGIN_ID).Distinct();
            // Cast and Count run the deferred query again, and an empty result disables the list.
            if (this.userList.ItemsSource.Cast<string>().Count() == 0)
            {
                //ロックユーザなしの場合ユーザ一覧を非活性に変更
                this.userList.IsEnabled = false;
            }
            this.userList.SelectedIndex = 0;
            #endregion

            return true;
        }

        /// <summary>
        /// アカウントアンロック
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void unlock_Click(object sender, RoutedEventArgs e)
        {
            //アンロック
            await unlockUser();

            //データ読み込み
            await dataLoad();
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            //アンロック可否
            if (!await unlockUser())
            {
                // On failure the window stays open so the user can pick another ID, retry or
                // cancel.
                return;
            }

            this.Close();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is unlocked on cancel, and unlocks already done with the Unlock button
            // remain.
            this.Close();
        }
        #endregion

        #region アンロック可否
        /// <summary>
        /// アンロック可否
        /// </summary>
        /// <returns>アンロック可否：true　アンロック不可：false</returns>
        private async Task<bool> unlockUser()
        {
            //HttpConnectクラスを作る為の変数(Http)
            EsHttpClient httpMDL = EsHttpClient.Instance;

            //サービスの引数をセット
            var argument = this.lockUserList.Where(lst => lst.LOGIN_ID == (string)userList.SelectedValue);

            #region アカウントアンロック
            //アカウントアンロックサービスに引き渡す値をセット
            var respons = await httpMDL.SendRequestAsync(this, "X040_UnLock.svc/UnLock", argument);
            // The argument sent above is every stored record whose LOGIN_ID equals the selected
            // value, so one request covers all locked entries for that ID; the query is deferred
            // and is evaluated when the request serializes it.
            var status = ServiceUtility.GetStatus(respons);

            //サービスの実行結果が異常の場合エラーメッセージ表示
            if ((ServiceStatusConstant.X040_UNLOCK)Enum.Parse(typeof(ServiceStatusConstant.X040_UNLOCK), status) == ServiceStatusConstant.X040_UNLOCK.NG)
            {
                //異常終了メッセージ表示
                MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Returning false stops ok_Click from closing, while unlock_Click still reloads
                // the list afterwards.
                return false;
            }
            //完了メッセージ表示
            MessageBox.Show(string.Format(Resource.Message.IX040_001, userList.SelectedValue), Resource.Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
            #endregion

            // The completion message has already named the unlocked ID, formatted into IX040_001
            // from the current selection.
            return true;
        }
        #endregion
    }
}
