/*
 * Shared constants and small helpers for the estimate screens. Covers the deletion code, a system
 * type value, code prefix tests, message formatting and trace logging.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積の画面と計算で共通に使う定数と判定
    /// </summary>
    public static class ClientCommon
    {
        /// <summary>削除済みの行の更新コード（UPDATE_CD）</summary>
        public const string DB_SAKUJO_CODE = "D";

        /// <summary>
        /// システム区分（App.SystemType と比べる値）
        /// </summary>
        public static class SystemType
        {
            /// <summary>COMPASS</summary>
            public const int ComPassSystem = (int)ApplicationConstant.SYSTEM_TYPE.CP;
        }

        /// <summary>
        /// 施工オプションコードが指定したブロックのコードで始まるか
        /// </summary>
        /// <param name="code">施工オプションコード</param>
        /// <param name="blockCode">ブロックのコード</param>
        public static bool CheckBlockHCCode(string code, string blockCode)
        {
            // A null or empty code is false; the prefix test uses culture-sensitive StartsWith, so
            // "A12" with block "A1" is true, and a null blockCode throws.
            return !string.IsNullOrEmpty(code) && code.StartsWith(blockCode);
        }

        /// <summary>
        /// メッセージの先頭に添える状況の説明 (会社・利用場面ごとの説明は持たないので空)
        /// </summary>
        public static System.Threading.Tasks.Task<string> AttachStatusComment(string companyPrimalyKey, int useScene, int kbn)
        {
            // Always yields an empty string, so callers add no prefix.
            return System.Threading.Tasks.Task.FromResult(string.Empty);
        }

        /// <summary>
        /// メッセージの {0} {1} ... を置き換える
        /// </summary>
        public static string GetReplaceMessage(string message, string[] values)
        {
            // A null message becomes empty; for example, "{0} items" with ["3"] gives "3 items",
            // and fewer values than placeholders throws FormatException.
            return string.Format(message ?? string.Empty, values);
        }

        /// <summary>
        /// 処理結果をログに出す
        /// </summary>
        public static void OutputResultLog(string controlInfo, object results)
        {
            // Goes to the trace listeners, not to the log file writer.
            System.Diagnostics.Trace.WriteLine("[" + controlInfo + "] " + results);
        }

        /// <summary>
        /// 処理中にたまったエラーメッセージを表示する (たまったメッセージがなければ何もしない)
        /// </summary>
        public static System.Threading.Tasks.Task DisplayErrorMessage(System.Windows.Window owner)
        {
            // Returns a completed task and shows nothing.
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
