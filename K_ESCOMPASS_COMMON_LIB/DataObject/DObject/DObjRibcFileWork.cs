namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// RibcFileWork
    /// </summary>
    [System.Serializable]
    public partial class DObjRibcFileWork
    {
        /// <summary>
        /// BESHIKAISOキー
        /// </summary>
        public string BESHIKAISO_KEY { get; set; }

        /// <summary>
        /// 備考名称
        /// </summary>
        public string BIKO_NM { get; set; }

        /// <summary>
        /// 備考名称2
        /// </summary>
        public string BIKO_NM_2 { get; set; }

        /// <summary>
        /// 備考名称3
        /// </summary>
        public string BIKO_NM_3 { get; set; }

        /// <summary>
        /// Beshi親Linkキー
        /// </summary>
        public string BeshiOyaLinkKey { get; set; }

        /// <summary>
        /// Chu科目名称
        /// </summary>
        public string ChuKamokuNm { get; set; }

        /// <summary>
        /// Delflg
        /// </summary>
        public bool Del_flg { get; set; }

        /// <summary>
        /// DispNo
        /// </summary>
        public int Disp_No { get; set; }

        /// <summary>
        /// ErrorSu
        /// </summary>
        public int Error_Su { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public int Gyo_No { get; set; }

        /// <summary>
        /// 規格名称
        /// </summary>
        public string KIKAKU_NM { get; set; }

        /// <summary>
        /// 規格名称2
        /// </summary>
        public string KIKAKU_NM_2 { get; set; }

        /// <summary>
        /// 規格名称3
        /// </summary>
        public string KIKAKU_NM_3 { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal? KINGAKU { get; set; }

        /// <summary>
        /// KaisoNo
        /// </summary>
        public int? Kaiso_No { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        public string KamokuNm { get; set; }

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
        /// KinUchiKbn
        /// </summary>
        public int? Kin_Uchi_Kbn { get; set; }

        /// <summary>
        /// 種別名称
        /// </summary>
        public string SHUBETSU_NM { get; set; }

        /// <summary>
        /// SHUKEIKAISO名称1
        /// </summary>
        public string SHUKEIKAISO_NM_1 { get; set; }

        /// <summary>
        /// SHUKEIKAISO名称2
        /// </summary>
        public string SHUKEIKAISO_NM_2 { get; set; }

        /// <summary>
        /// SHUKEIKAISO名称3
        /// </summary>
        public string SHUKEIKAISO_NM_3 { get; set; }

        /// <summary>
        /// SHUKEIKAISO名称4
        /// </summary>
        public string SHUKEIKAISO_NM_4 { get; set; }

        /// <summary>
        /// 数量SU
        /// </summary>
        public decimal? SURYO_SU { get; set; }

        /// <summary>
        /// ShubetsuKbn
        /// </summary>
        public int? Shubetsu_Kbn { get; set; }

        /// <summary>
        /// 種目名称
        /// </summary>
        public string ShumokuNm { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        public string TANI_NM { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        public decimal? TANKA { get; set; }

        /// <summary>
        /// TekiyoGyoFlg
        /// </summary>
        public bool Tekiyo_Gyo_Flg { get; set; }

        /// <summary>
        /// UchiwakeMeisai
        /// </summary>
        public int Uchiwake_Meisai { get; set; }

        /// <summary>
        /// 材料名称
        /// </summary>
        public string ZAIRYO_NM { get; set; }

        /// <summary>
        /// ZokuseiKbn
        /// </summary>
        public int? Zokusei_Kbn { get; set; }

        /// <summary>
        /// sheet名称
        /// </summary>
        public string sheetMeisho { get; set; }
    }
}
