namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// Cp3ExcelFileWork
    /// </summary>
    public partial class DObjCp3ExcelFileWork
    {
        /// <summary>
        /// 備考2
        /// </summary>
        public string Biko2 { get; set; }

        /// <summary>
        /// 備考3
        /// </summary>
        public string Biko3 { get; set; }

        /// <summary>
        /// 備考下
        /// </summary>
        public string BikoShita { get; set; }

        /// <summary>
        /// 備考Ue
        /// </summary>
        public string BikoUe { get; set; }

        /// <summary>
        /// Bugakari
        /// </summary>
        public string Bugakari { get; set; }

        /// <summary>
        /// 部位
        /// </summary>
        public string Bui { get; set; }

        /// <summary>
        /// DefGu区分
        /// </summary>
        public string DefGuKbn { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        public int DispNo { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public int GyoNo { get; set; }

        /// <summary>
        /// Kaiso1
        /// </summary>
        public string Kaiso1 { get; set; }

        /// <summary>
        /// Kaiso10
        /// </summary>
        public string Kaiso10 { get; set; }

        /// <summary>
        /// Kaiso11
        /// </summary>
        public string Kaiso11 { get; set; }

        /// <summary>
        /// Kaiso12
        /// </summary>
        public string Kaiso12 { get; set; }

        /// <summary>
        /// Kaiso13
        /// </summary>
        public string Kaiso13 { get; set; }

        /// <summary>
        /// Kaiso14
        /// </summary>
        public string Kaiso14 { get; set; }

        /// <summary>
        /// Kaiso15
        /// </summary>
        public string Kaiso15 { get; set; }

        /// <summary>
        /// Kaiso2
        /// </summary>
        public string Kaiso2 { get; set; }

        /// <summary>
        /// Kaiso3
        /// </summary>
        public string Kaiso3 { get; set; }

        /// <summary>
        /// Kaiso4
        /// </summary>
        public string Kaiso4 { get; set; }

        /// <summary>
        /// Kaiso5
        /// </summary>
        public string Kaiso5 { get; set; }

        /// <summary>
        /// Kaiso6
        /// </summary>
        public string Kaiso6 { get; set; }

        /// <summary>
        /// Kaiso7
        /// </summary>
        public string Kaiso7 { get; set; }

        /// <summary>
        /// Kaiso8
        /// </summary>
        public string Kaiso8 { get; set; }

        /// <summary>
        /// Kaiso9
        /// </summary>
        public string Kaiso9 { get; set; }

        /// <summary>
        /// Kaisoレベル
        /// </summary>
        public int? KaisoLevel { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        public int? KeiKbn { get; set; }

        /// <summary>
        /// Kigo
        /// </summary>
        public string Kigo { get; set; }

        /// <summary>
        /// 規格下
        /// </summary>
        public string KikakuShita { get; set; }

        /// <summary>
        /// 規格Ue
        /// </summary>
        public string KikakuUe { get; set; }

        /// <summary>
        /// KinUchi区分
        /// </summary>
        public int KinUchiKbn { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal? Kingaku { get; set; }

        /// <summary>
        /// 工費種別
        /// </summary>
        public string KohiShubetsu { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        public long MeisaiNo { get; set; }

        /// <summary>
        /// 名称下
        /// </summary>
        public string MeishoShita { get; set; }

        /// <summary>
        /// 名称Ue
        /// </summary>
        public string MeishoUe { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        public long? OyaUchiwakeNo { get; set; }

        /// <summary>
        /// 種別区分
        /// </summary>
        public int ShubetsuKbn { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal? Suryo { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal? Tanka { get; set; }

        /// <summary>
        /// Tei掛率コード
        /// </summary>
        public decimal? TeiKakeritsuCd { get; set; }

        /// <summary>
        /// Teika
        /// </summary>
        public string Teika { get; set; }

        /// <summary>
        /// 摘要Gyoフラグ
        /// </summary>
        public bool TekiyoGyoFlg { get; set; }

        /// <summary>
        /// 内訳明細
        /// </summary>
        public int UchiwakeMeisai { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        public long? UchiwakeNo { get; set; }

        /// <summary>
        /// Zokusei区分
        /// </summary>
        public int ZokuseiKbn { get; set; }
    }
}
