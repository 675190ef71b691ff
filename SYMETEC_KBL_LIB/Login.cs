/*
 * Authorises use through the KBL server with a KBL ID, password and optional proxy credentials,
 * either through a dialog or directly via InquireKBL. The values entered are stored in the Def
 * properties, so periodic CHECK and final END inquiries reuse them without another dialog. The
 * proxy values are passed to KblClient, which uses a proxy only when the proxy user is not empty.
 * Result and ResultMessage always reflect the latest answer.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL (ライセンス) 認証: KBL ID とパスワード (とプロキシ) で利用を認証します。
    /// Result is true only after the KBL server has authorised the start.
    /// </summary>
    public partial class Login
    {
        /// <summary>
        /// 認証対象
        /// </summary>
        public enum AUTH_TARGET
        {
            /// <summary>利用者 (起動時)</summary>
            USER,
            /// <summary>マスターキー</summary>
            MASTERKEY,
        }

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
        /// Never null after construction; it is sent as the inquiry's AppCodes.
        /// </summary>
        private readonly List<string> appCodeList;
        /// <summary>
        /// Fixed for the instance's lifetime, and sent as its enum name, "USER" or "MASTERKEY".
        /// </summary>
        private readonly AUTH_TARGET authTarget;

        /// <summary>認証されたか</summary>
        public bool Result { get; private set; }

        /// <summary>KBL サーバーのメッセージ</summary>
        internal string ResultMessage { get; private set; }

        /// <summary>KBL ID</summary>
        public string DefClientId { get; private set; }
        /// <summary>パスワード</summary>
        public string DefPassword { get; private set; }
        /// <summary>プロキシのドメイン</summary>
        public string DefProxyDomain { get; private set; }
        /// <summary>プロキシのユーザー</summary>
        public string DefProxyUser { get; private set; }
        /// <summary>プロキシのパスワード</summary>
        public string DefProxyPassword { get; private set; }

        /// <summary>
        /// KBL 認証を用意します。
        /// </summary>
        /// <param name="appCodeList">アプリケーションコード</param>
        /// <param name="defClientId">KBL ID の初期値</param>
        /// <param name="defPassword">パスワードの初期値</param>
        /// <param name="defProxyDomain">プロキシのドメインの初期値</param>
        /// <param name="defProxyUser">プロキシのユーザーの初期値</param>
        /// <param name="defProxyPassword">プロキシのパスワードの初期値</param>
        /// <param name="authTarget">認証対象</param>
        /// <param name="isHasp">保護装置 (HASP) で起動しているか</param>
        public Login(List<string> appCodeList, string defClientId, string defPassword,
            string defProxyDomain, string defProxyUser, string defProxyPassword,
            AUTH_TARGET authTarget, bool isHasp)
        {
            // Nulls become empty strings; an empty proxy user therefore means no explicit proxy is
            // used in later inquiries.
            this.appCodeList = appCodeList ?? new List<string>();
            this.DefClientId = defClientId ?? string.Empty;
            this.DefPassword = defPassword ?? string.Empty;
            this.DefProxyDomain = defProxyDomain ?? string.Empty;
            this.DefProxyUser = defProxyUser ?? string.Empty;
            this.DefProxyPassword = defProxyPassword ?? string.Empty;
            this.authTarget = authTarget;
        }

        /// <summary>
        /// 入力ダイアログを表示し、入力された KBL ID で利用開始を問い合わせます。
        /// </summary>
        /// <returns>認証された時 true</returns>
        public bool? ShowDialog()
        {
            // Indexes 1 and 4 mask the password and the proxy password boxes.
            using (var form = new KblInputForm("KBL認証",
                new[] { "KBL ID", "パスワード", "プロキシ ドメイン", "プロキシ ユーザー", "プロキシ パスワード" },
                new[] { this.DefClientId, this.DefPassword, this.DefProxyDomain, this.DefProxyUser, this.DefProxyPassword },
                1, 4))
            {
                // Cancel or closing the window gives false without contacting the server and keeps
                // the previous Def values.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    this.Result = false;
                    return false;
                }
                var values = form.Values;
                // Positions 0 to 4 follow the label order above; every value is stored, even empty
                // ones.
                this.DefClientId = values[0];
                this.DefPassword = values[1];
                this.DefProxyDomain = values[2];
                this.DefProxyUser = values[3];
                this.DefProxyPassword = values[4];
            }
            // Shows the server's or KblClient's message only on refusal. Like
            // Auth_User_Login.ShowDialog, this never returns null in the code here.
            if (!this.InquireKBL(CERTIFICATION_MODE.START))
            {
                MessageBox.Show(this.ResultMessage, "KBL認証", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            // The inquiry carries ClientId and Password but no LoginId, so the server tells the
            // two login kinds apart by Target and these fields.
            var answer = KblClient.Inquire(new KblInquiry()
            {
                Mode = mode.ToString(),
                Target = this.authTarget.ToString(),
                AppCodes = this.appCodeList,
                ClientId = this.DefClientId,
                Password = this.DefPassword,
            }, this.DefProxyDomain, this.DefProxyUser, this.DefProxyPassword);
            // Overwritten on every call, so the latest answer always wins, including a refused
            // CHECK after a successful START.
            this.ResultMessage = answer.Message;
            this.Result = answer.Authorized;
            return this.Result;
        }
    }
}
