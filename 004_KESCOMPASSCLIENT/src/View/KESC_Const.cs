namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 意匠マスタメンテナンス画面の処理状態の名前
    /// </summary>
    internal static class KESC_Const
    {
        /// <summary>
        /// 更新（no file shows the text: named after the key）
        /// </summary>
        internal const string SC_STATUS_NAME_KOSHIN = "更新";
    }
}
