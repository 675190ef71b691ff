/*
 * Filters breakdown detail and description records down to the breakdown number of the current
 * target list entry and reads their classification and display-order values. The instance
 * predicates read targetUchiwakeListData on every call, so it must be set before they run.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E013_010_UchiwakeShousai.xaml の相互作用ロジック
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {
        #region メソッド

        /// <summary>
        /// 対象の内訳NOの内訳詳細かどうかを判定する
        /// </summary>
        private bool isTargetUchiwakeDetail(UdtIOUchiwakeDetail uchiwakeDetail)
        {
            // Throws if targetUchiwakeListData is null.
            return uchiwakeDetail.UCHIWAKE_NO == targetUchiwakeListData.UCHIWAKE_NO;
        }

        /// <summary>
        /// 内訳詳細の元抵区分を取得する
        /// </summary>
        private static int? getMototeiKbn(UdtIOUchiwakeDetail uchiwakeDetail)
        {
            return uchiwakeDetail.MOTO_TEI_KBN;
        }

        /// <summary>
        /// 対象の内訳NOの内訳摘要かどうかを判定する
        /// </summary>
        private bool isTargetUchiwakeTekiyo(UdtIOUchiwakeTekiyo uchiwakeTekiyo)
        {
            // Uses the same matching rule as isTargetUchiwakeDetail.
            return uchiwakeTekiyo.UCHIWAKE_NO == targetUchiwakeListData.UCHIWAKE_NO;
        }

        /// <summary>
        /// 内訳摘要の表示順を取得する
        /// </summary>
        private static int? getDispNo(UdtIOUchiwakeTekiyo uchiwakeTekiyo)
        {
            // Passes a missing display order through as null, not zero.
            return uchiwakeTekiyo.DISP_NO;
        }

        #endregion メソッド

    }
}
