namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// メインメニューパネル: 比較データの区分
    /// </summary>
    public partial class E001_MainMenuPanel
    {
        /// <summary>
        /// 比較データの区分
        /// </summary>
        public enum DATA_KBN
        {
            // No file shows its value: numbered in order.
            /// <summary>本データ</summary>
            HonDataView = 0,
        }
    }
}
