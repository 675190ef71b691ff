namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積共通: 項目名Dictionary (DicNameUchiwake / DicNameMeisai) のキー
    /// </summary>
    public partial class E010_MitsumoriCommon
    {
        /// <summary>内訳の項目 (E010_MitsumoriDataControl.DicNameUchiwake のキー)</summary>
        public static class ColKbnUchiwake
        {
            /// <summary>内訳単価 (UCHIWAKE_TN)</summary>
            public const int UCHIWAKE_TANKA = 2;
        }

        /// <summary>明細の項目 (E010_MitsumoriDataControl.DicNameMeisai のキー)</summary>
        public static class ColKbnMitsumori
        {
            /// <summary>明細単価 (MEISAI_TN)</summary>
            public const int TANKA = 6;
        }
    }
}
