using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOプロジェクト物件Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOProjectBukenInf : KUserDataTypeBase
    {
        /// <summary>
        /// BUKENBRANCHCODETXT
        /// </summary>
        [DataMember]
        public string BUKENBRANCHCODE_TXT { get; set; }

        /// <summary>
        /// BUKENCODETXT
        /// </summary>
        [DataMember]
        public string BUKENCODE_TXT { get; set; }

        /// <summary>
        /// 物件コード
        /// </summary>
        [DataMember]
        public string BUKEN_CD { get; set; }

        /// <summary>
        /// 物件EDANo
        /// </summary>
        [DataMember]
        public int? BUKEN_EDA_NO { get; set; }

        /// <summary>
        /// 物件ID
        /// </summary>
        [DataMember]
        public string BUKEN_ID { get; set; }

        /// <summary>
        /// 物件IDTXT
        /// </summary>
        [DataMember]
        public string BUKEN_ID_TXT { get; set; }

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BUKEN_NM { get; set; }

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public string BUKEN_NM_1 { get; set; }

        /// <summary>
        /// 物件名称2
        /// </summary>
        [DataMember]
        public string BUKEN_NM_2 { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 物件TANTOLOGINID
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// 物件TANTO名称
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_NM { get; set; }

        /// <summary>
        /// BUNSEKIHYOHIKAKUフラグ
        /// </summary>
        [DataMember]
        public bool BUNSEKI_HYO_HIKAKU_FLG { get; set; }

        /// <summary>
        /// CHAKONEN
        /// </summary>
        [DataMember]
        public string CHAKO_NEN { get; set; }

        /// <summary>
        /// CHAKONENGETSUHYOGEN名称
        /// </summary>
        [DataMember]
        public string CHAKO_NENGETSU_HYOGEN_NM { get; set; }

        /// <summary>
        /// CHAKONICHI
        /// </summary>
        [DataMember]
        public string CHAKO_NICHI { get; set; }

        /// <summary>
        /// CHAKOTSUKI
        /// </summary>
        [DataMember]
        public string CHAKO_TSUKI { get; set; }

        /// <summary>
        /// CHIJOKAISU
        /// </summary>
        [DataMember]
        public decimal? CHIJO_KAI_SU { get; set; }

        /// <summary>
        /// CHIKAKAISU
        /// </summary>
        [DataMember]
        public decimal? CHIKA_KAI_SU { get; set; }

        /// <summary>
        /// CHOHYOPRINTフラグ
        /// </summary>
        [DataMember]
        public string CHOHYO_PRINT_FLG { get; set; }

        /// <summary>
        /// COMMENT1
        /// </summary>
        [DataMember]
        public string COMMENT_1 { get; set; }

        /// <summary>
        /// COMMENT2
        /// </summary>
        [DataMember]
        public string COMMENT_2 { get; set; }

        /// <summary>
        /// COMMENT3
        /// </summary>
        [DataMember]
        public string COMMENT_3 { get; set; }

        /// <summary>
        /// COMMENT4
        /// </summary>
        [DataMember]
        public string COMMENT_4 { get; set; }

        /// <summary>
        /// COMMENT備考
        /// </summary>
        [DataMember]
        public string COMMENT_BIKO { get; set; }

        /// <summary>
        /// ChildrenBukens
        /// </summary>
        [DataMember]
        public string ChildrenBukens { get; set; }

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool? DELETE_FLG { get; set; }

        /// <summary>
        /// DENKITANTOLOGINID
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// DENKITANTO名称
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_NM { get; set; }

        /// <summary>
        /// EDANo
        /// </summary>
        [DataMember]
        public int? EDA_NO { get; set; }

        /// <summary>
        /// EDIT区分
        /// </summary>
        [DataMember]
        public string EDIT_KBN { get; set; }

        /// <summary>
        /// EISEITANTOLOGINID
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// EISEITANTO名称
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_NM { get; set; }

        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO { get; set; }

        /// <summary>
        /// FOLDERPATHTXT
        /// </summary>
        [DataMember]
        public string FOLDERPATH_TXT { get; set; }

        /// <summary>
        /// FUKUGOフラグ
        /// </summary>
        [DataMember]
        public bool? FUKUGO_FLG { get; set; }

        /// <summary>
        /// GAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string GAIBU_GRADE_NM { get; set; }

        /// <summary>
        /// HACHUSAKI名称
        /// </summary>
        [DataMember]
        public string HACHUSAKI_NM { get; set; }

        /// <summary>
        /// HAITAモード区分
        /// </summary>
        [DataMember]
        public int? HAITA_MODE_KBN { get; set; }

        /// <summary>
        /// HATTYUSYA名称
        /// </summary>
        [DataMember]
        public string HATTYUSYA_NM { get; set; }

        /// <summary>
        /// HATTYUKOSYUKOI区分
        /// </summary>
        [DataMember]
        public string HATTYU_KOSYUKOI_KBN { get; set; }

        /// <summary>
        /// INSATSUSORTORDER
        /// </summary>
        [DataMember]
        public string INSATSU_SORT_ORDER { get; set; }

        /// <summary>
        /// IOプロジェクト物件Setting
        /// </summary>
        [DataMember]
        public string IOProjectBukenSetting { get; set; }

        /// <summary>
        /// JUCHUGUMIコード
        /// </summary>
        [DataMember]
        public string JUCHU_GUMI_CD { get; set; }

        /// <summary>
        /// JUCHUKENMEI
        /// </summary>
        [DataMember]
        public string JUCHU_KENMEI { get; set; }

        /// <summary>
        /// JUCHUKIGOHOKUKIKAKU
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUKIKAKU { get; set; }

        /// <summary>
        /// JUCHUKIGOHOKUKIKAKUARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUKIKAKUARI { get; set; }

        /// <summary>
        /// JUCHUKIGOHOKUSARIARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSARIARI { get; set; }

        /// <summary>
        /// JUCHUKIGOHOKUSARISU
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSARISU { get; set; }

        /// <summary>
        /// JUCHUKIGOHOKUSHAPE
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUSHAPE { get; set; }

        /// <summary>
        /// JUCHUKIGOHOKUTIARI
        /// </summary>
        [DataMember]
        public string JUCHU_KIGOHOKUTIARI { get; set; }

        /// <summary>
        /// JUCHUNo
        /// </summary>
        [DataMember]
        public int? JUCHU_NO { get; set; }

        /// <summary>
        /// JUCHUSEIZONo
        /// </summary>
        [DataMember]
        public int? JUCHU_SEIZO_NO { get; set; }

        /// <summary>
        /// JUKOSU
        /// </summary>
        [DataMember]
        public decimal? JUKO_SU { get; set; }

        /// <summary>
        /// JV名称
        /// </summary>
        [DataMember]
        public string JV_NM { get; set; }

        /// <summary>
        /// KAIDAKA
        /// </summary>
        [DataMember]
        public decimal? KAIDAKA { get; set; }

        /// <summary>
        /// KANMIN名称
        /// </summary>
        [DataMember]
        public string KANMIN_NM { get; set; }

        /// <summary>
        /// KANSEINEN
        /// </summary>
        [DataMember]
        public string KANSEI_NEN { get; set; }

        /// <summary>
        /// KANSEINENGETSUHYOGEN名称
        /// </summary>
        [DataMember]
        public string KANSEI_NENGETSU_HYOGEN_NM { get; set; }

        /// <summary>
        /// KANSEINICHI
        /// </summary>
        [DataMember]
        public string KANSEI_NICHI { get; set; }

        /// <summary>
        /// KANSEITSUKI
        /// </summary>
        [DataMember]
        public string KANSEI_TSUKI { get; set; }

        /// <summary>
        /// KANZAN区分
        /// </summary>
        [DataMember]
        public int? KANZAN_KBN { get; set; }

        /// <summary>
        /// KEIJOGRPID
        /// </summary>
        [DataMember]
        public string KEIJO_GRP_ID { get; set; }

        /// <summary>
        /// KENCHIKUCHI名称
        /// </summary>
        [DataMember]
        public string KENCHIKUCHI_NM { get; set; }

        /// <summary>
        /// KENCHIKUNUSHI名称
        /// </summary>
        [DataMember]
        public string KENCHIKUNUSHI_NM { get; set; }

        /// <summary>
        /// KENCHIKUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? KENCHIKU_MENSEKI { get; set; }

        /// <summary>
        /// KENCHIKUTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// KENCHIKUTANTO名称
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_NM { get; set; }

        /// <summary>
        /// KENSETSUGENコード
        /// </summary>
        [DataMember]
        public string KENSETSU_GEN_CD { get; set; }

        /// <summary>
        /// KINO名称1
        /// </summary>
        [DataMember]
        public string KINO_NM_1 { get; set; }

        /// <summary>
        /// KINO名称2
        /// </summary>
        [DataMember]
        public string KINO_NM_2 { get; set; }

        /// <summary>
        /// KINO名称3
        /// </summary>
        [DataMember]
        public string KINO_NM_3 { get; set; }

        /// <summary>
        /// KINOSU1
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_1 { get; set; }

        /// <summary>
        /// KINOSU2
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_2 { get; set; }

        /// <summary>
        /// KINOSU3
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_3 { get; set; }

        /// <summary>
        /// KJSBUKENKENSAKUキー1
        /// </summary>
        [DataMember]
        public string KJ_SBUKEN_KENSAKU_KEY_1 { get; set; }

        /// <summary>
        /// KOJIBASHO
        /// </summary>
        [DataMember]
        public string KOJIBASHO { get; set; }

        /// <summary>
        /// 工事NAME1
        /// </summary>
        [DataMember]
        public string KOJI_NAME1 { get; set; }

        /// <summary>
        /// 工事名称CD1
        /// </summary>
        [DataMember]
        public string KOJI_NAME_CD1 { get; set; }

        /// <summary>
        /// 工事種別名称
        /// </summary>
        [DataMember]
        public string KOJI_SHUBETSU_NM { get; set; }

        /// <summary>
        /// KOKIKIKANNEN
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_NEN { get; set; }

        /// <summary>
        /// KOKIKIKANTSUKI
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_TSUKI { get; set; }

        /// <summary>
        /// KOZO名称1
        /// </summary>
        [DataMember]
        public string KOZO_NM_1 { get; set; }

        /// <summary>
        /// KOZO名称2
        /// </summary>
        [DataMember]
        public string KOZO_NM_2 { get; set; }

        /// <summary>
        /// KOZO名称3
        /// </summary>
        [DataMember]
        public string KOZO_NM_3 { get; set; }

        /// <summary>
        /// KUCHOTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// KUCHOTANTO名称
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_NM { get; set; }

        /// <summary>
        /// KUIKO種別名称
        /// </summary>
        [DataMember]
        public string KUIKO_SHUBETSU_NM { get; set; }

        /// <summary>
        /// KYODOKIGYOTAI名称
        /// </summary>
        [DataMember]
        public string KYODO_KIGYOTAI_NM { get; set; }

        /// <summary>
        /// KYODOKIGYOTAINo
        /// </summary>
        [DataMember]
        public object KYODO_KIGYOTAI_NO { get; set; }

        /// <summary>
        /// LASTUPDATE日付
        /// </summary>
        [DataMember]
        public string LAST_UPDATE_DATE { get; set; }

        /// <summary>
        /// MISUMORIARI
        /// </summary>
        [DataMember]
        public string MISUMORI_ARI { get; set; }

        /// <summary>
        /// MITSUMORICODETXT
        /// </summary>
        [DataMember]
        public string MITSUMORICODE_TXT { get; set; }

        /// <summary>
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// MITSUMORIKI名称
        /// </summary>
        [DataMember]
        public string MITSUMORIKI_NM { get; set; }

        /// <summary>
        /// 見積KIJUN
        /// </summary>
        [DataMember]
        public string MITSUMORI_KIJUN { get; set; }

        /// <summary>
        /// 見積SAKIコード
        /// </summary>
        [DataMember]
        public string MITSUMORI_SAKI_CD { get; set; }

        /// <summary>
        /// MODNo
        /// </summary>
        [DataMember]
        public int? MOD_NO { get; set; }

        /// <summary>
        /// MOTOKG
        /// </summary>
        [DataMember]
        public decimal? MOTO_KG { get; set; }

        /// <summary>
        /// MOTOKG税KOMI
        /// </summary>
        [DataMember]
        public decimal? MOTO_KG_ZEI_KOMI { get; set; }

        /// <summary>
        /// MOTOTSUBO単価
        /// </summary>
        [DataMember]
        public decimal? MOTO_TSUBO_TANKA { get; set; }

        /// <summary>
        /// MSPKCODE
        /// </summary>
        [DataMember]
        public string MSP_KCODE { get; set; }

        /// <summary>
        /// NAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string NAIBU_GRADE_NM { get; set; }

        /// <summary>
        /// NENGAPI1
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_1 { get; set; }

        /// <summary>
        /// NENGAPI2
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_2 { get; set; }

        /// <summary>
        /// NENGAPI3
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_3 { get; set; }

        /// <summary>
        /// NENGAPI4
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_4 { get; set; }

        /// <summary>
        /// NOBEYOSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYOSEKI { get; set; }

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI { get; set; }

        /// <summary>
        /// NOKIDAKA
        /// </summary>
        [DataMember]
        public decimal? NOKIDAKA { get; set; }

        /// <summary>
        /// NYUSATSUHOUHOU名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_HOUHOU_NM { get; set; }

        /// <summary>
        /// NYUSATSUINF名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_INF_NM { get; set; }

        /// <summary>
        /// OBJECTコード
        /// </summary>
        [DataMember]
        public string OBJECT_CD { get; set; }

        /// <summary>
        /// 親物件フラグ
        /// </summary>
        [DataMember]
        public bool? OYA_BUKEN_FLG { get; set; }

        /// <summary>
        /// 親プロジェクト名称
        /// </summary>
        [DataMember]
        public string OYA_PROJECT_NM { get; set; }

        /// <summary>
        /// 親プロジェクトNo
        /// </summary>
        [DataMember]
        public int? OYA_PROJECT_NO { get; set; }

        /// <summary>
        /// PJコード
        /// </summary>
        [DataMember]
        public string PJ_CD { get; set; }

        /// <summary>
        /// PROJECTCODETXT
        /// </summary>
        [DataMember]
        public string PROJECTCODE_TXT { get; set; }

        /// <summary>
        /// プロジェクト物件コード
        /// </summary>
        [DataMember]
        public string PROJECT_BUKEN_CD { get; set; }

        /// <summary>
        /// プロジェクトID
        /// </summary>
        [DataMember]
        public string PROJECT_ID { get; set; }

        /// <summary>
        /// プロジェクトLEV
        /// </summary>
        [DataMember]
        public string PROJECT_LEV { get; set; }

        /// <summary>
        /// プロジェクト名称
        /// </summary>
        [DataMember]
        public string PROJECT_NM { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get; set; }

        /// <summary>
        /// Printレベル
        /// </summary>
        [DataMember]
        public decimal? PrintLevel { get; set; }

        /// <summary>
        /// RENNUM
        /// </summary>
        [DataMember]
        public int? RENNUM { get; set; }

        /// <summary>
        /// SAGYOJOKYO名称
        /// </summary>
        [DataMember]
        public string SAGYOJOKYO_NM { get; set; }

        /// <summary>
        /// 世代
        /// </summary>
        [DataMember]
        public string SEDAI { get; set; }

        /// <summary>
        /// 世代管理名称
        /// </summary>
        [DataMember]
        public string SEDAI_KANRI_NM { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get; set; }

        /// <summary>
        /// SEIGAISAN名称
        /// </summary>
        [DataMember]
        public string SEIGAISAN_NM { get; set; }

        /// <summary>
        /// SEIKYUSAKIコード
        /// </summary>
        [DataMember]
        public string SEIKYUSAKI_CD { get; set; }

        /// <summary>
        /// SEKEIJIMUSHO名称
        /// </summary>
        [DataMember]
        public string SEKEI_JIMUSHO_NM { get; set; }

        /// <summary>
        /// SEKEI名称
        /// </summary>
        [DataMember]
        public string SEKEI_NM { get; set; }

        /// <summary>
        /// SEKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SEKO_MENSEKI { get; set; }

        /// <summary>
        /// SETSUBI工事名称
        /// </summary>
        [DataMember]
        public string SETSUBI_KOJI_NM { get; set; }

        /// <summary>
        /// SETSUKEIID
        /// </summary>
        [DataMember]
        public string SETSUKEI_ID { get; set; }

        /// <summary>
        /// SHIKICHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SHIKICHI_MENSEKI { get; set; }

        /// <summary>
        /// SHISETSUコード
        /// </summary>
        [DataMember]
        public string SHISETSU_CD { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

        /// <summary>
        /// 支店名称
        /// </summary>
        [DataMember]
        public string SHITEN_NM { get; set; }

        /// <summary>
        /// SOKATSUARARINYURYOKUZUMIフラグ
        /// </summary>
        [DataMember]
        public bool? SOKATSU_ARARI_NYURYOKUZUMI_FLG { get; set; }

        /// <summary>
        /// SOKATSUCHIJOCONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOCONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_CONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_CONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_KATAWAKU_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_KATAWAKU_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKIN_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKIN_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKACONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKACONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_CONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_CONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_KATAWAKU_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_KATAWAKU_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKIN_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKIN_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHOSAKIJUNKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHOSAKIJUNKAKAKU_KG { get; set; }

        /// <summary>
        /// SOKATSUCONCRETE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUCONCRETE単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_2 { get; set; }

        /// <summary>
        /// SOKATSUGAIHEKI単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIHEKI_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUGAIHEKI単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIHEKI_TANKA_2 { get; set; }

        /// <summary>
        /// SOKATSUGAIKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUHARISHITAMAX
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_HARISHITA_MAX { get; set; }

        /// <summary>
        /// SOKATSUHARISHITAMIN
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_HARISHITA_MIN { get; set; }

        /// <summary>
        /// SOKATSUJIMUBENJOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JIMUBENJO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUJIMUSOKORT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JIMUSOKO_RT { get; set; }

        /// <summary>
        /// SOKATSUJVRT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JV_RT { get; set; }

        /// <summary>
        /// SOKATSUKAISHUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KAISHU_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKAITAIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KAITAI_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKASHIYUKAYUKORT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KASHIYUKAYUKO_RT { get; set; }

        /// <summary>
        /// SOKATSUKASHIYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KASHIYUKA_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKATAWAKU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUKATAWAKU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_2 { get; set; }

        /// <summary>
        /// SOKATSUKEISANCHIJOMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIJOMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUKEISANCHIJOMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIJOMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIKAMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIKAMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUKEISANMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUKEISANMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIVALUE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_VALUE_1 { get; set; }

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIVALUE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_VALUE_2 { get; set; }

        /// <summary>
        /// SOKATSUKENCHIKURAMPMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KENCHIKURAMP_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKENCHIKUSOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KENCHIKUSOKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKIKAICHUSHAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KIKAICHUSHA_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKOKIKIKANTSUKIDEC
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KOKI_KIKAN_TSUKI_DEC { get; set; }

        /// <summary>
        /// SOKATSUKUIFUKASAFROM
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KUIFUKASA_FROM { get; set; }

        /// <summary>
        /// SOKATSUKUIFUKASATO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KUIFUKASA_TO { get; set; }

        /// <summary>
        /// SOKATSUKUIKEIFROM
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KUIKEI_FROM { get; set; }

        /// <summary>
        /// SOKATSUKUIKEITO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KUIKEI_TO { get; set; }

        /// <summary>
        /// SOKATSUMAXSPANFROM
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MAXSPAN_FROM { get; set; }

        /// <summary>
        /// SOKATSUMAXSPANTO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MAXSPAN_TO { get; set; }

        /// <summary>
        /// SOKATSUモード区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_MODE_KBN { get; set; }

        /// <summary>
        /// SOKATSUMOKUHYOARARIKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MOKUHYOARARI_KG { get; set; }

        /// <summary>
        /// SOKATSUMOKUHYOARARIRT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MOKUHYOARARI_RT { get; set; }

        /// <summary>
        /// SOKATSUNOBEYUKASOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NOBEYUKASOKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUNOTXT
        /// </summary>
        [DataMember]
        public string SOKATSU_NOTXT { get; set; }

        /// <summary>
        /// SOKATSUOOHISASHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_OOHISASHI_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSURAKUSATSUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAKUSATSU_KG { get; set; }

        /// <summary>
        /// SOKATSURAMPMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAMP_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUSAITEISEIGENKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SAITEISEIGENKAKAKU_KG { get; set; }

        /// <summary>
        /// SOKATSU作成DT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_SAKUSEI_DT { get; set; }

        /// <summary>
        /// SOKATSUSEKOSOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SEKOSOKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUSENYUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SENYU_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_1 { get; set; }

        /// <summary>
        /// SOKATSUSPANFROM
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SPAN_FROM { get; set; }

        /// <summary>
        /// SOKATSUSPANTO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SPAN_TO { get; set; }

        /// <summary>
        /// SOKATSUTATEGU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TATEGU_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUTATEGU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TATEGU_TANKA_2 { get; set; }

        /// <summary>
        /// SOKATSUTEISHUTSUDT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_DT { get; set; }

        /// <summary>
        /// SOKATSUTEISHUTSUTM
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_TM { get; set; }

        /// <summary>
        /// SOKATSUTEKIN単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUTEKIN単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_2 { get; set; }

        /// <summary>
        /// SOKATSUTEKOTSU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKOTSU_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUTEKOTSU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKOTSU_TANKA_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUARARIフラグ
        /// </summary>
        [DataMember]
        public bool SOKATSU_TOBETSU_ARARI_FLG { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_9 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_9 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_9 { get; set; }

        /// <summary>
        /// SOKATSUTOJOHI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOJOHI { get; set; }

        /// <summary>
        /// SOKATSUYAMADOME単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YAMADOME_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUYAMADOME単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YAMADOME_TANKA_2 { get; set; }

        /// <summary>
        /// SOKATSUYANE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YANE_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUYANE単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YANE_TANKA_2 { get; set; }

        /// <summary>
        /// SOKATSUYOTEIKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YOTEIKAKAKU_KG { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUSHAROVALUE
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKAKAJUSHARO_VALUE { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKAKAJU_VALUE_1 { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKAKAJU_VALUE_2 { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKAKAJU_VALUE_3 { get; set; }

        /// <summary>
        /// SOKATSUYUKOYUKORT
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKOYUKO_RT { get; set; }

        /// <summary>
        /// SOKATSUYUKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUZENTAICONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAICONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_CONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_CONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_KATAWAKU_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_KATAWAKU_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量NEGIRI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_NEGIRI_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量NEGIRI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_NEGIRI_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKIN_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKIN_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKOTSU_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKOTSU_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAITEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAITEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAITEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAITEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 { get; set; }

        /// <summary>
        /// SONOTATANTOLOGINID
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// SONOTATANTO名称
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_NM { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public string STATUS { get; set; }

        /// <summary>
        /// TATEMONOYOUTO名称1
        /// </summary>
        [DataMember]
        public string TATEMONO_YOUTO_NM_1 { get; set; }

        /// <summary>
        /// TATEMONOYOUTO名称2
        /// </summary>
        [DataMember]
        public string TATEMONO_YOUTO_NM_2 { get; set; }

        /// <summary>
        /// TATEMONOYOUTO名称3
        /// </summary>
        [DataMember]
        public string TATEMONO_YOUTO_NM_3 { get; set; }

        /// <summary>
        /// TATOフラグ
        /// </summary>
        [DataMember]
        public int? TATO_FLG { get; set; }

        /// <summary>
        /// TEI掛率世代名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_SEDAI_NM { get; set; }

        /// <summary>
        /// TEI掛率世代No
        /// </summary>
        [DataMember]
        public int? TEI_KAKERITSU_SEDAI_NO { get; set; }

        /// <summary>
        /// TEIKAKEYOSO
        /// </summary>
        [DataMember]
        public string TEI_KAKE_YOSO { get; set; }

        /// <summary>
        /// TEIKG
        /// </summary>
        [DataMember]
        public decimal? TEI_KG { get; set; }

        /// <summary>
        /// TEIKG税KOMI
        /// </summary>
        [DataMember]
        public decimal? TEI_KG_ZEI_KOMI { get; set; }

        /// <summary>
        /// TEITSUBO単価
        /// </summary>
        [DataMember]
        public decimal? TEI_TSUBO_TANKA { get; set; }

        /// <summary>
        /// TOYAKAISU
        /// </summary>
        [DataMember]
        public decimal? TOYA_KAI_SU { get; set; }

        /// <summary>
        /// TOSU
        /// </summary>
        [DataMember]
        public decimal? TO_SU { get; set; }

        /// <summary>
        /// UPDATE日付
        /// </summary>
        [DataMember]
        public string UPDATE_DATE { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get; set; }

        /// <summary>
        /// ユーザー2SELECTコード
        /// </summary>
        [DataMember]
        public string USER_2_SELECT_CD { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOProjectBukenInf()
        {
        }

        /// <summary>
        /// 他の物件・プロジェクト情報から同名の項目をコピーするコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOProjectBukenInf(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtIOProjectBukenInf GetCopy()
        {
            return (UdtIOProjectBukenInf)this.MemberwiseClone();
        }

        /// <summary>
        /// 同じ値を持つ一覧表示用の物件情報を返します。
        /// </summary>
        public UdtIOProjectBukenInf_List GetDownCast()
        {
            return DataObjectProperty.CopyProperties(this, new UdtIOProjectBukenInf_List());
        }
    }
}
