/*
 * Defines UpdateCode as a fixed set of UPDATE_CD values; the private constructor means instances
 * exist only as its static fields, here just ITEM with "H".
 */
namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 更新コード(UPDATE_CD)の値
    /// </summary>
    public sealed class UpdateCode
    {
        /// <summary>項目行(ヘッダー・フッター)</summary>
        public static readonly UpdateCode ITEM = new UpdateCode("H");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">UPDATE_CDの値</param>
        private UpdateCode(string value)
        {
            // Value has no setter, so it is fixed here for the instance's lifetime.
            Value = value;
        }

        /// <summary>UPDATE_CDの値</summary>
        public string Value { get; }
    }
}
