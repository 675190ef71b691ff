namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で使う固定のコード値
    /// </summary>
    public static class FixedCdData
    {
        /// <summary>
        /// 内訳数量区分の汎用名称のカテゴリ
        /// </summary>
        public static class CdShimeiKbn
        {
            /// <summary>合計（式）の区分を持つ汎用名称のカテゴリ</summary>
            public const int SUM = 8370;
        }

        /// <summary>
        /// 摘要を自動生成する時の採番の区分
        /// </summary>
        public static class CdRemarkTekiyoCounter
        {
            /// <summary>内訳基本</summary>
            public const int UCHIWAKE_KIHON = 1;
        }

        /// <summary>
        /// 見積入力からの更新の区分
        /// </summary>
        public static class CdIfKbn
        {
            /// <summary>科目・細目の変更</summary>
            public const int CHANGE_KAMOKU_CD = 1;
        }
    }
}
