namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積ShuyakuInf
    /// </summary>
    public partial class DObjMitsumoriShuyakuInf
    {
        /// <summary>
        /// 表示No
        /// </summary>
        public int? dispNo { get; set; }

        /// <summary>
        /// kaisenbetsu区分
        /// </summary>
        public string kaisenbetsuKbn { get; set; }

        /// <summary>
        /// kigo名称
        /// </summary>
        public string kigoNm { get; set; }

        /// <summary>
        /// kinUchi区分
        /// </summary>
        public int? kinUchiKbn { get; set; }

        /// <summary>
        /// kingakutaishogai名称
        /// </summary>
        public string kingakutaishogaiNm { get; set; }

        /// <summary>
        /// kosu
        /// </summary>
        public decimal? kosu { get; set; }

        /// <summary>
        /// maker名称
        /// </summary>
        public string makerNm { get; set; }

        /// <summary>
        /// 明細Kg
        /// </summary>
        public decimal? meisaiKg { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        public string meisaiNm { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        public long? meisaiNo { get; set; }

        /// <summary>
        /// 明細Su
        /// </summary>
        public decimal? meisaiSu { get; set; }

        /// <summary>
        /// 明細Tn
        /// </summary>
        public decimal? meisaiTn { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        public string meishoCd { get; set; }

        /// <summary>
        /// mototeikbn
        /// </summary>
        public int? mototeikbn { get; set; }

        /// <summary>
        /// oyameisaiNo
        /// </summary>
        public int? oya_meisaiNo { get; set; }

        /// <summary>
        /// sekeiSu
        /// </summary>
        public decimal? sekeiSu { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        public string taniNm { get; set; }

        /// <summary>
        /// teikaKg
        /// </summary>
        public string teikaKg { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        public string tekiyoCd { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        public long? uchiwakeNo { get; set; }
    }
}
