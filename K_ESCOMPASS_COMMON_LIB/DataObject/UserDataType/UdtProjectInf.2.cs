using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// プロジェクトInf: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtProjectInf : KUserDataTypeBase
    {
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
        /// CHAKONEN
        /// </summary>
        [DataMember]
        public string CHAKO_NEN { get; set; }

        /// <summary>
        /// CHAKONENGAPI備考
        /// </summary>
        [DataMember]
        public string CHAKO_NENGAPI_BIKO { get; set; }

        /// <summary>
        /// CHAKONENGAPI備考区分
        /// </summary>
        [DataMember]
        public string CHAKO_NENGAPI_BIKO_KBN { get; set; }

        /// <summary>
        /// CHAKONENGAPIHYOGEN区分
        /// </summary>
        [DataMember]
        public int? CHAKO_NENGAPI_HYOGEN_KBN { get; set; }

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
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool DELETE_FLG { get; set; }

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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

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
        /// FUKUGOフラグ
        /// </summary>
        [DataMember]
        public bool FUKUGO_FLG { get; set; }

        /// <summary>
        /// GAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string GAIBU_GRADE_NM { get; set; }

        /// <summary>
        /// GYOSHU名称
        /// </summary>
        [DataMember]
        public string GYOSHU_NM { get; set; }

        /// <summary>
        /// JUCHUNAIYO区分名称
        /// </summary>
        [DataMember]
        public string JUCHU_NAIYO_KBN_NM { get; set; }

        /// <summary>
        /// JUKOSU
        /// </summary>
        [DataMember]
        public decimal? JUKO_SU { get; set; }

        /// <summary>
        /// JV区分名称
        /// </summary>
        [DataMember]
        public string JV_KBN_NM { get; set; }

        /// <summary>
        /// KAIDAKA
        /// </summary>
        [DataMember]
        public decimal? KAIDAKA { get; set; }

        /// <summary>
        /// KANMIN区分
        /// </summary>
        [DataMember]
        public int? KANMIN_KBN { get; set; }

        /// <summary>
        /// KANSEINEN
        /// </summary>
        [DataMember]
        public string KANSEI_NEN { get; set; }

        /// <summary>
        /// KANSEINENGAPI備考
        /// </summary>
        [DataMember]
        public string KANSEI_NENGAPI_BIKO { get; set; }

        /// <summary>
        /// KANSEINENGAPI備考区分
        /// </summary>
        [DataMember]
        public string KANSEI_NENGAPI_BIKO_KBN { get; set; }

        /// <summary>
        /// KANSEINENGAPIHYOGEN区分
        /// </summary>
        [DataMember]
        public int? KANSEI_NENGAPI_HYOGEN_KBN { get; set; }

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
        public int? KENCHIKU_MENSEKI { get; set; }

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
        /// KIKANSHURYODT
        /// </summary>
        [DataMember]
        public DateTime? KIKAN_SHURYO_DT { get; set; }

        /// <summary>
        /// KIKANKAISHIDT (工期開始日)
        /// </summary>
        [DataMember]
        public DateTime? KIKAN_KAISHI_DT { get; set; }

        /// <summary>
        /// URIAGEDT (売上日)
        /// </summary>
        [DataMember]
        public DateTime? URIAGE_DT { get; set; }

        /// <summary>
        /// 注文者得意先コード
        /// </summary>
        [DataMember]
        public string CHUMONSHA_TOKUISAKI_CD { get; set; }

        /// <summary>
        /// 注文者名
        /// </summary>
        [DataMember]
        public string CHUMONSHA_NM { get; set; }

        /// <summary>
        /// 取次得意先コード
        /// </summary>
        [DataMember]
        public string TORITSUGI_TOKUISAKI_CD { get; set; }

        /// <summary>
        /// 注文取次名
        /// </summary>
        [DataMember]
        public string CHUMONTORITSUGI_NM { get; set; }

        /// <summary>
        /// 建物コード
        /// </summary>
        [DataMember]
        public string TATEMONO_CD { get; set; }

        /// <summary>
        /// 建物名
        /// </summary>
        [DataMember]
        public string TATEMONO_NM { get; set; }

        /// <summary>
        /// KINO区分名称1
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_1 { get; set; }

        /// <summary>
        /// KINO区分名称2
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_2 { get; set; }

        /// <summary>
        /// KINO区分名称3
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_3 { get; set; }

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
        /// KOJIBASHO
        /// </summary>
        [DataMember]
        public string KOJIBASHO { get; set; }

        /// <summary>
        /// 工事種別名称
        /// </summary>
        [DataMember]
        public string KOJI_SHUBETSU_NM { get; set; }

        /// <summary>
        /// KOKIKIKANKAISHI区分
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_KAISHI_KBN { get; set; }

        /// <summary>
        /// KOKIKIKANNEN
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_NEN { get; set; }

        /// <summary>
        /// KOKIKIKANNENGAPI備考
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_NENGAPI_BIKO { get; set; }

        /// <summary>
        /// KOKIKIKANNENGAPI備考区分
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_NENGAPI_BIKO_KBN { get; set; }

        /// <summary>
        /// KOKIKIKANTSUKI
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_TSUKI { get; set; }

        /// <summary>
        /// KOZO区分名称1
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_1 { get; set; }

        /// <summary>
        /// KOZO区分名称2
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_2 { get; set; }

        /// <summary>
        /// KOZO区分名称3
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_3 { get; set; }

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
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// 見積種別名称
        /// </summary>
        [DataMember]
        public string MITSUMORI_SHUBETSU_NM { get; set; }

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
        public object NOBEYOSEKI { get; set; }

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public int? NOBEYUKA_MENSEKI { get; set; }

        /// <summary>
        /// NOKIDAKA
        /// </summary>
        [DataMember]
        public decimal? NOKIDAKA { get; set; }

        /// <summary>
        /// NYUSATSUHOSHIKI名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_HOSHIKI_NM { get; set; }

        /// <summary>
        /// NYUSATSUKEISHIKI名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_KEISHIKI_NM { get; set; }

        /// <summary>
        /// 親物件フラグ
        /// </summary>
        [DataMember]
        public bool? OYA_BUKEN_FLG { get; set; }

        /// <summary>
        /// 親プロジェクトNo
        /// </summary>
        [DataMember]
        public int? OYA_PROJECT_NO { get; set; }

        /// <summary>
        /// PROJECTCODETXT
        /// </summary>
        [DataMember]
        public string PROJECTCODE_TXT { get; set; }

        /// <summary>
        /// プロジェクトCOLOR
        /// </summary>
        [DataMember]
        public int PROJECT_COLOR { get; set; }

        /// <summary>
        /// プロジェクトLEV
        /// </summary>
        [DataMember]
        public string PROJECT_LEV { get; set; }

        /// <summary>
        /// プロジェクト集約No (案件が属するフォルダの案件No)
        /// </summary>
        [DataMember]
        public int? PROJECT_SHUUYAKU_NO { get; set; }

        /// <summary>
        /// 部単位の営業所レイアウトNo
        /// </summary>
        [DataMember]
        public int? BUKEN_EIGYOSHO_LAYOUT_NO { get; set; }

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
        /// SAGYOJOKYO区分
        /// </summary>
        [DataMember]
        public int? SAGYOJOKYO_KBN { get; set; }

        /// <summary>
        /// SEIGAISAN名称
        /// </summary>
        [DataMember]
        public string SEIGAISAN_NM { get; set; }

        /// <summary>
        /// SEKEIJIMUSHO名称
        /// </summary>
        [DataMember]
        public string SEKEI_JIMUSHO_NM { get; set; }

        /// <summary>
        /// SEKEI区分名称
        /// </summary>
        [DataMember]
        public string SEKEI_KBN_NM { get; set; }

        /// <summary>
        /// SEKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SEKO_MENSEKI { get; set; }

        /// <summary>
        /// SETSUBI工事区分名称
        /// </summary>
        [DataMember]
        public string SETSUBI_KOJI_KBN_NM { get; set; }

        /// <summary>
        /// SHIKICHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SHIKICHI_MENSEKI { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

        /// <summary>
        /// SHOKOKITANTOLOGINID
        /// </summary>
        [DataMember]
        public string SHOKOKI_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// SHOKOKITANTO名称
        /// </summary>
        [DataMember]
        public string SHOKOKI_TANTO_NM { get; set; }

        /// <summary>
        /// SHOUNPANTANTOLOGINID
        /// </summary>
        [DataMember]
        public string SHOUNPAN_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// SHOUNPANTANTO名称
        /// </summary>
        [DataMember]
        public string SHOUNPAN_TANTO_NM { get; set; }

        /// <summary>
        /// SOKATSUBETOKOJI
        /// </summary>
        [DataMember]
        public string SOKATSU_BETOKOJI { get; set; }

        /// <summary>
        /// SOKATSUCHAKONENGAPIHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_CHAKO_NENGAPI_HYOGEN_NM { get; set; }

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
        public int? SOKATSU_CHIJO_SURYO_CONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_KATAWAKU_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIJO_SURYO_KATAWAKU_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKIN_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIJO_SURYO_TEKIN_2 { get; set; }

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
        /// SOKATSUCHIJO数量TEKOTSUMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSUMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2 { get; set; }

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
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2 { get; set; }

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
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2 { get; set; }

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
        public int? SOKATSU_CHIKA_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_CONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_SURYO_CONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_KATAWAKU_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_SURYO_KATAWAKU_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKIN_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_SURYO_TEKIN_2 { get; set; }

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
        /// SOKATSUCHIKA数量TEKOTSUMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSUMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2 { get; set; }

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
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2 { get; set; }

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
        /// SOKATSUCHIKATEKOTSUPERMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1 { get; set; }

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2 { get; set; }

        /// <summary>
        /// SOKATSUCHOSAKIJUNKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHOSAKIJUNKAKAKU_KG { get; set; }

        /// <summary>
        /// SOKATSUCONCRETEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_CONCRETE_KOMOKU_1 { get; set; }

        /// <summary>
        /// SOKATSUCONCRETEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_CONCRETE_KOMOKU_2 { get; set; }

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
        /// SOKATSUEIGYOTANTOHONSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_EIGYOTANTO_HONSHA { get; set; }

        /// <summary>
        /// SOKATSUEIGYOTANTOSHISHA
        /// </summary>
        [DataMember]
        public string SOKATSU_EIGYOTANTO_SHISHA { get; set; }

        /// <summary>
        /// SOKATSUGAIHEKI
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI { get; set; }

        /// <summary>
        /// SOKATSUGAIHEKIKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI_KOMOKU_1 { get; set; }

        /// <summary>
        /// SOKATSUGAIHEKIKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI_KOMOKU_2 { get; set; }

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
        /// SOKATSUGAIYO備考
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_BIKO { get; set; }

        /// <summary>
        /// SOKATSUGAIYOSHIYO
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_SHIYO { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_1 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_2 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_3 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_4 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_5 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI6
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_6 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI7
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_7 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI8
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_8 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI9
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_9 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_1 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_2 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_3 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_4 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_5 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO6
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_6 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO7
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_7 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO8
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_8 { get; set; }

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO9
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_9 { get; set; }

        /// <summary>
        /// SOKATSUHARISHITAMAX
        /// </summary>
        [DataMember]
        public string SOKATSU_HARISHITA_MAX { get; set; }

        /// <summary>
        /// SOKATSUHARISHITAMIN
        /// </summary>
        [DataMember]
        public string SOKATSU_HARISHITA_MIN { get; set; }

        /// <summary>
        /// SOKATSUJIGYOSHUTAI
        /// </summary>
        [DataMember]
        public string SOKATSU_JIGYOSHUTAI { get; set; }

        /// <summary>
        /// SOKATSUJIMUBENJOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JIMUBENJO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUJIMUSOKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_JIMUSOKO_RT { get; set; }

        /// <summary>
        /// SOKATSUJVRT
        /// </summary>
        [DataMember]
        public string SOKATSU_JV_RT { get; set; }

        /// <summary>
        /// SOKATSUKAIDAKA名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KAIDAKA_NM { get; set; }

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
        /// SOKATSUKANMIN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KANMIN_NM { get; set; }

        /// <summary>
        /// SOKATSUKANSEINENGAPIHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KANSEI_NENGAPI_HYOGEN_NM { get; set; }

        /// <summary>
        /// SOKATSUKASETSUTANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KASETSU_TANTO_NM { get; set; }

        /// <summary>
        /// SOKATSUKASHIYUKAYUKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_KASHIYUKAYUKO_RT { get; set; }

        /// <summary>
        /// SOKATSUKASHIYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KASHIYUKA_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKATAWAKUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_KATAWAKU_KOMOKU_1 { get; set; }

        /// <summary>
        /// SOKATSUKATAWAKUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_KATAWAKU_KOMOKU_2 { get; set; }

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
        public int? SOKATSU_KEISANCHIJOMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIKAMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI2
        /// </summary>
        [DataMember]
        public int? SOKATSU_KEISANCHIKAMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUKEISANMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANMENSEKI_1 { get; set; }

        /// <summary>
        /// SOKATSUKEISANMENSEKI2
        /// </summary>
        [DataMember]
        public int? SOKATSU_KEISANMENSEKI_2 { get; set; }

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1 { get; set; }

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2 { get; set; }

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_TANI_1 { get; set; }

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_TANI_2 { get; set; }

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
        /// SOKATSUKEYTENANT
        /// </summary>
        [DataMember]
        public string SOKATSU_KEYTENANT { get; set; }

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
        /// SOKATSUKOZOHOSHIKI名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KOZOHOSHIKI_NM { get; set; }

        /// <summary>
        /// SOKATSUKUIFUKASAFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_FROM { get; set; }

        /// <summary>
        /// SOKATSUKUIFUKASAHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_HYOGEN_NM { get; set; }

        /// <summary>
        /// SOKATSUKUIFUKASATO
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_TO { get; set; }

        /// <summary>
        /// SOKATSUKUIHONSHU
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIHONSHU { get; set; }

        /// <summary>
        /// SOKATSUKUIKEIFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIKEI_FROM { get; set; }

        /// <summary>
        /// SOKATSUKUIKEITO
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIKEI_TO { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_1 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_2 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_3 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_4 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_5 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_1 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_2 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_3 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_4 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_5 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINANI1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_1 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINANI2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_2 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINANI3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_3 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINANI4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_4 { get; set; }

        /// <summary>
        /// SOKATSUKUTAIYOBINANI5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_5 { get; set; }

        /// <summary>
        /// SOKATSUMAJIKIRISHIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_MAJIKIRISHIYO_1 { get; set; }

        /// <summary>
        /// SOKATSUMAJIKIRISHIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_MAJIKIRISHIYO_2 { get; set; }

        /// <summary>
        /// SOKATSUMAXSPANFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_MAXSPAN_FROM { get; set; }

        /// <summary>
        /// SOKATSUMAXSPANTO
        /// </summary>
        [DataMember]
        public string SOKATSU_MAXSPAN_TO { get; set; }

        /// <summary>
        /// SOKATSUMOKUHYOARARIKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MOKUHYOARARI_KG { get; set; }

        /// <summary>
        /// SOKATSUMOKUHYOARARIRT
        /// </summary>
        [DataMember]
        public string SOKATSU_MOKUHYOARARI_RT { get; set; }

        /// <summary>
        /// SOKATSUNINKUHAKEN
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_HAKEN { get; set; }

        /// <summary>
        /// SOKATSUNINKUSETSUBI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_SETSUBI { get; set; }

        /// <summary>
        /// SOKATSUNINKUTATEMONO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_TATEMONO { get; set; }

        /// <summary>
        /// SOKATSUNINKUYOBIMIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_NINKU_YOBI_MIDASHI { get; set; }

        /// <summary>
        /// SOKATSUNINKUYOBI単位
        /// </summary>
        [DataMember]
        public string SOKATSU_NINKU_YOBI_TANI { get; set; }

        /// <summary>
        /// SOKATSUNINKUYOBIVALUE
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_YOBI_VALUE { get; set; }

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
        /// SOKATSUNYUSATSUMEMBER
        /// </summary>
        [DataMember]
        public string SOKATSU_NYUSATSU_MEMBER { get; set; }

        /// <summary>
        /// SOKATSUNYUSATSU名称
        /// </summary>
        [DataMember]
        public string SOKATSU_NYUSATSU_NM { get; set; }

        /// <summary>
        /// SOKATSUOKUJOCHUSHACHUGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_CHUGATA { get; set; }

        /// <summary>
        /// SOKATSUOKUJOCHUSHAKOGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_KOGATA { get; set; }

        /// <summary>
        /// SOKATSUOKUJOCHUSHAOGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_OGATA { get; set; }

        /// <summary>
        /// SOKATSUOKUJOCHUSHAUMU名称
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_UMU_NM { get; set; }

        /// <summary>
        /// SOKATSUOOHISASHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_OOHISASHI_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSURAKUSATSUGYOSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_RAKUSATSUGYOSHA { get; set; }

        /// <summary>
        /// SOKATSURAKUSATSUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAKUSATSU_KG { get; set; }

        /// <summary>
        /// SOKATSURAMPDAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_DAISU { get; set; }

        /// <summary>
        /// SOKATSURAMPKAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_KAISU { get; set; }

        /// <summary>
        /// SOKATSURAMPKOZO
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_KOZO { get; set; }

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
        /// SOKATSUSATETANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SATE_TANTO_NM { get; set; }

        /// <summary>
        /// SOKATSUSEKEIKANRI
        /// </summary>
        [DataMember]
        public string SOKATSU_SEKEIKANRI { get; set; }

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
        /// SOKATSUSHIHARAIJOKEN
        /// </summary>
        [DataMember]
        public string SOKATSU_SHIHARAIJOKEN { get; set; }

        /// <summary>
        /// SOKATSUSHISHA名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SHISHA_NM { get; set; }

        /// <summary>
        /// SOKATSU支店名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SHITEN_NM { get; set; }

        /// <summary>
        /// SOKATSUSHOKOKIHANSOKI
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_HANSOKI { get; set; }

        /// <summary>
        /// SOKATSUSHOKOKIJINKA
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_JINKA { get; set; }

        /// <summary>
        /// SOKATSUSHOKOKIJOYOSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_JOYOSHA { get; set; }

        /// <summary>
        /// SOKATSUSLABKEISHIKI名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABKEISHIKI_NM { get; set; }

        /// <summary>
        /// SOKATSUSLABNAIYO
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABNAIYO { get; set; }

        /// <summary>
        /// SOKATSUSLABSECHIKAI
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABSECHIKAI { get; set; }

        /// <summary>
        /// SOKATSUSLOPEDAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_DAISU { get; set; }

        /// <summary>
        /// SOKATSUSLOPEKAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_KAISU { get; set; }

        /// <summary>
        /// SOKATSUSLOPEKOZO
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_KOZO { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_1 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_2 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_3 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_4 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_5 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_1 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_2 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_3 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_4 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_5 { get; set; }

        /// <summary>
        /// SOKATSUSPANFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_SPAN_FROM { get; set; }

        /// <summary>
        /// SOKATSUSPANTO
        /// </summary>
        [DataMember]
        public string SOKATSU_SPAN_TO { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_1 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_2 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_3 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_4 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_1 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_2 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_3 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_4 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBI単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_1 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBI単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_2 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBI単位3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_3 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUYOBI単位4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_4 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGU_KOMOKU_1 { get; set; }

        /// <summary>
        /// SOKATSUTATEGUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGU_KOMOKU_2 { get; set; }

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
        /// SOKATSUTEKINKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKIN_KOMOKU_1 { get; set; }

        /// <summary>
        /// SOKATSUTEKINKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKIN_KOMOKU_2 { get; set; }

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
        /// SOKATSUTEKOTSUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKOTSU_KOMOKU_1 { get; set; }

        /// <summary>
        /// SOKATSUTEKOTSUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKOTSU_KOMOKU_2 { get; set; }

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
        /// SOKATSUTOBETSUKAISU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKAISU9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_9 { get; set; }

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
        /// SOKATSUTOBETSUKOZO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKOZO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_9 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_9 { get; set; }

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
        /// SOKATSUTOBETSUTOMEI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUTOMEI9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_9 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI11
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI110
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI12
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI13
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI14
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI15
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI16
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI17
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI18
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI19
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_9 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI1MIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_MIDASHI { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI21
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI210
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI22
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI23
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI24
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI25
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI26
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI27
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI28
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI29
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_9 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOBI2MIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_MIDASHI { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUYOTO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_9 { get; set; }

        /// <summary>
        /// SOKATSUTOJOHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOJOHI { get; set; }

        /// <summary>
        /// SOKATSUTOKUSHUKOJI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOKUSHUKOJI_1 { get; set; }

        /// <summary>
        /// SOKATSUTOKUSHUKOJI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOKUSHUKOJI_2 { get; set; }

        /// <summary>
        /// SOKATSUYAMADOMEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_KOMOKU_1 { get; set; }

        /// <summary>
        /// SOKATSUYAMADOMEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_KOMOKU_2 { get; set; }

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
        /// SOKATSUYAMADOMETANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_TANTO_NM { get; set; }

        /// <summary>
        /// SOKATSUYANE
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE { get; set; }

        /// <summary>
        /// SOKATSUYANEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE_KOMOKU_1 { get; set; }

        /// <summary>
        /// SOKATSUYANEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE_KOMOKU_2 { get; set; }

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
        public string SOKATSU_YUKAKAJUSHARO_VALUE { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUKAI1
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_1 { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUKAI2
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_2 { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUKAI3
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_3 { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE1
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_1 { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE2
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_2 { get; set; }

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE3
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_3 { get; set; }

        /// <summary>
        /// SOKATSUYUKOYUKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKOYUKO_RT { get; set; }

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
        public int? SOKATSU_ZENTAI_SURYO_CONCRETE_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU1
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_KATAWAKU_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_KATAWAKU_2 { get; set; }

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
        public int? SOKATSU_ZENTAI_SURYO_TEKIN_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN2
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_TEKIN_2 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU1
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_TEKOTSU_1 { get; set; }

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_TEKOTSU_2 { get; set; }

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
        /// 単価CHECK
        /// </summary>
        [DataMember]
        public DateTime TANKA_CHECK { get; set; }

        /// <summary>
        /// TATEMONOYOTO区分1
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_1 { get; set; }

        /// <summary>
        /// TATEMONOYOTO区分2
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_2 { get; set; }

        /// <summary>
        /// TATEMONOYOTO区分3
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_3 { get; set; }

        /// <summary>
        /// TATEMONOYOTO名称1
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_1 { get; set; }

        /// <summary>
        /// TATEMONOYOTO名称2
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_2 { get; set; }

        /// <summary>
        /// TATEMONOYOTO名称3
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_3 { get; set; }

        /// <summary>
        /// TATOフラグ
        /// </summary>
        [DataMember]
        public int? TATO_FLG { get; set; }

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
        /// 正式PATHTXT
        /// </summary>
        [DataMember]
        public string 正式PATH_TXT { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtProjectInf()
        {
        }

        /// <summary>
        /// 他の物件・プロジェクト情報から同名の項目をコピーするコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtProjectInf(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtProjectInf GetCopy()
        {
            return (UdtProjectInf)this.MemberwiseClone();
        }
    }
}
