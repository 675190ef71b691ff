/*
 * Adds a List-style ForEach to any sequence, running the action on each item in order; an
 * exception from the action stops the loop.
 */
using System;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 列の各要素への処理
    /// </summary>
    public static class EnumerableForEachExtension
    {
        /// <summary>
        /// 列の各要素に処理を行います
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }
    }
}
