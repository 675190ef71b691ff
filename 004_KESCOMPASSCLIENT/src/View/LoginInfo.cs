namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ログイン中の利用者の情報
    /// </summary>
    public partial class LoginInfo
    {
        /// <summary>ログイン中の情報</summary>
        public static LoginInfo Instance { get; } = new LoginInfo();

        /// <summary>会社(GCM)コード</summary>
        public string GcmCd { get; set; }
    }

    /// <summary>
    /// 会社(GCM)選択の区分値
    /// </summary>
    public static class GcmComboBox
    {
        /// <summary>HS(5文字目から3文字が会社コード)</summary>
        public const string CD_HS = "GCM_001";
    }
}
