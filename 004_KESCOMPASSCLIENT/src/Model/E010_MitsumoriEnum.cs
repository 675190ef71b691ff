/*
 * Gives the column-name builder readable aliases, grouped into the type part and the item part of
 * a column name. Each alias is a constant equal to a constant of E010_MitsumoriCommon.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積の列名を組み立てる名前（E010_MitsumoriCommon.MakeColumnName に渡す）
    /// </summary>
    public static class E010_MitsumoriEnum
    {
        /// <summary>列名の種類部分</summary>
        public static class Type
        {
            /// <summary>科目別情報</summary>
            public const string KAMOKUBETSU = E010_MitsumoriCommon.COL_ID1_KAMOKUBETSU;
        }

        /// <summary>列名の項目部分</summary>
        public static class Item
        {
            /// <summary>
            /// Each alias always equals its source constant, so names built from either one compare
            /// equal.
            /// </summary>
            public const string MEISAI_COMMENT_COLOR = E010_MitsumoriCommon.ITEM_MEISAI_COMMENT_COLOR;
            public const string MEISAI_COMMENT_COLOR_2 = E010_MitsumoriCommon.ITEM_MEISAI_COMMENT_COLOR_2;
            public const string MEISAI_NM = E010_MitsumoriCommon.ITEM_MEISAI_NM;
            public const string MEISAI_SU = E010_MitsumoriCommon.ITEM_MEISAI_SU;
            public const string MEISAI_TN = E010_MitsumoriCommon.ITEM_MEISAI_TN;
            public const string MEISAI_KG = E010_MitsumoriCommon.ITEM_MEISAI_KG;
            public const string TANI_NM = E010_MitsumoriCommon.ITEM_TANI_NM;
            public const string TEKIYO_NM = E010_MitsumoriCommon.ITEM_TEKIYO_NM;
        }
    }
}
