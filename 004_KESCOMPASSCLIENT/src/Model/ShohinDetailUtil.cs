namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別明細（枠ごとの列）の列名部品。列名は COL_KAMOKUBETSU + 枠番号2桁 + "__" + 項目 で組み立てる。
    /// </summary>
    public static class ShohinDetailUtil
    {
        /// <summary>科目別の列名の先頭</summary>
        public const string COL_KAMOKUBETSU = "KAMOKUBETSU";
        /// <summary>科目別の明細金額列の先頭（枠番号2桁 + "__" + 連番2桁 を続ける）</summary>
        public const string COL_KAMOKUBETSU__MEISAI_KG = "KAMOKUBETSU__MEISAI_KG";
        /// <summary>科目コード</summary>
        public const string COL_KAMOKUBETSU_CODE = "KAMOKU_CD";
        /// <summary>科目名（メーカー名）</summary>
        public const string COL_KAMOKUBETSU_NAME = "KAMOKU_NM";
        /// <summary>明細金額</summary>
        public const string COL_KAMOKUBETSU_MEISAI_KINGAKU = "MEISAI_KG";
        /// <summary>備考区分</summary>
        public const string COL_KAMOKUBETSU_REMARKS = "REMARKS_KBN";
        /// <summary>備考2（見積書）</summary>
        public const string COL_KAMOKUBETSU_REMARKS2 = "REMARKS_2";
    }

    /// <summary>
    /// 科目別明細の備考区分（グループ番号の付け方を決める）
    /// </summary>
    public static class C_KAMOKUBETSU_REMARKS_KBN
    {
        /// <summary>再販他社（科目コードが同じで見積書が違う行をまとめる）</summary>
        public const int SAIHINTASHA = 1;
        /// <summary>メーカー（科目コードとメーカー名が同じで見積書が違う行をまとめる）</summary>
        public const int MAKER = 2;
    }

    /// <summary>
    /// 科目別明細のグループ番号の列名
    /// </summary>
    public static class C_KAMOKUBETSU_MEISAI2
    {
        /// <summary>再販他社グループ番号</summary>
        public const string SAIHINTASHA_GROUP_NO = "SAIHINTASHA_GROUP_NO";
        /// <summary>商品グループ番号</summary>
        public const string SYOHIN_GROUP_NO = "SYOHIN_GROUP_NO";
    }
}
