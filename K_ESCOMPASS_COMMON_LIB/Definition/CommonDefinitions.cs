namespace K_ESCOMPASS_COMMON_LIB.Definition
{
    /// <summary>
    /// 共通定義
    /// </summary>
    public class CommonDefinitions
    {
        /// <summary>
        /// 端数調整の丸め区分（汎用名称カテゴリ90：丸め区分）
        /// </summary>
        public enum HasuChoseiMarumeKbn : int
        {
            /// <summary>切上</summary>
            CLASS_AGE = 0,
            /// <summary>切捨</summary>
            CLASS_CUT = 1,
            /// <summary>四捨五入</summary>
            CLASS_ROUND = 2,
        }
    }
}
