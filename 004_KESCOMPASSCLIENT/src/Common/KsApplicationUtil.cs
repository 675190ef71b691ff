namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// アプリケーションのフォルダ名
    /// </summary>
    public static class KsApplicationUtil
    {
        /// <summary>見積比較のテンプレートフォルダ名</summary>
        public const string HIKAKU_DIR_NAME = "Hikaku";
    }
}
