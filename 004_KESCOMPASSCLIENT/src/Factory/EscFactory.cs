using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Factory
{
    /// <summary>
    /// 画面共通の生成処理
    /// </summary>
    public static class EscFactory
    {
        /// <summary>
        /// 配列のレコードを返します。レコードが無いときは null を1件返します。
        /// </summary>
        public static IEnumerable<T> ExistArrayRecords<T>(IEnumerable<T> records) where T : class
        {
            // An empty or null input yields one null element, so a loop over the result runs once
            // and must handle null; a non-empty input is returned as it is.
            return records == null || !records.Any() ? new T[] { null } : records;
        }
    }
}
