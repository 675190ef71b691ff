namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// CompassFileWorkHD
    /// </summary>
    public partial class DObjCompassFileWorkHD
    {
        /// <summary>
        /// BESHI明細TITLE
        /// </summary>
        public string BESHI_MEISAI_TITLE { get; set; }

        /// <summary>
        /// ErrorSu
        /// </summary>
        public int Error_Su { get; set; }

        /// <summary>
        /// FILE名称
        /// </summary>
        public string FILE_NM { get; set; }

        /// <summary>
        /// GAIBUKEIGYO名称
        /// </summary>
        public string GAIBU_KEIGYO_NM { get; set; }

        /// <summary>
        /// KAISO1HYOGENMAE
        /// </summary>
        public string KAISO1_HYOGEN_MAE { get; set; }

        /// <summary>
        /// KAISO2HYOGENATO
        /// </summary>
        public string KAISO2_HYOGEN_ATO { get; set; }

        /// <summary>
        /// 工事名称
        /// </summary>
        public string KOJI_NM { get; set; }

        /// <summary>
        /// NAIBUKEIGYO名称
        /// </summary>
        public string NAIBU_KEIGYO_NM { get; set; }

        /// <summary>
        /// 値引1
        /// </summary>
        public decimal? NEBIKI_1 { get; set; }

        /// <summary>
        /// 値引2
        /// </summary>
        public decimal? NEBIKI_2 { get; set; }

        /// <summary>
        /// 値引3
        /// </summary>
        public decimal? NEBIKI_3 { get; set; }

        /// <summary>
        /// 値引4
        /// </summary>
        public decimal? NEBIKI_4 { get; set; }

        /// <summary>
        /// SHOHIZEIGYOIRO
        /// </summary>
        public string SHOHIZEI_GYO_IRO { get; set; }

        /// <summary>
        /// SHOHIZEIGYO名称
        /// </summary>
        public string SHOHIZEI_GYO_NM { get; set; }

        /// <summary>
        /// TEISHUTSUSAKI
        /// </summary>
        public string TEISHUTSU_SAKI { get; set; }

        /// <summary>
        /// TOTALMOKUHYOKG1
        /// </summary>
        public decimal? TOTAL_MOKUHYO_KG_1 { get; set; }

        /// <summary>
        /// TOTALMOKUHYOKG2
        /// </summary>
        public decimal? TOTAL_MOKUHYO_KG_2 { get; set; }

        /// <summary>
        /// TOTALMOKUHYOKG3
        /// </summary>
        public decimal? TOTAL_MOKUHYO_KG_3 { get; set; }

        /// <summary>
        /// TOTALMOKUHYOKG4
        /// </summary>
        public decimal? TOTAL_MOKUHYO_KG_4 { get; set; }
    }
}
