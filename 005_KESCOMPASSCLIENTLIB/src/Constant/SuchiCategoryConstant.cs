namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// 数値区分
    /// </summary>
    public class SuchiCategoryConstant
    {
        /// <summary>
        /// 消費税率区分１
        /// </summary>
        public const int ZEIRITSU_KBN = 100;

        /// <summary>
        /// 消費税率０
        /// </summary>
        public const int ZEIRITSU_KBN_0 = 0;

        /// <summary>
        /// 消費税率１
        /// </summary>
        public const int ZEIRITSU_KBN_1 = 1;

        /// <summary>
        /// 消費税率２
        /// </summary>
        public const int ZEIRITSU_KBN_2 = 2;

        /// <summary>
        /// 消費税率３
        /// </summary>
        public const int ZEIRITSU_KBN_3 = 3;

        /// <summary>
        /// 中小企業区分
        /// </summary>
        public const int CHUOSEN_KAKERISTU = 200;

        /// <summary>
        /// 中小企業掛率
        /// </summary>
        public const int CHUOSEN_KAKERITSU_1 = 1;

        /// <summary>
        /// 労災保険率
        /// </summary>
        public const int ROSAIHOKEN_RT = 400;

        /// <summary>
        /// 労災保険率
        /// </summary>
        public const int ROSAIHOKEN_RT_1 = 1;

        /// <summary>
        /// SL割戻し率
        /// <para>INS_DTP_EAST_SYUTA、INS_DTP_WEST_SYUTA</para>
        /// </summary>
        public const int SL_WARIMODOSHIRITSU = 300;

        /// <summary>
        /// SL割戻し率
        /// </summary>
        public const int SL_WARIMODOSHIRITSU_1 = 1;

        /// <summary>
        /// 中小企業集計対象年数
        /// </summary>
        public const int CHUOSEN_TANKA_TAISHO_NENSU = 500;

        /// <summary>
        /// 中小企業集計対象年数
        /// </summary>
        public const int CHUOSEN_TANKA_TAISHO_NENSU_1 = 1;

        /// <summary>
        /// 発注先評価集計対象年数
        /// </summary>
        public const int HACHUSAKI_HYOKA_TAISHO_NENSU = 600;

        /// <summary>
        /// 発注先評価集計対象年数
        /// </summary>
        public const int HACHUSAKI_HYOKA_TAISHO_NENSU_1 = 1;

        /// <summary>
        /// 改良・複製集計対象年数
        /// <para>INS_DTP_EAST_SYUTA、INS_DTP_WEST_SYUTA</para>
        /// </summary>
        public const int KAIRI_SHUKEI_TAISHO_NENSU = 700;

        /// <summary>
        /// 改良・複製集計対象年数
        /// </summary>
        public const int KAIRI_SHUKEI_TAISHO_NENSU_1 = 1;
    }
}
