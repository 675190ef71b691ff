/*
 * Asks the user for a customer ID, login ID and password, then asks the KBL server through
 * KblClient whether use may start. The values entered are kept in the Def properties, so later
 * InquireKBL calls (CHECK or END) resend the same credentials without showing the dialog again.
 * Result and ResultMessage always hold the last answer, and ShowDialog just returns Result after a
 * START inquiry. No proxy is used for this kind of check.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL (ライセンス) ユーザー認証: 顧客ID、ログインID とパスワードで利用を認証します。
    /// Result is true only after the KBL server has authorised the start.
    /// </summary>
    public class Auth_User_Login
    {
        /// <summary>
        /// 問い合わせ種別
        /// </summary>
        public enum CERTIFICATION_MODE
        {
            /// <summary>利用開始</summary>
            START,
            /// <summary>利用中の定期確認</summary>
            CHECK,
            /// <summary>利用終了</summary>
            END,
        }

        /// <summary>
        /// Never null after the constructor; it is sent as-is as the inquiry's AppCodes.
        /// </summary>
        private readonly List<string> appCodeList;

        /// <summary>認証されたか</summary>
        public bool Result { get; private set; }

        /// <summary>KBL サーバーのメッセージ</summary>
        internal string ResultMessage { get; private set; }

        /// <summary>顧客ID</summary>
        public string DefKokyakuId { get; private set; }
        /// <summary>ログインID</summary>
        public string DefLoginId { get; private set; }
        /// <summary>パスワード</summary>
        public string DefPassword { get; private set; }

        /// <summary>
        /// KBL ユーザー認証を用意します。
        /// </summary>
        /// <param name="appCodeList">アプリケーションコード</param>
        /// <param name="defKokyakuId">顧客ID の初期値</param>
        /// <param name="defLoginId">ログインID の初期値</param>
        /// <param name="defPassword">パスワードの初期値</param>
        public Auth_User_Login(List<string> appCodeList, string defKokyakuId, string defLoginId, string defPassword)
        {
            // Null arguments become empty values, so neither the dialog boxes nor the JSON inquiry
            // ever receive null.
            this.appCodeList = appCodeList ?? new List<string>();
            this.DefKokyakuId = defKokyakuId ?? string.Empty;
            this.DefLoginId = defLoginId ?? string.Empty;
            this.DefPassword = defPassword ?? string.Empty;
        }

        /// <summary>
        /// 入力ダイアログを表示し、入力されたユーザーで利用開始を問い合わせます。
        /// </summary>
        /// <returns>認証された時 true</returns>
        public bool? ShowDialog()
        {
            // The final 2 is a zero-based index, so only the third box, the password, is masked.
            using (var form = new KblInputForm("KBLユーザー認証",
                new[] { "顧客ID", "ログインID", "パスワード" },
                new[] { this.DefKokyakuId, this.DefLoginId, this.DefPassword },
                2))
            {
                // Cancelling or closing the dialog sets Result to false and returns without
                // contacting the server, keeping the earlier Def values.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    this.Result = false;
                    return false;
                }
                var values = form.Values;
                // The indexes follow the label order given to the form.
                this.DefKokyakuId = values[0];
                this.DefLoginId = values[1];
                this.DefPassword = values[2];
            }
            // On refusal the server's message (or KblClient's own error text) is shown as a
            // warning. The return value equals the inquiry result and is never null here, despite
            // the nullable type.
            if (!this.InquireKBL(CERTIFICATION_MODE.START))
            {
                MessageBox.Show(this.ResultMessage, "KBLユーザー認証", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return this.Result;
        }

        /// <summary>
        /// KBL サーバーに問い合わせます。
        /// </summary>
        /// <param name="mode">問い合わせ種別</param>
        /// <returns>認証された時 true</returns>
        public bool InquireKBL(CERTIFICATION_MODE mode)
        {
            // Passing nulls for the proxy arguments makes KblClient skip proxy setup. Mode is the
            // enum name, for example "START", and Target is always "AUTH_USER".
            var answer = KblClient.Inquire(new KblInquiry()
            {
                Mode = mode.ToString(),
                Target = "AUTH_USER",
                AppCodes = this.appCodeList,
                ClientId = this.DefKokyakuId,
                LoginId = this.DefLoginId,
                Password = this.DefPassword,
            }, null, null, null);
            // Both properties are overwritten on every call, so a refused CHECK replaces an
            // earlier successful START.
            this.ResultMessage = answer.Message;
            this.Result = answer.Authorized;
            return this.Result;
        }
    }
}
