/*
 * Pairs a data access value with a message, and lets a Result serve directly as a condition. Null
 * converts to false, a bool value converts to itself, and every other value counts as true, so a
 * Result<int> holding 0 is true. Common.ErrInfo is static and shared by all callers in the
 * process.
 */
namespace K_ESCOMPASS_COMMON_LIB.DataAccess
{
    /// <summary>
    /// データアクセスの結果（値と、失敗時のメッセージ）
    /// </summary>
    public class Result<T>
    {
        /// <summary>
        /// The message defaults to empty.
        /// </summary>
        public Result(T value, string message = "")
        {
            this.Value = value;
            // An explicit null message is also stored as empty, so Message is never null.
            this.Message = message ?? string.Empty;
        }

        /// <summary>結果の値</summary>
        public T Value { get; }

        /// <summary>失敗時のメッセージ</summary>
        public string Message { get; }

        /// <summary>成否（bool の結果はその値）</summary>
        public static implicit operator bool(Result<T> result) => result != null && (!(result.Value is bool) || (bool)(object)result.Value);
    }

    /// <summary>データアクセスのエラー情報</summary>
    public enum ErrInfo
    {
        /// <summary>エラーなし</summary>
        None = 0,

        /// <summary>データ取得・更新エラー</summary>
        DataError = 1,
    }

    /// <summary>
    /// データアクセスの共通情報
    /// </summary>
    public static class Common
    {
        /// <summary>直近のエラー情報</summary>
        public static ErrInfo ErrInfo { get; set; }
    }
}
