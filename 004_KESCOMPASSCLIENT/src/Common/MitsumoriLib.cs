/*
 * Builds display strings for the estimate screens, turning missing values into empty strings so
 * bound text never shows null.
 */
namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 見積画面の表示文字列を作ります
    /// </summary>
    public static class MitsumoriLib
    {
        /// <summary>
        /// 保存見積Noの表示 (名前空間と親UID)
        /// </summary>
        public static string getDispSaveEstNo(string nameSpace, string oyaUid)
        {
            // A saved estimate number is the namespace, a dot and the parent UID, e.g. "NS" and
            // "123" give "NS.123"; an empty parent UID gives an empty string even when the
            // namespace is set.
            return string.IsNullOrEmpty(oyaUid) ? string.Empty : nameSpace + "." + oyaUid;
        }

        /// <summary>
        /// 未整理明細の表示 (明細グループ)
        /// </summary>
        public static string getDispMeisaiMiseiri(string meisaiGrpList)
        {
            return meisaiGrpList ?? string.Empty;
        }

        /// <summary>
        /// 発注Noの表示
        /// </summary>
        public static string getOrderNo(string orderNo)
        {
            return orderNo ?? string.Empty;
        }
    }
}
