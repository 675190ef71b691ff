namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// SeltavikFileWorkB
    /// </summary>
    public class DObjSeltavikFileWorkB
    {
        /// <summary>
        /// 備考
        /// </summary>
        public string Biko { get; set; }

        /// <summary>
        /// HoteiYukaMenseki
        /// </summary>
        public decimal? HoteiYukaMenseki { get; set; }

        /// <summary>
        /// Jv区分
        /// </summary>
        public string JvKbn { get; set; }

        /// <summary>
        /// KaisuChijo
        /// </summary>
        public decimal? KaisuChijo { get; set; }

        /// <summary>
        /// KaisuChika
        /// </summary>
        public decimal? KaisuChika { get; set; }

        /// <summary>
        /// KaisuToya
        /// </summary>
        public decimal? KaisuToya { get; set; }

        /// <summary>
        /// KenchikuMenseki
        /// </summary>
        public decimal? KenchikuMenseki { get; set; }

        /// <summary>
        /// 工事Basho1
        /// </summary>
        public string KojiBasho1 { get; set; }

        /// <summary>
        /// 工事物件
        /// </summary>
        public string KojiBuken { get; set; }

        /// <summary>
        /// 工事物件管理コード
        /// </summary>
        public string KojiBukenKanriCd { get; set; }

        /// <summary>
        /// 工事End日付
        /// </summary>
        public string KojiEndDate { get; set; }

        /// <summary>
        /// 工事Kikan
        /// </summary>
        public string KojiKikan { get; set; }

        /// <summary>
        /// 工事名称
        /// </summary>
        public string KojiMeisho { get; set; }

        /// <summary>
        /// 工事Setsumei
        /// </summary>
        public string KojiSetsumei { get; set; }

        /// <summary>
        /// 工事Start日付
        /// </summary>
        public string KojiStartDate { get; set; }

        /// <summary>
        /// KozoHoshiki
        /// </summary>
        public string KozoHoshiki { get; set; }

        /// <summary>
        /// Kozo種別
        /// </summary>
        public string KozoShubetsu { get; set; }

        /// <summary>
        /// Kui工事Shurui
        /// </summary>
        public string KuiKojiShurui { get; set; }

        /// <summary>
        /// MainYoto
        /// </summary>
        public string MainYoto { get; set; }

        /// <summary>
        /// SekeiJimusho
        /// </summary>
        public string SekeiJimusho { get; set; }

        /// <summary>
        /// ShikichiMenseki
        /// </summary>
        public decimal? ShikichiMenseki { get; set; }

        /// <summary>
        /// Shiyo
        /// </summary>
        public string Shiyo { get; set; }

        /// <summary>
        /// 種別1
        /// </summary>
        public string Shubetsu1 { get; set; }

        /// <summary>
        /// 種別KanMin
        /// </summary>
        public string ShubetsuKanMin { get; set; }

        /// <summary>
        /// Tantosha
        /// </summary>
        public string Tantosha { get; set; }

        /// <summary>
        /// Teishutsuフラグ
        /// </summary>
        public bool TeishutsuFlg { get; set; }

        /// <summary>
        /// Tokushu工事
        /// </summary>
        public string TokushuKoji { get; set; }
    }
}
