using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// COMPASS見積用ファイルクラス（関係づけ）
    /// </summary>
    public partial class H060_CompassFileExport
    {
        /// <summary>
        /// 関係づけ：関係切り
        /// The value the COMPASS file import reads back as a cut relation (its KANKEIDUKE_KANKEIGIRI).
        /// </summary>
        private const int KANKEIDUKE_KANKEIGIRI = 1;

        /// <summary>
        /// 関係づけ：関係あり
        /// </summary>
        private const int KANKEIDUKE_KANKEI_ARI = 0;

        /// <summary>
        /// [見積明細内訳] 内訳の関係づけを取得
        /// 1 when the breakdown's relation to its parent is cut (KANKEIGIRI_FLG), otherwise 0;
        /// a cut row is written with the record attribute "K".
        /// </summary>
        /// <param name="uchiwakeDetail">内訳明細情報</param>
        /// <returns>関係づけ</returns>
        private int setUchiwakeKankeigiri(UdtDatateikyoUchiwakeDetailRet uchiwakeDetail)
        {
            return uchiwakeDetail.KANKEIGIRI_FLG == true ? KANKEIDUKE_KANKEIGIRI : KANKEIDUKE_KANKEI_ARI;
        }

        /// <summary>
        /// [見積明細内訳] 明細の関係づけを取得
        /// 1 when the detail's relation to its breakdown is cut (KANKEIGIRI_FLG), otherwise 0.
        /// </summary>
        /// <param name="meisaiDetail">明細情報細</param>
        /// <returns>関係づけ</returns>
        private int setMeisaiKankeigiri(UdtDatateikyoMeisaiDetailRet meisaiDetail)
        {
            return meisaiDetail.KANKEIGIRI_FLG == true ? KANKEIDUKE_KANKEIGIRI : KANKEIDUKE_KANKEI_ARI;
        }
    }
}
