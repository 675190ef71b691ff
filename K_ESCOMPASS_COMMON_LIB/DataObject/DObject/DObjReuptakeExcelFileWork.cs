namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// ReuptakeExcelFileWork
    /// </summary>
    public partial class DObjReuptakeExcelFileWork : DObjCp3ExcelFileWork
    {
        /// <summary>
        /// GyoIDNo
        /// </summary>
        public string GyoIdNo { get; set; }

        /// <summary>
        /// 単価1Kaiso1
        /// </summary>
        public string Tanka1Kaiso1 { get; set; }

        /// <summary>
        /// 単価1Kaiso10
        /// </summary>
        public string Tanka1Kaiso10 { get; set; }

        /// <summary>
        /// 単価1Kaiso11
        /// </summary>
        public string Tanka1Kaiso11 { get; set; }

        /// <summary>
        /// 単価1Kaiso12
        /// </summary>
        public string Tanka1Kaiso12 { get; set; }

        /// <summary>
        /// 単価1Kaiso13
        /// </summary>
        public string Tanka1Kaiso13 { get; set; }

        /// <summary>
        /// 単価1Kaiso14
        /// </summary>
        public string Tanka1Kaiso14 { get; set; }

        /// <summary>
        /// 単価1Kaiso15
        /// </summary>
        public string Tanka1Kaiso15 { get; set; }

        /// <summary>
        /// 単価1Kaiso2
        /// </summary>
        public string Tanka1Kaiso2 { get; set; }

        /// <summary>
        /// 単価1Kaiso3
        /// </summary>
        public string Tanka1Kaiso3 { get; set; }

        /// <summary>
        /// 単価1Kaiso4
        /// </summary>
        public string Tanka1Kaiso4 { get; set; }

        /// <summary>
        /// 単価1Kaiso5
        /// </summary>
        public string Tanka1Kaiso5 { get; set; }

        /// <summary>
        /// 単価1Kaiso6
        /// </summary>
        public string Tanka1Kaiso6 { get; set; }

        /// <summary>
        /// 単価1Kaiso7
        /// </summary>
        public string Tanka1Kaiso7 { get; set; }

        /// <summary>
        /// 単価1Kaiso8
        /// </summary>
        public string Tanka1Kaiso8 { get; set; }

        /// <summary>
        /// 単価1Kaiso9
        /// </summary>
        public string Tanka1Kaiso9 { get; set; }

        /// <summary>
        /// 単価1Kg
        /// </summary>
        public decimal? Tanka1Kg { get; set; }

        /// <summary>
        /// 単価1備考
        /// </summary>
        public string Tanka1Biko { get; set; }

        /// <summary>
        /// 単価2備考
        /// </summary>
        public string Tanka2Biko { get; set; }

        /// <summary>
        /// 外部部材コード
        /// </summary>
        public string GaibuBuzaiCd { get; set; }

        /// <summary>
        /// 基準単価
        /// </summary>
        public decimal? KijunTanka { get; set; }

        /// <summary>
        /// 単価定価
        /// </summary>
        public decimal? TankaTeika { get; set; }

        /// <summary>
        /// 基準金額
        /// </summary>
        public decimal? KijunKg { get; set; }

        /// <summary>
        /// 単価1規格名称下
        /// </summary>
        public string Tanka1KikakuNmShita { get; set; }

        /// <summary>
        /// 単価1明細名称下
        /// </summary>
        public string Tanka1MeisaiNmShita { get; set; }

        /// <summary>
        /// 単価1Su
        /// </summary>
        public decimal? Tanka1Su { get; set; }

        /// <summary>
        /// 単価1単位名称
        /// </summary>
        public string Tanka1TaniNm { get; set; }

        /// <summary>
        /// 単価1単価
        /// </summary>
        public decimal? Tanka1Tanka { get; set; }

        /// <summary>
        /// 単価2Kg
        /// </summary>
        public decimal? Tanka2Kg { get; set; }

        /// <summary>
        /// 単価2Su
        /// </summary>
        public decimal? Tanka2Su { get; set; }

        /// <summary>
        /// 単価2単位名称
        /// </summary>
        public string Tanka2TaniNm { get; set; }

        /// <summary>
        /// 単価2単価
        /// </summary>
        public decimal? Tanka2Tanka { get; set; }

        /// <summary>
        /// ZokuseiStr
        /// </summary>
        public string ZokuseiStr { get; set; }
    }
}
