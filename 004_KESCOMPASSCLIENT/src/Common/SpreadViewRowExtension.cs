/*
 * Decides whether a spreadsheet row is marked for deletion.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 見積スプレッドの行（内訳・明細ビュー）の判定
    /// </summary>
    public static class SpreadViewRowExtension
    {
        /// <summary>
        /// 削除する行か（内訳・明細の更新区分が削除）
        /// </summary>
        public static bool IsDelTarget(this VmSpreadViewBase row)
        {
            var meisai = row as VmMeisaiView;
            if (meisai != null)
            {
                // A detail row without a base record counts as not deleted.
                return meisai.MeisaiKihon != null && meisai.MeisaiKihon.UPDATE_CD == "D";
            }
            var uchiwake = row as VmUchiwakeView;
            // Any row that is neither a detail nor a breakdown row, or whose base record is
            // missing, is never a deletion target.
            return uchiwake != null && uchiwake.UchiwakeKihon != null && uchiwake.UchiwakeKihon.UPDATE_CD == "D";
        }
    }
}
