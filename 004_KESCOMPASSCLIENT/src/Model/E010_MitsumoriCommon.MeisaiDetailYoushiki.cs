namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積共通: 明細詳細の様式
    /// </summary>
    public partial class E010_MitsumoriCommon
    {
        /// <summary>明細詳細の様式</summary>
        public enum MEISAI_DETAIL_YOUSHIKI
        {
            // No file shows these values: numbered in order.
            /// <summary>改変あり</summary>
            KAIHEI = 0,
            /// <summary>K14 改変あり</summary>
            K14_KAIHEI = 1,
            /// <summary>K14</summary>
            K14 = 2,
        }
    }
}
