/*
 * Holds two values of independent types, set once in the constructor and read-only afterwards.
 */
namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 2つの値の組
    /// </summary>
    public class ff<TA, TB>
    {
        /// <summary>1つ目の値</summary>
        public TA A { get; }

        /// <summary>2つ目の値</summary>
        public TB B { get; }

        public ff(TA a, TB b)
        {
            this.A = a;
            this.B = b;
        }
    }
}
