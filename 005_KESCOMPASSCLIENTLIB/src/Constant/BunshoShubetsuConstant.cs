namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// 文章種別定数クラス
    /// </summary>
    public class BunshoShubetsuConstant
    {
        /// <summary>
        /// 文章種別区分：見積条件 [1]
        /// </summary>
        public const int BUNSHO_SHUBETSU_KBN_SHIHARAI_JOKEN = 1;

        /// <summary>
        ///  文章種別区分：別途工事 [2]
        /// </summary>
        public const int BUNSHO_SHUBETSU_KBN_BETO_KOJI = 2;

        /// <summary>
        /// 文章種別区分：その他 [3]
        /// </summary>
        public const int BUNSHO_SHUBETSU_KBN_SONOTA = 3;

        /// <summary>
        /// 文章種別区分：受注者設定 [4]
        /// </summary>
        public const int BUNSHO_SHUBETSU_KBN_UKEOISHA = 4;
    }
}
