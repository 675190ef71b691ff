namespace K_ESCOMPASS_CLIENT.Model.C030
{
    /// <summary>
    /// One calculated-value rule, keyed by the cost code fields, column group and calculation
    /// category.
    /// </summary>
    public class NumericalCalculatedTorravio
    {
        /// <summary>
        /// 科目コード
        /// </summary>
        public string 科目コード { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        public string 細目コード { get; set; }

        /// <summary>
        /// 設備大項目
        /// </summary>
        public string 設備大項目 { get; set; }

        /// <summary>
        /// 列グループNo
        /// </summary>
        public int 列グループNo { get; set; }

        /// <summary>
        /// 算出処理区分
        /// </summary>
        public int 算出処理区分 { get; set; }

        /// <summary>
        /// 掛け率コード下限1
        /// </summary>
        public string 掛け率コード下限1 { get; set; }

        /// <summary>
        /// 掛け率コード上限1
        /// </summary>
        public string 掛け率コード上限1 { get; set; }

        /// <summary>
        /// 掛け率コード下限2
        /// </summary>
        public string 掛け率コード下限2 { get; set; }

        /// <summary>
        /// 掛け率コード上限2
        /// </summary>
        public string 掛け率コード上限2 { get; set; }

        /// <summary>
        /// 算出数値
        /// </summary>
        public decimal? 算出数値 { get; set; }

        /// <summary>
        /// 経費
        /// </summary>
        public decimal? 経費 { get; set; }
    }
}
