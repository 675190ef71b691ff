namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// ExcelFileWork
    /// </summary>
    public partial class DObjExcelFileWork
    {
        /// <summary>
        /// 備考
        /// </summary>
        public string Biko { get; set; }

        /// <summary>
        /// 部位
        /// </summary>
        public string Bui { get; set; }

        /// <summary>
        /// Bukkenコード
        /// </summary>
        public string BukkenCd { get; set; }

        /// <summary>
        /// Data区分
        /// </summary>
        public string DataKbn { get; set; }

        /// <summary>
        /// DefGu区分
        /// </summary>
        public string DefGuKbn { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        public int? DispNo { get; set; }

        /// <summary>
        /// 読み込んだファイルの状態 (取込前の確認に使う)
        /// </summary>
        // No caller shows the numbers: numbered from 1, so a row whose state nobody set (0) matches neither.
        public enum FILE_STATES
        {
            /// <summary>同じシート番号に名称が記載されている</summary>
            EXCEL_MEISHO_SAMESHEETNO = 1,

            /// <summary>参照名称が表の外にある</summary>
            EXCEL_REFMEISHO_OVERTABLE = 2,
        }

        /// <summary>
        /// FileState
        /// </summary>
        public FILE_STATES FileState { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public object GyoNo { get; set; }

        /// <summary>
        /// GyoZokusei
        /// </summary>
        public string GyoZokusei { get; set; }

        /// <summary>
        /// KariMeisaiNo
        /// </summary>
        public long? Kari_Meisai_No { get; set; }

        /// <summary>
        /// KariOyaMeisaiNo
        /// </summary>
        public long? Kari_Oya_Meisai_No { get; set; }

        /// <summary>
        /// KariOyaUchiwakeNo
        /// </summary>
        public long? Kari_Oya_Uchiwake_No { get; set; }

        /// <summary>
        /// KariUchiwakeNo
        /// </summary>
        public long? Kari_Uchiwake_No { get; set; }

        /// <summary>
        /// KeiKbn
        /// </summary>
        public int? Kei_Kbn { get; set; }

        /// <summary>
        /// Kigo
        /// </summary>
        public string Kigo { get; set; }

        /// <summary>
        /// KinUchiKbn
        /// </summary>
        public int Kin_Uchi_Kbn { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal? Kingaku { get; set; }

        /// <summary>
        /// 金額Ue
        /// </summary>
        public string KingakuUe { get; set; }

        /// <summary>
        /// MakerTeika
        /// </summary>
        public decimal? MakerTeika { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Meisho { get; set; }

        /// <summary>
        /// 親UniqueNo
        /// </summary>
        public int? OyaUniqueNo { get; set; }

        /// <summary>
        /// SameSheetNo名称
        /// </summary>
        public object SameSheetNoMeisho { get; set; }

        /// <summary>
        /// Sekisan備考
        /// </summary>
        public string SekisanBiko { get; set; }

        /// <summary>
        /// SheetNo
        /// </summary>
        public object SheetNo { get; set; }

        /// <summary>
        /// ShubetsuKbn
        /// </summary>
        public int Shubetsu_Kbn { get; set; }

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
        /// 単価Ue
        /// </summary>
        public string TankaUe { get; set; }

        /// <summary>
        /// Teika
        /// </summary>
        public decimal? Teika { get; set; }

        /// <summary>
        /// 摘要1
        /// </summary>
        public string Tekiyo1 { get; set; }

        /// <summary>
        /// 摘要2
        /// </summary>
        public string Tekiyo2 { get; set; }

        /// <summary>
        /// 摘要3
        /// </summary>
        public string Tekiyo3 { get; set; }

        /// <summary>
        /// TekiyoGyoFlg
        /// </summary>
        public bool Tekiyo_Gyo_Flg { get; set; }

        /// <summary>
        /// UchiwakeMeisai
        /// </summary>
        public int? Uchiwake_Meisai { get; set; }

        /// <summary>
        /// UniqueNo
        /// </summary>
        public int? UniqueNo { get; set; }

        /// <summary>
        /// ZokuseiKbn
        /// </summary>
        public int Zokusei_Kbn { get; set; }
    }
}
