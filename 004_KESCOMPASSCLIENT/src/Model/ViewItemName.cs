/*
 * Gives the screen item names for comment columns of 内訳 and 明細 rows, grouped by row kind.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 画面の項目名（列ヘッダ情報の ItemName。E010_MitsumoriCommon の ITEM_ 定数と同じ）
    /// </summary>
    public static class ViewItemName
    {
        /// <summary>内訳の項目名</summary>
        public static class vmNmUchiwake
        {
            /// <summary>
            /// Each name takes its value from the E010_MitsumoriCommon constant at compile time, so
            /// both always compare equal as strings.
            /// </summary>
            public const string UCHIWAKE_COMMENT = E010_MitsumoriCommon.ITEM_UCHIWAKE_COMMENT;
            public const string UCHIWAKE_COMMENT_2 = E010_MitsumoriCommon.ITEM_UCHIWAKE_COMMENT_2;
        }

        /// <summary>明細の項目名</summary>
        public static class vmNmMeisai
        {
            /// <summary>
            /// The second comment column has its own name, so the two comment columns are told
            /// apart by name.
            /// </summary>
            public const string MEISAI_COMMENT = E010_MitsumoriCommon.ITEM_MEISAI_COMMENT;
            public const string MEISAI_COMMENT_2 = E010_MitsumoriCommon.ITEM_MEISAI_COMMENT_2;
        }
    }
}
