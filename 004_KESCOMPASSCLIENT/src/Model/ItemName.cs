namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 列名の項目部分（E010_MitsumoriCommon.MakeColumnName に渡す名前）
    /// </summary>
    public static class ItemName
    {
        /// <summary>科目別情報</summary>
        public const string KAMOKUBETSU = E010_MitsumoriCommon.COL_ID1_KAMOKUBETSU;
        /// <summary>明細名称</summary>
        public const string MEISAI_NM = E010_MitsumoriCommon.ITEM_MEISAI_NM;
        /// <summary>摘要</summary>
        public const string TEKIYO_NM = E010_MitsumoriCommon.ITEM_TEKIYO_NM;
        /// <summary>明細数量</summary>
        public const string MEISAI_SU = E010_MitsumoriCommon.ITEM_MEISAI_SU;
        /// <summary>明細単価</summary>
        public const string MEISAI_TN = E010_MitsumoriCommon.ITEM_MEISAI_TN;
        /// <summary>明細金額</summary>
        public const string MEISAI_KG = E010_MitsumoriCommon.ITEM_MEISAI_KG;
        /// <summary>単位名称</summary>
        public const string TANI_NM = E010_MitsumoriCommon.ITEM_TANI_NM;
    }
}
