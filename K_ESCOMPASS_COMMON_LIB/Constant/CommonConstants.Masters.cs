namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 共通定数（マスタ画面）
    /// </summary>
    public static partial class CommonConstants
    {
        /// <summary>
        /// 名称摘要ツリーを読む階層の区分（no file shows the values: numbered in the order the callers list them）
        /// </summary>
        public enum KAISO_NO
        {
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>採用</summary>
            ADOPTED = 1,
            /// <summary>公開</summary>
            PUBLIC = 2,
            /// <summary>検討</summary>
            FEASIBILITY = 3,
        }
    }
}
