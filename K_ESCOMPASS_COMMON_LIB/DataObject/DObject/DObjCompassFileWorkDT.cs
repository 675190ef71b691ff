namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// CompassFileWorkDT
    /// </summary>
    [System.Serializable]
    public partial class DObjCompassFileWorkDT
    {
        /// <summary>
        /// BANGOコード
        /// </summary>
        public int? BANGO_CD { get; set; }

        /// <summary>
        /// BANNASHIZOKUSEI
        /// </summary>
        public string BANNASHI_ZOKUSEI { get; set; }

        /// <summary>
        /// BESHIBUNBO
        /// </summary>
        public decimal? BESHI_BUNBO { get; set; }

        /// <summary>
        /// BESHIBUNBOSHOSU
        /// </summary>
        public int? BESHI_BUNBO_SHOSU { get; set; }

        /// <summary>
        /// BESSHITAITOL
        /// </summary>
        public string BESSHI_TAITOL { get; set; }

        /// <summary>
        /// BESSHITAITOL種別
        /// </summary>
        public int? BESSHI_TAITOL_SHUBETSU { get; set; }

        /// <summary>
        /// 備考下1
        /// </summary>
        public string BIKO_SHITA_1 { get; set; }

        /// <summary>
        /// 備考下2
        /// </summary>
        public string BIKO_SHITA_2 { get; set; }

        /// <summary>
        /// 備考下3
        /// </summary>
        public string BIKO_SHITA_3 { get; set; }

        /// <summary>
        /// 備考下4
        /// </summary>
        public string BIKO_SHITA_4 { get; set; }

        /// <summary>
        /// 備考UE1
        /// </summary>
        public string BIKO_UE_1 { get; set; }

        /// <summary>
        /// 備考UE2
        /// </summary>
        public string BIKO_UE_2 { get; set; }

        /// <summary>
        /// 備考UE3
        /// </summary>
        public string BIKO_UE_3 { get; set; }

        /// <summary>
        /// 備考UE4
        /// </summary>
        public string BIKO_UE_4 { get; set; }

        /// <summary>
        /// 部位コード
        /// </summary>
        public string BUI_CD { get; set; }

        /// <summary>
        /// 分類名称1
        /// </summary>
        public string BUNRUI_NM_1 { get; set; }

        /// <summary>
        /// 分類名称2
        /// </summary>
        public string BUNRUI_NM_2 { get; set; }

        /// <summary>
        /// 分類名称3
        /// </summary>
        public string BUNRUI_NM_3 { get; set; }

        /// <summary>
        /// 分類名称4
        /// </summary>
        public string BUNRUI_NM_4 { get; set; }

        /// <summary>
        /// COMMENT1
        /// </summary>
        public string COMMENT_1 { get; set; }

        /// <summary>
        /// COMMENT2
        /// </summary>
        public string COMMENT_2 { get; set; }

        /// <summary>
        /// COMMENT3
        /// </summary>
        public string COMMENT_3 { get; set; }

        /// <summary>
        /// COMMENT4
        /// </summary>
        public string COMMENT_4 { get; set; }

        /// <summary>
        /// DATASHUBETSU
        /// </summary>
        public string DATASHUBETSU { get; set; }

        /// <summary>
        /// ErrorSu
        /// </summary>
        public int Error_Su { get; set; }

        /// <summary>
        /// FUSEN
        /// </summary>
        public int? FUSEN { get; set; }

        /// <summary>
        /// 業者名称1
        /// </summary>
        public string GYOSHA_NM_1 { get; set; }

        /// <summary>
        /// 業者名称2
        /// </summary>
        public string GYOSHA_NM_2 { get; set; }

        /// <summary>
        /// 業者名称3
        /// </summary>
        public string GYOSHA_NM_3 { get; set; }

        /// <summary>
        /// 業者名称4
        /// </summary>
        public string GYOSHA_NM_4 { get; set; }

        /// <summary>
        /// GYOSHUコード
        /// </summary>
        public string GYOSHU_CD { get; set; }

        /// <summary>
        /// GyoNo
        /// </summary>
        public int Gyo_No { get; set; }

        /// <summary>
        /// 変更コード
        /// </summary>
        public string HENKO_CD { get; set; }

        /// <summary>
        /// HIROIコード
        /// </summary>
        public string HIROI_CD { get; set; }

        /// <summary>
        /// HOJO明細コード
        /// </summary>
        public string HOJO_MEISAI_CD { get; set; }

        /// <summary>
        /// HOJOSU1
        /// </summary>
        public decimal? HOJO_SU_1 { get; set; }

        /// <summary>
        /// HOJOSU2
        /// </summary>
        public decimal? HOJO_SU_2 { get; set; }

        /// <summary>
        /// HOJOSU3
        /// </summary>
        public decimal? HOJO_SU_3 { get; set; }

        /// <summary>
        /// HOJOSU4
        /// </summary>
        public decimal? HOJO_SU_4 { get; set; }

        /// <summary>
        /// HOJOSU単位1
        /// </summary>
        public string HOJO_SU_TANI_1 { get; set; }

        /// <summary>
        /// HOJOSU単位2
        /// </summary>
        public string HOJO_SU_TANI_2 { get; set; }

        /// <summary>
        /// HOJOSU単位3
        /// </summary>
        public string HOJO_SU_TANI_3 { get; set; }

        /// <summary>
        /// HOJOSU単位4
        /// </summary>
        public string HOJO_SU_TANI_4 { get; set; }

        /// <summary>
        /// JUSHINKEKAコード
        /// </summary>
        public string JUSHINKEKA_CD { get; set; }

        /// <summary>
        /// JUZOKUBUNBO
        /// </summary>
        public int? JUZOKU_BUNBO { get; set; }

        /// <summary>
        /// KAIPAGEZOKUSEI
        /// </summary>
        public string KAIPAGEZOKUSEI { get; set; }

        /// <summary>
        /// KAISO
        /// </summary>
        public int? KAISO { get; set; }

        /// <summary>
        /// KAISONO1
        /// </summary>
        public int? KAISO_NO1 { get; set; }

        /// <summary>
        /// KAISONO10
        /// </summary>
        public int? KAISO_NO10 { get; set; }

        /// <summary>
        /// KAISONO11
        /// </summary>
        public int? KAISO_NO11 { get; set; }

        /// <summary>
        /// KAISONO12
        /// </summary>
        public int? KAISO_NO12 { get; set; }

        /// <summary>
        /// KAISONO13
        /// </summary>
        public int? KAISO_NO13 { get; set; }

        /// <summary>
        /// KAISONO14
        /// </summary>
        public int? KAISO_NO14 { get; set; }

        /// <summary>
        /// KAISONO15
        /// </summary>
        public int? KAISO_NO15 { get; set; }

        /// <summary>
        /// KAISONO16
        /// </summary>
        public int? KAISO_NO16 { get; set; }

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
        /// KAISONO8
        /// </summary>
        public int? KAISO_NO8 { get; set; }

        /// <summary>
        /// KAISONO9
        /// </summary>
        public int? KAISO_NO9 { get; set; }

        /// <summary>
        /// KAKERT1
        /// </summary>
        public decimal? KAKE_RT_1 { get; set; }

        /// <summary>
        /// KAKERT2
        /// </summary>
        public decimal? KAKE_RT_2 { get; set; }

        /// <summary>
        /// KAKERT3
        /// </summary>
        public decimal? KAKE_RT_3 { get; set; }

        /// <summary>
        /// KAKERT4
        /// </summary>
        public decimal? KAKE_RT_4 { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KANKEIDUKE1
        /// </summary>
        public int? KANKEIDUKE_1 { get; set; }

        /// <summary>
        /// KANKEIDUKE2
        /// </summary>
        public int? KANKEIDUKE_2 { get; set; }

        /// <summary>
        /// KANKEIDUKE3
        /// </summary>
        public int? KANKEIDUKE_3 { get; set; }

        /// <summary>
        /// KANKEIDUKE4
        /// </summary>
        public int? KANKEIDUKE_4 { get; set; }

        /// <summary>
        /// 仮業者コード
        /// </summary>
        public string KARI_GYOSHA_CD { get; set; }

        /// <summary>
        /// 仮業者名称
        /// </summary>
        public string KARI_GYOSHA_NM { get; set; }

        /// <summary>
        /// KEIBIKO
        /// </summary>
        public string KEIBIKO { get; set; }

        /// <summary>
        /// KEIHYOGENATO
        /// </summary>
        public string KEIHYOGEN_ATO { get; set; }

        /// <summary>
        /// KEIHYOGENMAE
        /// </summary>
        public string KEIHYOGEN_MAE { get; set; }

        /// <summary>
        /// KENSETSUSHIKIZAIコード
        /// </summary>
        public string KENSETSU_SHIKIZAI_CD { get; set; }

        /// <summary>
        /// KGUE1
        /// </summary>
        public string KG_UE_1 { get; set; }

        /// <summary>
        /// KGUE2
        /// </summary>
        public string KG_UE_2 { get; set; }

        /// <summary>
        /// KGUE3
        /// </summary>
        public string KG_UE_3 { get; set; }

        /// <summary>
        /// KGUE4
        /// </summary>
        public string KG_UE_4 { get; set; }

        /// <summary>
        /// 規格コード
        /// </summary>
        public string KIKAKU_CD { get; set; }

        /// <summary>
        /// 規格下
        /// </summary>
        public string KIKAKU_SHITA { get; set; }

        /// <summary>
        /// 規格UE
        /// </summary>
        public string KIKAKU_UE { get; set; }

        /// <summary>
        /// 金額1
        /// </summary>
        public decimal? KINGAKU_1 { get; set; }

        /// <summary>
        /// 金額2
        /// </summary>
        public decimal? KINGAKU_2 { get; set; }

        /// <summary>
        /// 金額3
        /// </summary>
        public decimal? KINGAKU_3 { get; set; }

        /// <summary>
        /// 金額4
        /// </summary>
        public decimal? KINGAKU_4 { get; set; }

        /// <summary>
        /// KINTOWARITSUKE
        /// </summary>
        public int? KINTO_WARITSUKE { get; set; }

        /// <summary>
        /// KOMOKUコード
        /// </summary>
        public string KOMOKU_CD { get; set; }

        /// <summary>
        /// 更新HIZUKE
        /// </summary>
        public string KOSHIN_HIZUKE { get; set; }

        /// <summary>
        /// KUBUNコード
        /// </summary>
        public string KUBUN_CD { get; set; }

        /// <summary>
        /// KankeigiriFlg1
        /// </summary>
        public bool Kankeigiri_Flg_1 { get; set; }

        /// <summary>
        /// KankeigiriFlg2
        /// </summary>
        public bool Kankeigiri_Flg_2 { get; set; }

        /// <summary>
        /// KankeigiriFlg3
        /// </summary>
        public bool Kankeigiri_Flg_3 { get; set; }

        /// <summary>
        /// KankeigiriFlg4
        /// </summary>
        public bool Kankeigiri_Flg_4 { get; set; }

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
        /// 一覧コード
        /// </summary>
        public string LIST_CD { get; set; }

        /// <summary>
        /// MAKERコード
        /// </summary>
        public string MAKER_CD { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        public string MAKER_NM { get; set; }

        /// <summary>
        /// MEBIKI1
        /// </summary>
        public decimal? MEBIKI_1 { get; set; }

        /// <summary>
        /// MEBIKI2
        /// </summary>
        public decimal? MEBIKI_2 { get; set; }

        /// <summary>
        /// MEBIKI3
        /// </summary>
        public decimal? MEBIKI_3 { get; set; }

        /// <summary>
        /// MEBIKI4
        /// </summary>
        public decimal? MEBIKI_4 { get; set; }

        /// <summary>
        /// 明細BANGO
        /// </summary>
        public string MEISAI_BANGO { get; set; }

        /// <summary>
        /// 明細BANGO2
        /// </summary>
        public string MEISAI_BANGO2 { get; set; }

        /// <summary>
        /// 明細コード
        /// </summary>
        public string MEISAI_CD { get; set; }

        /// <summary>
        /// 明細タイプ
        /// </summary>
        public int? MEISAI_TYPE { get; set; }

        /// <summary>
        /// 名称下
        /// </summary>
        public string MEISHO_SHITA { get; set; }

        /// <summary>
        /// 名称UE
        /// </summary>
        public string MEISHO_UE { get; set; }

        /// <summary>
        /// MISHIYO1
        /// </summary>
        public string MISHIYO1 { get; set; }

        /// <summary>
        /// MISHIYO2
        /// </summary>
        public string MISHIYO2 { get; set; }

        /// <summary>
        /// MISHIYO3
        /// </summary>
        public string MISHIYO3 { get; set; }

        /// <summary>
        /// MISHIYO4
        /// </summary>
        public string MISHIYO4 { get; set; }

        /// <summary>
        /// MISHIYO5
        /// </summary>
        public string MISHIYO5 { get; set; }

        /// <summary>
        /// MISHIYO6
        /// </summary>
        public string MISHIYO6 { get; set; }

        /// <summary>
        /// 見積単価1
        /// </summary>
        public decimal? MITSUMORI_TANKA_1 { get; set; }

        /// <summary>
        /// 見積単価2
        /// </summary>
        public int? MITSUMORI_TANKA_2 { get; set; }

        /// <summary>
        /// 見積単価3
        /// </summary>
        public int? MITSUMORI_TANKA_3 { get; set; }

        /// <summary>
        /// 見積単価4
        /// </summary>
        public int? MITSUMORI_TANKA_4 { get; set; }

        /// <summary>
        /// MOKUHYOKG1
        /// </summary>
        public decimal? MOKUHYO_KG_1 { get; set; }

        /// <summary>
        /// MOKUHYOKG2
        /// </summary>
        public decimal? MOKUHYO_KG_2 { get; set; }

        /// <summary>
        /// MOKUHYOKG3
        /// </summary>
        public decimal? MOKUHYO_KG_3 { get; set; }

        /// <summary>
        /// MOKUHYOKG4
        /// </summary>
        public decimal? MOKUHYO_KG_4 { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        public int? NAIGAI_KBN { get; set; }

        /// <summary>
        /// NYURYOKUZOKUSEI
        /// </summary>
        public string NYURYOKU_ZOKUSEI { get; set; }

        /// <summary>
        /// OUTPUTNO
        /// </summary>
        public int? OUTPUTNO { get; set; }

        /// <summary>
        /// PAGEBANGO
        /// </summary>
        public int? PAGE_BANGO { get; set; }

        /// <summary>
        /// RECORDZOKUSEI
        /// </summary>
        public string RECORDZOKUSEI { get; set; }

        /// <summary>
        /// SAIYOTANKUBUN1
        /// </summary>
        public int? SAIYOTANKUBUN_1 { get; set; }

        /// <summary>
        /// SAIYOTANKUBUN2
        /// </summary>
        public int? SAIYOTANKUBUN_2 { get; set; }

        /// <summary>
        /// SAIYOTANKUBUN3
        /// </summary>
        public int? SAIYOTANKUBUN_3 { get; set; }

        /// <summary>
        /// SAIYOTANKUBUN4
        /// </summary>
        public int? SAIYOTANKUBUN_4 { get; set; }

        /// <summary>
        /// SAIYO業者BANGO
        /// </summary>
        public int? SAIYO_GYOSHA_BANGO { get; set; }

        /// <summary>
        /// SAIYO業者名称
        /// </summary>
        public string SAIYO_GYOSHA_NM { get; set; }

        /// <summary>
        /// SHITAKAISODATASHUBETSU
        /// </summary>
        public string SHITAKAISO_DATASHUBETSU { get; set; }

        /// <summary>
        /// SHITAKAISO区分
        /// </summary>
        public int? SHITAKAISO_KBN { get; set; }

        /// <summary>
        /// SHIYOKIKAN1
        /// </summary>
        public decimal? SHIYO_KIKAN_1 { get; set; }

        /// <summary>
        /// SHIYOKIKAN2
        /// </summary>
        public decimal? SHIYO_KIKAN_2 { get; set; }

        /// <summary>
        /// SHIYOKIKAN3
        /// </summary>
        public decimal? SHIYO_KIKAN_3 { get; set; }

        /// <summary>
        /// SHIYOKIKAN4
        /// </summary>
        public decimal? SHIYO_KIKAN_4 { get; set; }

        /// <summary>
        /// SHIYOKIKAN単位1
        /// </summary>
        public string SHIYO_KIKAN_TANI_1 { get; set; }

        /// <summary>
        /// SHIYOKIKAN単位2
        /// </summary>
        public string SHIYO_KIKAN_TANI_2 { get; set; }

        /// <summary>
        /// SHIYOKIKAN単位3
        /// </summary>
        public string SHIYO_KIKAN_TANI_3 { get; set; }

        /// <summary>
        /// SHIYOKIKAN単位4
        /// </summary>
        public string SHIYO_KIKAN_TANI_4 { get; set; }

        /// <summary>
        /// SHOSHAコード
        /// </summary>
        public string SHOSHA_CD { get; set; }

        /// <summary>
        /// SHOSHA名称
        /// </summary>
        public string SHOSHA_NM { get; set; }

        /// <summary>
        /// SHOSUHYOGEN1
        /// </summary>
        public int? SHOSUHYOGEN_1 { get; set; }

        /// <summary>
        /// SHOSUHYOGEN2
        /// </summary>
        public int? SHOSUHYOGEN_2 { get; set; }

        /// <summary>
        /// SHOSUHYOGEN3
        /// </summary>
        public int? SHOSUHYOGEN_3 { get; set; }

        /// <summary>
        /// SHOSUHYOGEN4
        /// </summary>
        public int? SHOSUHYOGEN_4 { get; set; }

        /// <summary>
        /// 集計部位名称
        /// </summary>
        public string SHUKEI_BUI_NM { get; set; }

        /// <summary>
        /// 集計コード
        /// </summary>
        public string SHUKEI_CD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// SOSHINKEKAコード
        /// </summary>
        public string SOSHINKEKA_CD { get; set; }

        /// <summary>
        /// SOUNo
        /// </summary>
        public int? SOU_NO { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        public int? STATUS { get; set; }

        /// <summary>
        /// SUKEISANSHIKI1
        /// </summary>
        public string SUKEISANSHIKI_1 { get; set; }

        /// <summary>
        /// SUKEISANSHIKI2
        /// </summary>
        public string SUKEISANSHIKI_2 { get; set; }

        /// <summary>
        /// SUKEISANSHIKI3
        /// </summary>
        public string SUKEISANSHIKI_3 { get; set; }

        /// <summary>
        /// SUKEISANSHIKI4
        /// </summary>
        public string SUKEISANSHIKI_4 { get; set; }

        /// <summary>
        /// 数量1
        /// </summary>
        public decimal? SURYO_1 { get; set; }

        /// <summary>
        /// 数量2
        /// </summary>
        public decimal? SURYO_2 { get; set; }

        /// <summary>
        /// 数量3
        /// </summary>
        public decimal? SURYO_3 { get; set; }

        /// <summary>
        /// 数量4
        /// </summary>
        public decimal? SURYO_4 { get; set; }

        /// <summary>
        /// ShohizeiFlg
        /// </summary>
        public bool Shohizei_Flg { get; set; }

        /// <summary>
        /// ShubetsuKbn
        /// </summary>
        public int Shubetsu_Kbn { get; set; }

        /// <summary>
        /// TANBUI1
        /// </summary>
        public string TANBUI_1 { get; set; }

        /// <summary>
        /// TANBUI2
        /// </summary>
        public string TANBUI_2 { get; set; }

        /// <summary>
        /// TANBUI3
        /// </summary>
        public string TANBUI_3 { get; set; }

        /// <summary>
        /// TANBUI4
        /// </summary>
        public string TANBUI_4 { get; set; }

        /// <summary>
        /// 単位1
        /// </summary>
        public string TANI_1 { get; set; }

        /// <summary>
        /// 単位2
        /// </summary>
        public string TANI_2 { get; set; }

        /// <summary>
        /// 単位3
        /// </summary>
        public string TANI_3 { get; set; }

        /// <summary>
        /// 単位4
        /// </summary>
        public string TANI_4 { get; set; }

        /// <summary>
        /// 単位コード1
        /// </summary>
        public int? TANI_CD_1 { get; set; }

        /// <summary>
        /// 単位コード2
        /// </summary>
        public int? TANI_CD_2 { get; set; }

        /// <summary>
        /// 単位コード3
        /// </summary>
        public int? TANI_CD_3 { get; set; }

        /// <summary>
        /// 単位コード4
        /// </summary>
        public int? TANI_CD_4 { get; set; }

        /// <summary>
        /// TANKAKEISANSHIKI1
        /// </summary>
        public string TANKAKEISANSHIKI_1 { get; set; }

        /// <summary>
        /// TANKAKEISANSHIKI2
        /// </summary>
        public string TANKAKEISANSHIKI_2 { get; set; }

        /// <summary>
        /// TANKAKEISANSHIKI3
        /// </summary>
        public string TANKAKEISANSHIKI_3 { get; set; }

        /// <summary>
        /// TANKAKEISANSHIKI4
        /// </summary>
        public string TANKAKEISANSHIKI_4 { get; set; }

        /// <summary>
        /// TANKAMOKU1
        /// </summary>
        public string TANKAMOKU_1 { get; set; }

        /// <summary>
        /// TANKAMOKU2
        /// </summary>
        public string TANKAMOKU_2 { get; set; }

        /// <summary>
        /// TANKAMOKU3
        /// </summary>
        public string TANKAMOKU_3 { get; set; }

        /// <summary>
        /// TANKAMOKU4
        /// </summary>
        public string TANKAMOKU_4 { get; set; }

        /// <summary>
        /// 単価1
        /// </summary>
        public decimal? TANKA_1 { get; set; }

        /// <summary>
        /// 単価2
        /// </summary>
        public decimal? TANKA_2 { get; set; }

        /// <summary>
        /// 単価3
        /// </summary>
        public decimal? TANKA_3 { get; set; }

        /// <summary>
        /// 単価4
        /// </summary>
        public decimal? TANKA_4 { get; set; }

        /// <summary>
        /// 単価UE1
        /// </summary>
        public string TANKA_UE_1 { get; set; }

        /// <summary>
        /// 単価UE2
        /// </summary>
        public string TANKA_UE_2 { get; set; }

        /// <summary>
        /// 単価UE3
        /// </summary>
        public string TANKA_UE_3 { get; set; }

        /// <summary>
        /// 単価UE4
        /// </summary>
        public string TANKA_UE_4 { get; set; }

        /// <summary>
        /// TANKIKAKU1
        /// </summary>
        public string TANKIKAKU_1 { get; set; }

        /// <summary>
        /// TANKIKAKU2
        /// </summary>
        public string TANKIKAKU_2 { get; set; }

        /// <summary>
        /// TANKIKAKU3
        /// </summary>
        public string TANKIKAKU_3 { get; set; }

        /// <summary>
        /// TANKIKAKU4
        /// </summary>
        public string TANKIKAKU_4 { get; set; }

        /// <summary>
        /// TANSHUMOKU1
        /// </summary>
        public string TANSHUMOKU_1 { get; set; }

        /// <summary>
        /// TANSHUMOKU2
        /// </summary>
        public string TANSHUMOKU_2 { get; set; }

        /// <summary>
        /// TANSHUMOKU3
        /// </summary>
        public string TANSHUMOKU_3 { get; set; }

        /// <summary>
        /// TANSHUMOKU4
        /// </summary>
        public string TANSHUMOKU_4 { get; set; }

        /// <summary>
        /// TANTOBUSHO名称
        /// </summary>
        public string TANTO_BUSHO_NM { get; set; }

        /// <summary>
        /// TANZAIRYO1
        /// </summary>
        public string TANZAIRYO_1 { get; set; }

        /// <summary>
        /// TANZAIRYO2
        /// </summary>
        public string TANZAIRYO_2 { get; set; }

        /// <summary>
        /// TANZAIRYO3
        /// </summary>
        public string TANZAIRYO_3 { get; set; }

        /// <summary>
        /// TANZAIRYO4
        /// </summary>
        public string TANZAIRYO_4 { get; set; }

        /// <summary>
        /// TORIHIKIKUBUNコード
        /// </summary>
        public string TORIHIKI_KUBUN_CD { get; set; }

        /// <summary>
        /// 摘要Kaiso
        /// </summary>
        public int TekiyoKaiso { get; set; }

        /// <summary>
        /// TekiyoGyoFlg
        /// </summary>
        public bool Tekiyo_Gyo_Flg { get; set; }

        /// <summary>
        /// UID
        /// </summary>
        public int? UID { get; set; }

        /// <summary>
        /// ユーザーコード1
        /// </summary>
        public string USER_CD_1 { get; set; }

        /// <summary>
        /// ユーザーコード2
        /// </summary>
        public string USER_CD_2 { get; set; }

        /// <summary>
        /// ユーザーコード3
        /// </summary>
        public string USER_CD_3 { get; set; }

        /// <summary>
        /// ユーザーコード4
        /// </summary>
        public string USER_CD_4 { get; set; }

        /// <summary>
        /// ユーザーコード5
        /// </summary>
        public string USER_CD_5 { get; set; }

        /// <summary>
        /// UchiwakeMeisai
        /// </summary>
        public int Uchiwake_Meisai { get; set; }

        /// <summary>
        /// YOSOコード
        /// </summary>
        public int? YOSO_CD { get; set; }

        /// <summary>
        /// YosanCd
        /// </summary>
        public string Yosan_Cd { get; set; }

        /// <summary>
        /// ZAIKOUKUコード
        /// </summary>
        public string ZAIKOUKU_CD { get; set; }

        /// <summary>
        /// 材料コード
        /// </summary>
        public string ZAIRYO_CD { get; set; }

        /// <summary>
        /// ZEROINJI
        /// </summary>
        public int? ZERO_INJI { get; set; }

        /// <summary>
        /// ZOKUSEIコード
        /// </summary>
        public string ZOKUSEI_CD { get; set; }

        /// <summary>
        /// ZokuseiKbn
        /// </summary>
        public int? Zokusei_Kbn { get; set; }
    }
}
