using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// COMPASS見積用ファイルクラス（関係づけ・入力属性）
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

        /// <summary>
        /// [見積明細内訳] 内訳の入力属性を取得
        /// The inverse of the COMPASS import: a comment-P breakdown (attribute 2) is "P", which the
        /// import reads back under record attribute "C" as attribute 2; amount breakdown kinds 10 to
        /// 14 are "*", "+", "-", "D", "E", which the import reads back as UCHIWAKE_KIN_UCHI_KBN 10
        /// to 14; any other row has no input attribute.
        /// </summary>
        /// <param name="uchiwakeInf">内訳情報</param>
        /// <param name="uchiwakeDetail">内訳明細情報</param>
        /// <returns>入力属性</returns>
        private string setUchiwakeNyuryokuZokusei(UdtDatateikyoUchiwakeInfRet uchiwakeInf, UdtDatateikyoUchiwakeDetailRet uchiwakeDetail)
        {
            if (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 2)
            {
                return "P"; // コメントP
            }
            return getNyuryokuZokusei(uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN);
        }

        /// <summary>
        /// [見積明細内訳] 明細の入力属性を取得
        /// As for a breakdown: a comment-P detail (attribute 2) is "P", amount breakdown kinds 10 to
        /// 14 are "*", "+", "-", "D", "E" (the import checks a "-" or "E" row against its amount and
        /// the others against their unit price, as the estimate prices kinds 12 and 14 by amount).
        /// </summary>
        /// <param name="meisaiInf">明細情報</param>
        /// <param name="meisaiDetail">明細情報細</param>
        /// <returns>入力属性</returns>
        private string setMeisaiNyuryokuZokusei(UdtDatateikyoMeisaiInfRet meisaiInf, UdtDatateikyoMeisaiDetailRet meisaiDetail)
        {
            if (meisaiInf.MEISAI_ZOKUSEI_KBN == 2)
            {
                return "P"; // コメントP
            }
            return getNyuryokuZokusei(meisaiDetail.MEISAI_KIN_UCHI_KBN);
        }

        /// <summary>
        /// 金額内訳区分から入力属性を取得
        /// </summary>
        /// <param name="kinUchiKbn">金額内訳区分</param>
        /// <returns>入力属性</returns>
        private static string getNyuryokuZokusei(int? kinUchiKbn)
        {
            switch (kinUchiKbn)
            {
                case 10:
                    return "*"; // 合成内訳
                case 11:
                    return "+"; // 付属内訳
                case 12:
                    return "-"; // 付属合成
                case 13:
                    return "D"; // 大科付属内訳
                case 14:
                    return "E"; // 大科付属合成
                default:
                    return " ";
            }
        }
    }
}
