namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 処理・通信の結果
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>正常</summary>
        Normal = 0,
        /// <summary>エラー</summary>
        Error = 1,
        /// <summary>入力チェックのエラー</summary>
        CHECK_ERROR = 2,
    }
}
