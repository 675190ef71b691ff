/*
 * Holds system attribute values in two levels keyed by flag, then by attribute name, and reads
 * them with an empty-string fallback.
 */
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Common.Utility
{
    /// <summary>
    /// システム管理の属性値
    /// </summary>
    public static class SymetecSystemKanriUtility
    {
        /// <summary>システム管理の属性値（フラグ → 属性名 → 値）</summary>
        public static Dictionary<int, Dictionary<string, string>> KanriZokusei { get; } = new Dictionary<int, Dictionary<string, string>>();

        /// <summary>
        /// システム管理フラグの属性値を返します。登録が無いときは空文字列です。
        /// </summary>
        public static string GetKanriZokusei(int systemFlg, string zokuseiName)
        {
            Dictionary<string, string> zokusei;
            string value;
            // A missing flag, a missing name or a stored null all fall through to the empty
            // string; a null attribute name throws from TryGetValue.
            if (KanriZokusei.TryGetValue(systemFlg, out zokusei) && zokusei.TryGetValue(zokuseiName, out value) && value != null)
            {
                return value;
            }
            return string.Empty;
        }
    }
}
