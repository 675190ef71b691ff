namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// BcsFileWork
    /// </summary>
    [System.Serializable]
    public partial class DObjBcsFileWork
    {
        /// <summary>
        /// BESHIBUNBO
        /// </summary>
        public decimal? BESHI_BUNBO { get; set; }

        /// <summary>
        /// 備考下名称
        /// </summary>
        public string BIKO_SHITA_NM { get; set; }

        /// <summary>
        /// 備考下名称2
        /// </summary>
        public string BIKO_SHITA_NM_2 { get; set; }

        /// <summary>
        /// 備考UE名称
        /// </summary>
        public string BIKO_UE_NM { get; set; }

        /// <summary>
        /// 備考UE名称2
        /// </summary>
        public string BIKO_UE_NM_2 { get; set; }

        /// <summary>
        /// 部位KUBNコード
        /// </summary>
        public string BUI_KUBN_CD { get; set; }

        /// <summary>
        /// COMMENT1下
        /// </summary>
        public string COMMENT1_SHITA { get; set; }

        /// <summary>
        /// COMMENT1UE
        /// </summary>
        public string COMMENT1_UE { get; set; }

        /// <summary>
        /// COMMENT2下
        /// </summary>
        public string COMMENT2_SHITA { get; set; }

        /// <summary>
        /// COMMENT2UE
        /// </summary>
        public string COMMENT2_UE { get; set; }

        /// <summary>
        /// DispNo
        /// </summary>
        public int? Disp_No { get; set; }

        /// <summary>
        /// ErrorSu
        /// </summary>
        public int Error_Su { get; set; }

        /// <summary>
        /// GYOSHUコード
        /// </summary>
        public string GYOSHU_CD { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public int? Gyo_No { get; set; }

        /// <summary>
        /// KAISONO1
        /// </summary>
        public int? KAISO_NO1 { get; set; }

        /// <summary>
        /// KAISONO2
        /// </summary>
        public int? KAISO_NO2 { get; set; }

        /// <summary>
        /// KAISONO3
        /// </summary>
        public int? KAISO_NO3 { get; set; }

        /// <summary>
        /// KAISONO4
        /// </summary>
        public int? KAISO_NO4 { get; set; }

        /// <summary>
        /// KAISONO5
        /// </summary>
        public int? KAISO_NO5 { get; set; }

        /// <summary>
        /// KAISONO6
        /// </summary>
        public int? KAISO_NO6 { get; set; }

        /// <summary>
        /// KAISONO7
        /// </summary>
        public int? KAISO_NO7 { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        public string KAMOKU_CODE { get; set; }

        /// <summary>
        /// KENSETSUSHIKIZAIコード
        /// </summary>
        public string KENSETSU_SHIKIZAI_CD { get; set; }

        /// <summary>
        /// KOSHO名称
        /// </summary>
        public string KOSHO_NM { get; set; }

        /// <summary>
        /// KOSHO名称2
        /// </summary>
        public string KOSHO_NM_2 { get; set; }

        /// <summary>
        /// 工種科目コード
        /// </summary>
        public string KOSHU_KAMOKU_CD { get; set; }

        /// <summary>
        /// KariMeisaiNo
        /// </summary>
        public int? Kari_Meisai_No { get; set; }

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
        public int Kei_Kbn { get; set; }

        /// <summary>
        /// KinUchiKbn
        /// </summary>
        public int? Kin_Uchi_Kbn { get; set; }

        /// <summary>
        /// 金額
        /// </summary>
        public decimal? Kingaku { get; set; }

        /// <summary>
        /// 明細CD1
        /// </summary>
        public int? MEISAI_CD1 { get; set; }

        /// <summary>
        /// 明細CD2
        /// </summary>
        public int? MEISAI_CD2 { get; set; }

        /// <summary>
        /// 明細CD3
        /// </summary>
        public int? MEISAI_CD3 { get; set; }

        /// <summary>
        /// 明細CD4
        /// </summary>
        public int? MEISAI_CD4 { get; set; }

        /// <summary>
        /// 明細CD5
        /// </summary>
        public int? MEISAI_CD5 { get; set; }

        /// <summary>
        /// 明細CD6
        /// </summary>
        public int? MEISAI_CD6 { get; set; }

        /// <summary>
        /// 名称下名称
        /// </summary>
        public string MEISHO_SHITA_NM { get; set; }

        /// <summary>
        /// 名称UE名称
        /// </summary>
        public string MEISHO_UE_NM { get; set; }

        /// <summary>
        /// OyaGyoNo
        /// </summary>
        public int? Oya_Gyo_No { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        public string SAIMOKU_CODE { get; set; }

        /// <summary>
        /// SEKEIKIGO
        /// </summary>
        public string SEKEI_KIGO { get; set; }

        /// <summary>
        /// SHIWAKE区分
        /// </summary>
        public string SHIWAKE_KBN { get; set; }

        /// <summary>
        /// SHIYO下名称
        /// </summary>
        public string SHIYO_SHITA_NM { get; set; }

        /// <summary>
        /// SHIYOUE名称
        /// </summary>
        public string SHIYO_UE_NM { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        public string SHUMOKU_CODE { get; set; }

        /// <summary>
        /// SONo
        /// </summary>
        public int? SO_NO { get; set; }

        /// <summary>
        /// SUBSETVERSION
        /// </summary>
        public string SUBSET_VERSION { get; set; }

        /// <summary>
        /// 数量SU
        /// </summary>
        public decimal? SURYO_SU { get; set; }

        /// <summary>
        /// 数量SU2
        /// </summary>
        public decimal? SURYO_SU_2 { get; set; }

        /// <summary>
        /// ShubetsuKbn
        /// </summary>
        public int? Shubetsu_Kbn { get; set; }

        /// <summary>
        /// 単価掛率
        /// </summary>
        public decimal? TANKA_KAKERITSU { get; set; }

        /// <summary>
        /// 単価TN
        /// </summary>
        public decimal? TANKA_TN { get; set; }

        /// <summary>
        /// 単価TN2
        /// </summary>
        public decimal? TANKA_TN_2 { get; set; }

        /// <summary>
        /// TEIKA
        /// </summary>
        public string TEIKA { get; set; }

        /// <summary>
        /// TOSHINo
        /// </summary>
        public int? TOSHI_NO { get; set; }

        /// <summary>
        /// TekiyoGyoFlg
        /// </summary>
        public bool Tekiyo_Gyo_Flg { get; set; }

        /// <summary>
        /// UchiwakeMeisai
        /// </summary>
        public int? Uchiwake_Meisai { get; set; }

        /// <summary>
        /// ZokuseiKbn
        /// </summary>
        public int? Zokusei_Kbn { get; set; }
    }
}
