namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// CinetFileWorkV1
    /// </summary>
    [System.Serializable]
    public partial class DObjCinetFileWorkV1
    {
        /// <summary>
        /// CIN1200明細コード
        /// </summary>
        public string CIN_1200_MEISAI_CD { get; set; }

        /// <summary>
        /// CIN1213品名名称
        /// </summary>
        public string CIN_1213_HINMEI_NM { get; set; }

        /// <summary>
        /// CIN1214規格SHIYO摘要名称
        /// </summary>
        public string CIN_1214_KIKAKU_SHIYO_TEKIYO_NM { get; set; }

        /// <summary>
        /// CIN1218明細SU
        /// </summary>
        public decimal? CIN_1218_MEISAI_SU { get; set; }

        /// <summary>
        /// CIN1219明細SU単位
        /// </summary>
        public string CIN_1219_MEISAI_SU_TANI { get; set; }

        /// <summary>
        /// CIN1222単価
        /// </summary>
        public decimal? CIN_1222_TANKA { get; set; }

        /// <summary>
        /// CIN1223明細KG
        /// </summary>
        public decimal? CIN_1223_MEISAI_KG { get; set; }

        /// <summary>
        /// CIN1251MEISAIBETSU備考
        /// </summary>
        public string CIN_1251_MEISAIBETSU_BIKO { get; set; }

        /// <summary>
        /// CIN1279KENSETSUSHIKIZAIコード
        /// </summary>
        public string CIN_1279_KENSETSU_SHIKIZAI_CD { get; set; }

        /// <summary>
        /// CIN1288明細ZOKUSEIコード
        /// </summary>
        public string CIN_1288_MEISAI_ZOKUSEI_CD { get; set; }

        /// <summary>
        /// CIN1289HOJO明細コード
        /// </summary>
        public string CIN_1289_HOJO_MEISAI_CD { get; set; }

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
        /// Kaiso
        /// </summary>
        public int? Kaiso { get; set; }

        /// <summary>
        /// KariMeisaiNo
        /// </summary>
        public int Kari_Meisai_No { get; set; }

        /// <summary>
        /// KariOyaMeisaiNo
        /// </summary>
        public int? Kari_Oya_Meisai_No { get; set; }

        /// <summary>
        /// KariOyaUchiwakeNo
        /// </summary>
        public int? Kari_Oya_Uchiwake_No { get; set; }

        /// <summary>
        /// KariUchiwakeNo
        /// </summary>
        public int? Kari_Uchiwake_No { get; set; }

        /// <summary>
        /// KeiKbn
        /// </summary>
        public int? Kei_Kbn { get; set; }

        /// <summary>
        /// KinUchiKbn
        /// </summary>
        public int? Kin_Uchi_Kbn { get; set; }

        /// <summary>
        /// ShubetsuKbn
        /// </summary>
        public int Shubetsu_Kbn { get; set; }

        /// <summary>
        /// TekiyoGyoFlg
        /// </summary>
        public bool Tekiyo_Gyo_Flg { get; set; }

        /// <summary>
        /// TsuikaGyoFlg
        /// </summary>
        public bool Tsuika_Gyo_Flg { get; set; }

        /// <summary>
        /// UchiwakeMeisai
        /// </summary>
        public int Uchiwake_Meisai { get; set; }

        /// <summary>
        /// ZokuseiKbn
        /// </summary>
        public int? Zokusei_Kbn { get; set; }
    }
}
