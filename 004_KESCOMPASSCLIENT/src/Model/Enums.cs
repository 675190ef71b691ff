namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算の区分
    /// </summary>
    public static class Enums
    {
        /// <summary>単価の区分</summary>
        public enum KBN_TANKA
        {
            // No file shows these values: numbered in order.
            /// <summary>内訳単価</summary>
            UCHIWAKE_TANKA = 0,
            /// <summary>明細単価</summary>
            TANKA = 1,
        }
    }
}
