namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// 内訳明細の区分定数
    /// </summary>
    public class InConstant
    {
        /// <summary>費用区分（内訳明細の COST_KBN と比べる値）</summary>
        public static class COST_KBN
        {
            // No file shows this value: numbered in order.
            /// <summary>研修費</summary>
            public const string KENSHU = "0";
        }
    }
}
