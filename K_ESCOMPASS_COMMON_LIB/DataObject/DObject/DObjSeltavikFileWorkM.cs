namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// SeltavikFileWorkM
    /// </summary>
    [System.Serializable]
    public partial class DObjSeltavikFileWorkM
    {
        /// <summary>
        /// 部位
        /// </summary>
        public string Bui { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        public int DispNo { get; set; }

        /// <summary>
        /// Gen数量ShikiD
        /// </summary>
        public string GenSuryoShikiD { get; set; }

        /// <summary>
        /// Gen数量ShikiU
        /// </summary>
        public string GenSuryoShikiU { get; set; }

        /// <summary>
        /// Gen単価ShikiD
        /// </summary>
        public string GenTankaShikiD { get; set; }

        /// <summary>
        /// Gen単価ShikiU
        /// </summary>
        public string GenTankaShikiU { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public int GyoNo { get; set; }

        /// <summary>
        /// HasError
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// 端数調整コードD
        /// </summary>
        public string HasuChoseiCdD { get; set; }

        /// <summary>
        /// 端数調整コードU
        /// </summary>
        public string HasuChoseiCdU { get; set; }

        /// <summary>
        /// Kaisoコード0
        /// </summary>
        public string KaisoCd0 { get; set; }

        /// <summary>
        /// Kaisoレベル
        /// </summary>
        public int KaisoLevel { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        public int KeiKbn { get; set; }

        /// <summary>
        /// 規格
        /// </summary>
        public string Kikaku { get; set; }

        /// <summary>
        /// KinUchi区分
        /// </summary>
        public int KinUchiKbn { get; set; }

        /// <summary>
        /// 金額D
        /// </summary>
        public decimal? KingakuD { get; set; }

        /// <summary>
        /// 金額U
        /// </summary>
        public decimal? KingakuU { get; set; }

        /// <summary>
        /// Koban
        /// </summary>
        public string Koban { get; set; }

        /// <summary>
        /// KobanNashiフラグ
        /// </summary>
        public bool KobanNashiFlg { get; set; }

        /// <summary>
        /// Komoku名称
        /// </summary>
        public string KomokuNm { get; set; }

        /// <summary>
        /// Komokuタイプ
        /// </summary>
        public int KomokuType { get; set; }

        /// <summary>
        /// Marume区分D
        /// </summary>
        public int? MarumeKbnD { get; set; }

        /// <summary>
        /// Marume区分U
        /// </summary>
        public int? MarumeKbnU { get; set; }

        /// <summary>
        /// MarumeKeta区分D
        /// </summary>
        public int? MarumeKetaKbnD { get; set; }

        /// <summary>
        /// MarumeKeta区分U
        /// </summary>
        public int? MarumeKetaKbnU { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        public long MeisaiNo { get; set; }

        /// <summary>
        /// Other1
        /// </summary>
        public string Other1 { get; set; }

        /// <summary>
        /// Other2
        /// </summary>
        public string Other2 { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        public long? OyaUchiwakeNo { get; set; }

        /// <summary>
        /// 下Kaisoフラグ
        /// </summary>
        public bool ShitaKaisoFlg { get; set; }

        /// <summary>
        /// 種別区分
        /// </summary>
        public int? ShubetsuKbn { get; set; }

        /// <summary>
        /// 数量D
        /// </summary>
        public decimal? SuryoD { get; set; }

        /// <summary>
        /// 数量Marume単位U
        /// </summary>
        public decimal? SuryoMarumeTaniU { get; set; }

        /// <summary>
        /// 数量RtD
        /// </summary>
        public decimal? SuryoRtD { get; set; }

        /// <summary>
        /// 数量RtU
        /// </summary>
        public decimal? SuryoRtU { get; set; }

        /// <summary>
        /// 数量U
        /// </summary>
        public decimal? SuryoU { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 単価D
        /// </summary>
        public decimal? TankaD { get; set; }

        /// <summary>
        /// 単価Marume単位U
        /// </summary>
        public decimal? TankaMarumeTaniU { get; set; }

        /// <summary>
        /// 単価RtD
        /// </summary>
        public decimal? TankaRtD { get; set; }

        /// <summary>
        /// 単価RtU
        /// </summary>
        public decimal? TankaRtU { get; set; }

        /// <summary>
        /// 単価U
        /// </summary>
        public decimal? TankaU { get; set; }

        /// <summary>
        /// 摘要Downer
        /// </summary>
        public string TekiyoDowner { get; set; }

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
        public int? ZokuseiKbn { get; set; }

        /// <summary>
        /// 規格も含めて、行の記載項目 (部位・項目名・規格・単位・摘要・その他・式・数量・単価・金額) がすべて空白か
        /// </summary>
        /// <param name="comment2Sonota1">true: コメント2 をその他1 から取る (その他1 を見る)、false: その他2 を見る</param>
        public bool IsBlank(bool comment2Sonota1)
        {
            return this.IsBlankExceptKikaku(comment2Sonota1) && string.IsNullOrEmpty(this.Kikaku);
        }

        /// <summary>
        /// 規格を除いて、行の記載項目がすべて空白か
        /// </summary>
        /// <param name="comment2Sonota1">true: コメント2 をその他1 から取る (その他1 を見る)、false: その他2 を見る</param>
        public bool IsBlankExceptKikaku(bool comment2Sonota1)
        {
            string other = comment2Sonota1 ? this.Other1 : this.Other2;
            return string.IsNullOrEmpty(this.Bui)
                && string.IsNullOrEmpty(this.KomokuNm)
                && string.IsNullOrEmpty(this.Tani)
                && string.IsNullOrEmpty(this.TekiyoDowner)
                && string.IsNullOrEmpty(other)
                && string.IsNullOrEmpty(this.GenSuryoShikiU)
                && string.IsNullOrEmpty(this.GenSuryoShikiD)
                && string.IsNullOrEmpty(this.GenTankaShikiU)
                && string.IsNullOrEmpty(this.GenTankaShikiD)
                && this.SuryoU == null && this.TankaU == null && this.KingakuU == null
                && this.SuryoD == null && this.TankaD == null && this.KingakuD == null;
        }
    }
}
