using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstTorikomi (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstTorikomi
    {
        /// <summary>
        /// 物件GaiyoBunseki
        /// </summary>
        [DataMember]
        public string BukenGaiyoBunseki { get; set; }

        /// <summary>
        /// 部材Master
        /// </summary>
        [DataMember]
        public string BuzaiMaster { get; set; }

        /// <summary>
        /// Gentani
        /// </summary>
        [DataMember]
        public string Gentani { get; set; }

        /// <summary>
        /// GroupMei8600
        /// </summary>
        [DataMember]
        public string GroupMei_8600 { get; set; }

        /// <summary>
        /// GroupMei8610
        /// </summary>
        [DataMember]
        public string GroupMei_8610 { get; set; }

        /// <summary>
        /// GroupMei8620
        /// </summary>
        [DataMember]
        public string GroupMei_8620 { get; set; }

        /// <summary>
        /// GroupMei8630
        /// </summary>
        [DataMember]
        public string GroupMei_8630 { get; set; }

        /// <summary>
        /// IsshikiShuyakuMaster
        /// </summary>
        [DataMember]
        public string IsshikiShuyakuMaster { get; set; }

        /// <summary>
        /// Kaiso端数Master
        /// </summary>
        [DataMember]
        public string KaisoHasuMaster { get; set; }

        /// <summary>
        /// 科目Master
        /// </summary>
        [DataMember]
        public string KamokuMaster { get; set; }

        /// <summary>
        /// KgTaishogaiMaster
        /// </summary>
        [DataMember]
        public string KgTaishogaiMaster { get; set; }

        /// <summary>
        /// Kosu種別Master
        /// </summary>
        [DataMember]
        public string KosuShubetsuMaster { get; set; }

        /// <summary>
        /// New部材単価MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_BUZAI_TANKA_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewGAIBU部材HENKANMITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_GAIBU_BUZAI_HENKAN_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewINJI順MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_INJI_JUN_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewISSHIKIMNMITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_ISSHIKI_MN_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewISSHIKISHUYAKUMITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_ISSHIKI_SHUYAKU_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewKAISOHASUMITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_KAISOHASU_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewKINGAIMITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_KINGAI_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// New労務単価MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_ROMU_TANKA_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewSHUUSAIMITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_SHUU_SAI_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewYAKANMITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_YAKAN_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NewYOSEBUGAKARIMITSUMORIKI区分
        /// </summary>
        [DataMember]
        public string New_YOSE_BUGAKARI_MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// 労務単価Master
        /// </summary>
        [DataMember]
        public string RomuTankaMaster { get; set; }

        /// <summary>
        /// 細目Master
        /// </summary>
        [DataMember]
        public string SaimokuMaster { get; set; }

        /// <summary>
        /// Seko
        /// </summary>
        [DataMember]
        public string Seko { get; set; }

        /// <summary>
        /// 種目Master
        /// </summary>
        [DataMember]
        public string ShumokuMaster { get; set; }

        /// <summary>
        /// 単位HenkanMaster
        /// </summary>
        [DataMember]
        public string TaniHenkanMaster { get; set; }

        /// <summary>
        /// 単位Master
        /// </summary>
        [DataMember]
        public string TaniMaster { get; set; }

        /// <summary>
        /// TeiKakeMaster
        /// </summary>
        [DataMember]
        public string TeiKakeMaster { get; set; }

        /// <summary>
        /// Yakan区分Master
        /// </summary>
        [DataMember]
        public string YakanKbnMaster { get; set; }

        /// <summary>
        /// Yoto
        /// </summary>
        [DataMember]
        public string Yoto { get; set; }

        /// <summary>
        /// YotoSekoBuga仮
        /// </summary>
        [DataMember]
        public string YotoSekoBugaKari { get; set; }

        /// <summary>
        /// baseSedaiKanriNo
        /// </summary>
        [DataMember]
        public int base_SedaiKanri_No { get; set; }

        /// <summary>
        /// baseTeikakeSedaiNo
        /// </summary>
        [DataMember]
        public int base_Teikake_Sedai_No { get; set; }

        /// <summary>
        /// bitCreateSedaiKanri
        /// </summary>
        [DataMember]
        public bool bit_CreateSedaiKanri { get; set; }

        /// <summary>
        /// bitTaishoBukenGaiyoBunseki
        /// </summary>
        [DataMember]
        public int bit_Taisho_BukenGaiyoBunseki { get; set; }

        /// <summary>
        /// bitTaishoBuzaiDetail
        /// </summary>
        [DataMember]
        public int bit_Taisho_BuzaiDetail { get; set; }

        /// <summary>
        /// bitTaishoBuzaiIshiki
        /// </summary>
        [DataMember]
        public int bit_Taisho_BuzaiIshiki { get; set; }

        /// <summary>
        /// bitTaishoBuzaiKaiso
        /// </summary>
        [DataMember]
        public int bit_Taisho_BuzaiKaiso { get; set; }

        /// <summary>
        /// bitTaishoBuzaiMeisho
        /// </summary>
        [DataMember]
        public int bit_Taisho_BuzaiMeisho { get; set; }

        /// <summary>
        /// bitTaishoBuzaiTanka
        /// </summary>
        [DataMember]
        public int bit_Taisho_BuzaiTanka { get; set; }

        /// <summary>
        /// bitTaishoBuzaiTekiyo
        /// </summary>
        [DataMember]
        public int bit_Taisho_BuzaiTekiyo { get; set; }

        /// <summary>
        /// bitTaishoGaibuBuzaiHenkan
        /// </summary>
        [DataMember]
        public int bit_Taisho_GaibuBuzaiHenkan { get; set; }

        /// <summary>
        /// bitTaishoGentani
        /// </summary>
        [DataMember]
        public int bit_Taisho_Gentani { get; set; }

        /// <summary>
        /// bitTaishoGroupMei
        /// </summary>
        [DataMember]
        public int bit_Taisho_GroupMei { get; set; }

        /// <summary>
        /// bitTaishoInjiJun
        /// </summary>
        [DataMember]
        public int bit_Taisho_InjiJun { get; set; }

        /// <summary>
        /// bitTaishoIshikiShuyaku
        /// </summary>
        [DataMember]
        public int bit_Taisho_IshikiShuyaku { get; set; }

        /// <summary>
        /// bitTaishoKaisoHasu
        /// </summary>
        [DataMember]
        public int bit_Taisho_KaisoHasu { get; set; }

        /// <summary>
        /// bitTaishoKingai
        /// </summary>
        [DataMember]
        public int bit_Taisho_Kingai { get; set; }

        /// <summary>
        /// bitTaishoKosuShubetsu
        /// </summary>
        [DataMember]
        public int bit_Taisho_KosuShubetsu { get; set; }

        /// <summary>
        /// bitTaishoRomuTanka
        /// </summary>
        [DataMember]
        public int bit_Taisho_RomuTanka { get; set; }

        /// <summary>
        /// bitTaishoSeko
        /// </summary>
        [DataMember]
        public int bit_Taisho_Seko { get; set; }

        /// <summary>
        /// bitTaishoShuKaSaimoku
        /// </summary>
        [DataMember]
        public int bit_Taisho_ShuKaSaimoku { get; set; }

        /// <summary>
        /// bitTaishoTani
        /// </summary>
        [DataMember]
        public int bit_Taisho_Tani { get; set; }

        /// <summary>
        /// bitTaishoTaniHenkan
        /// </summary>
        [DataMember]
        public int bit_Taisho_TaniHenkan { get; set; }

        /// <summary>
        /// bitTaishoTeiKake
        /// </summary>
        [DataMember]
        public int bit_Taisho_TeiKake { get; set; }

        /// <summary>
        /// bitTaishoYakan
        /// </summary>
        [DataMember]
        public int bit_Taisho_Yakan { get; set; }

        /// <summary>
        /// bitTaishoYoto
        /// </summary>
        [DataMember]
        public int bit_Taisho_Yoto { get; set; }

        /// <summary>
        /// bitTaishoYotoIshiki
        /// </summary>
        [DataMember]
        public int bit_Taisho_YotoIshiki { get; set; }

        /// <summary>
        /// bitTaishoYotoSekoBugaKari
        /// </summary>
        [DataMember]
        public int bit_Taisho_YotoSekoBugaKari { get; set; }

        /// <summary>
        /// 部材単価世代
        /// </summary>
        [DataMember]
        public int? buzaiTankaSedai { get; set; }

        /// <summary>
        /// charNew部材単価支店コード
        /// </summary>
        [DataMember]
        public string char_New_BUZAI_TANKA_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewGAIBU部材HENKAN支店コード
        /// </summary>
        [DataMember]
        public string char_New_GAIBU_BUZAI_HENKAN_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewINJI順支店コード
        /// </summary>
        [DataMember]
        public string char_New_INJI_JUN_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewISSHIKIMN支店コード
        /// </summary>
        [DataMember]
        public string char_New_ISSHIKI_MN_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewISSHIKISHUYAKU支店コード
        /// </summary>
        [DataMember]
        public string char_New_ISSHIKI_SHUYAKU_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewKAISOHASU支店コード
        /// </summary>
        [DataMember]
        public string char_New_KAISOHASU_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewKINGAI支店コード
        /// </summary>
        [DataMember]
        public string char_New_KINGAI_SHITEN_CD { get; set; }

        /// <summary>
        /// charNew労務単価支店コード
        /// </summary>
        [DataMember]
        public string char_New_ROMU_TANKA_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewSHUUSAI支店コード
        /// </summary>
        [DataMember]
        public string char_New_SHUU_SAI_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewYAKAN支店コード
        /// </summary>
        [DataMember]
        public string char_New_YAKAN_SHITEN_CD { get; set; }

        /// <summary>
        /// charNewYOSEBUGAKARI支店コード
        /// </summary>
        [DataMember]
        public string char_New_YOSE_BUGAKARI_SHITEN_CD { get; set; }

        /// <summary>
        /// gaibu部材Henkan世代
        /// </summary>
        [DataMember]
        public int? gaibuBuzaiHenkanSedai { get; set; }

        /// <summary>
        /// inji世代
        /// </summary>
        [DataMember]
        public int? injiSedai { get; set; }

        /// <summary>
        /// ishhikiMono世代
        /// </summary>
        [DataMember]
        public int? ishhikiMonoSedai { get; set; }

        /// <summary>
        /// isshikiShuyaku世代
        /// </summary>
        [DataMember]
        public int? isshikiShuyakuSedai { get; set; }

        /// <summary>
        /// kaiso端数世代
        /// </summary>
        [DataMember]
        public int? kaisoHasuSedai { get; set; }

        /// <summary>
        /// 掛率
        /// </summary>
        [DataMember]
        public decimal kakeritsu { get; set; }

        /// <summary>
        /// 金額Taishogai世代
        /// </summary>
        [DataMember]
        public int? kingakuTaishogaiSedai { get; set; }

        /// <summary>
        /// overwriteSedaiKanriNo
        /// </summary>
        [DataMember]
        public int overwrite_SedaiKanri_No { get; set; }

        /// <summary>
        /// 労務単価世代
        /// </summary>
        [DataMember]
        public int? romuTankaSedai { get; set; }

        /// <summary>
        /// shuusaimokukosai世代
        /// </summary>
        [DataMember]
        public int? shuusaimokukosaiSedai { get; set; }

        /// <summary>
        /// strNEWSYSCOMMON名称
        /// </summary>
        [DataMember]
        public string str_NEW_SYS_COMMON_NM { get; set; }

        /// <summary>
        /// strNew部材単価SD名称
        /// </summary>
        [DataMember]
        public string str_New_BUZAI_TANKA_SD_NM { get; set; }

        /// <summary>
        /// strNewGAIBU部材HENKANSD名称
        /// </summary>
        [DataMember]
        public string str_New_GAIBU_BUZAI_HENKAN_SD_NM { get; set; }

        /// <summary>
        /// strNewINJI順SD名称
        /// </summary>
        [DataMember]
        public string str_New_INJI_JUN_SD_NM { get; set; }

        /// <summary>
        /// strNewISSHIKIMNSD名称
        /// </summary>
        [DataMember]
        public string str_New_ISSHIKI_MN_SD_NM { get; set; }

        /// <summary>
        /// strNewISSHIKISHUYAKUSD名称
        /// </summary>
        [DataMember]
        public string str_New_ISSHIKI_SHUYAKU_SD_NM { get; set; }

        /// <summary>
        /// strNewKAISOHASUSD名称
        /// </summary>
        [DataMember]
        public string str_New_KAISOHASU_SD_NM { get; set; }

        /// <summary>
        /// strNewKINGAISD名称
        /// </summary>
        [DataMember]
        public string str_New_KINGAI_SD_NM { get; set; }

        /// <summary>
        /// strNew労務単価SD名称
        /// </summary>
        [DataMember]
        public string str_New_ROMU_TANKA_SD_NM { get; set; }

        /// <summary>
        /// strNew世代管理名称
        /// </summary>
        [DataMember]
        public string str_New_SEDAI_KANRI_NM { get; set; }

        /// <summary>
        /// strNewSHUUSAISD名称
        /// </summary>
        [DataMember]
        public string str_New_SHUU_SAI_SD_NM { get; set; }

        /// <summary>
        /// strNewTEI掛率名称
        /// </summary>
        [DataMember]
        public string str_New_TEI_KAKERITSU_NM { get; set; }

        /// <summary>
        /// strNewYAKANSD名称
        /// </summary>
        [DataMember]
        public string str_New_YAKAN_SD_NM { get; set; }

        /// <summary>
        /// strNewYOSEBUGAKARISD名称
        /// </summary>
        [DataMember]
        public string str_New_YOSE_BUGAKARI_SD_NM { get; set; }

        /// <summary>
        /// tei掛率世代
        /// </summary>
        [DataMember]
        public int? teiKakeritsuSedai { get; set; }

        /// <summary>
        /// tree
        /// </summary>
        [DataMember]
        public string tree { get; set; }

        /// <summary>
        /// yakan区分世代
        /// </summary>
        [DataMember]
        public int? yakanKbnSedai { get; set; }

        /// <summary>
        /// yotoSekoBuga仮世代
        /// </summary>
        [DataMember]
        public int? yotoSekoBugaKariSedai { get; set; }
    }
}
