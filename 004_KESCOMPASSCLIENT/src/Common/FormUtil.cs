/*
 * Shared helpers for screen input: replacing the recorded load key and deciding whether only
 * visiting is selected.
 */
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 画面入力の共通処理
    /// </summary>
    public static class FormUtil
    {
        /// <summary>
        /// データ読込キーに現在の値を記録する (前の値は置き換える)
        /// </summary>
        public static void DataLoadKeyLock(IList<object> keyLock, object value)
        {
            // Clearing first keeps the list at exactly one element, the latest value.
            keyLock.Clear();
            keyLock.Add(value);
        }

        /// <summary>
        /// 訪問を対象にするか (訪問だけが選ばれている場合)
        /// </summary>
        public static bool IsVisiting(bool visiting, bool nonVisiting)
        {
            return visiting && !nonVisiting;
        }
    }
}
