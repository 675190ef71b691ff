using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 列の判定
    /// </summary>
    public static class EnumerableExtension
    {
        /// <summary>
        /// null でなく 1 件以上あるとき true
        /// </summary>
        public static bool IsAny<T>(this IEnumerable<T> source)
        {
            return source != null && source.Any();
        }
    }
}
