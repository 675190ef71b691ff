using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件Inf: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtBukenInf
    {
        /// <summary>
        /// ALIASコード
        /// </summary>
        [DataMember]
        public object ALIAS_CD { get; set; }

        /// <summary>
        /// ANBUNKG
        /// </summary>
        [DataMember]
        public object ANBUN_KG { get; set; }

        /// <summary>
        /// ARAJOGENTEI50金額
        /// </summary>
        [DataMember]
        public decimal? ARAJO_GENTEI_50_KINGAKU { get; set; }

        /// <summary>
        /// ARAJOGENTEI金額
        /// </summary>
        [DataMember]
        public decimal? ARAJO_GENTEI_KINGAKU { get; set; }

        /// <summary>
        /// ARARI金額
        /// </summary>
        [DataMember]
        public decimal? ARARI_KINGAKU { get; set; }

        /// <summary>
        /// ARARISHORIKB
        /// </summary>
        [DataMember]
        public object ARARI_SHORI_KB { get; set; }

        /// <summary>
        /// AUTOJUCHUTORIKOMIフラグ
        /// </summary>
        [DataMember]
        public string AUTO_JUCHU_TORIKOMI_FLG { get; set; }

        /// <summary>
        /// BESSYU1
        /// </summary>
        [DataMember]
        public string BESSYU_1 { get; set; }

        /// <summary>
        /// BESSYU1MEI
        /// </summary>
        [DataMember]
        public string BESSYU_1_MEI { get; set; }

        /// <summary>
        /// BESSYU2
        /// </summary>
        [DataMember]
        public string BESSYU_2 { get; set; }

        /// <summary>
        /// BESSYU2MEI
        /// </summary>
        [DataMember]
        public string BESSYU_2_MEI { get; set; }

        /// <summary>
        /// BESSYU3
        /// </summary>
        [DataMember]
        public string BESSYU_3 { get; set; }

        /// <summary>
        /// BESSYU3MEI
        /// </summary>
        [DataMember]
        public string BESSYU_3_MEI { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        [DataMember]
        public string BIKO { get; set; }

        /// <summary>
        /// BIKOU
        /// </summary>
        [DataMember]
        public string BIKOU { get; set; }

        /// <summary>
        /// BKKNSRCHコード
        /// </summary>
        [DataMember]
        public char BKKN_SRCH_CD { get; set; }

        /// <summary>
        /// BKKYODOID
        /// </summary>
        [DataMember]
        public string BK_KYODO_ID { get; set; }

        /// <summary>
        /// BKTATEMONOKATAMEI
        /// </summary>
        [DataMember]
        public string BK_TATEMONO_KATA_MEI { get; set; }

        /// <summary>
        /// BOUKAKOM
        /// </summary>
        [DataMember]
        public object BOUKAKO_M { get; set; }

        /// <summary>
        /// BOUKAKOSUNPO
        /// </summary>
        [DataMember]
        public object BOUKAKO_SUNPO { get; set; }

        /// <summary>
        /// BOUKAKO数量
        /// </summary>
        [DataMember]
        public object BOUKAKO_SURYO { get; set; }

        /// <summary>
        /// 物件コード
        /// </summary>
        [DataMember]
        public string BUKEN_CD { get; set; }

        /// <summary>
        /// 物件GAIYO
        /// </summary>
        [DataMember]
        public string BUKEN_GAIYO { get; set; }

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BUKEN_NAME { get; set; }

        /// <summary>
        /// 物件名称GAIGOKUJIN
        /// </summary>
        [DataMember]
        public string BUKEN_NAME_GAIGOKUJIN { get; set; }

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
        /// 物件NoJIGYOKA
        /// </summary>
        [DataMember]
        public string BUKEN_NO_JIGYOKA { get; set; }

        /// <summary>
        /// 物件SEGMENT
        /// </summary>
        [DataMember]
        public string BUKEN_SEGMENT { get; set; }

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
        /// BUKKENNo
        /// </summary>
        [DataMember]
        public int? BUKKEN_NO { get; set; }

        /// <summary>
        /// BUNSEKI種別コード
        /// </summary>
        [DataMember]
        public string BUNSEKI_SHUBETSU_CD { get; set; }

        /// <summary>
        /// 部材コード
        /// </summary>
        [DataMember]
        public string BUZAI_CD { get; set; }

        /// <summary>
        /// 部材親コード
        /// </summary>
        [DataMember]
        public string BUZAI_OYA_CD { get; set; }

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
        /// CHOIKIID
        /// </summary>
        [DataMember]
        public string CHOIKI_ID { get; set; }

        /// <summary>
        /// CHOJO金額
        /// </summary>
        [DataMember]
        public decimal? CHOJO_KINGAKU { get; set; }

        /// <summary>
        /// CHOUSEIRITSUALL
        /// </summary>
        [DataMember]
        public decimal? CHOUSEIRITSU_ALL { get; set; }

        /// <summary>
        /// CITYID
        /// </summary>
        [DataMember]
        public string CITY_ID { get; set; }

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
        /// COSTBUHINコード
        /// </summary>
        [DataMember]
        public string COST_BUHIN_CODE { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get; set; }

        /// <summary>
        /// CREATEPGID
        /// </summary>
        [DataMember]
        public string CREATE_PG_ID { get; set; }

        /// <summary>
        /// CREATESHAコード
        /// </summary>
        [DataMember]
        public string CREATE_SHA_CD { get; set; }

        /// <summary>
        /// CREATEユーザーID
        /// </summary>
        [DataMember]
        public string CREATE_USER_ID { get; set; }

        /// <summary>
        /// CREATE年月日
        /// </summary>
        [DataMember]
        public string CREATE_YMD { get; set; }

        /// <summary>
        /// DAISUSHIFTKB
        /// </summary>
        [DataMember]
        public object DAISU_SHIFT_KB { get; set; }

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
        /// EIGYOSHONo
        /// </summary>
        [DataMember]
        public int? EIGYOSHO_NO { get; set; }

        /// <summary>
        /// EIGYOGENREIBUSHO管理TANTOSHAコード
        /// </summary>
        [DataMember]
        public string EIGYO_GENREI_BUSHO_KANRI_TANTOSHA_CD { get; set; }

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
        /// FURIKOMIGINKOコード
        /// </summary>
        [DataMember]
        public string FURIKOMI_GINKO_CD { get; set; }

        /// <summary>
        /// FURIKOMI支店コード
        /// </summary>
        [DataMember]
        public string FURIKOMI_SHITEN_CD { get; set; }

        /// <summary>
        /// GAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string GAIBU_GRADE_NM { get; set; }

        /// <summary>
        /// 原価KANRIHI
        /// </summary>
        [DataMember]
        public string GENKA_KANRIHI { get; set; }

        /// <summary>
        /// 原価KB
        /// </summary>
        [DataMember]
        public object GENKA_KB { get; set; }

        /// <summary>
        /// 原価RNKPATTERNNo
        /// </summary>
        [DataMember]
        public object GENKA_RNK_PATTERN_NO { get; set; }

        /// <summary>
        /// 原価RTAISHOGAIHOUHO
        /// </summary>
        [DataMember]
        public object GENKA_R_TAISHOGAI_HOUHO { get; set; }

        /// <summary>
        /// GENKOJIKAKAKU区分
        /// </summary>
        [DataMember]
        public decimal? GEN_KOJIKAKAKU_KBN { get; set; }

        /// <summary>
        /// GETSRKIJUNYYYY
        /// </summary>
        [DataMember]
        public int GET_SR_KIJUN_YYYY { get; set; }

        /// <summary>
        /// GYOMUBUNYA区分
        /// </summary>
        [DataMember]
        public string GYOMU_BUNYA_KBN { get; set; }

        /// <summary>
        /// GYOSHUID
        /// </summary>
        [DataMember]
        public string GYOSHU_ID { get; set; }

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
        /// HANDAN
        /// </summary>
        [DataMember]
        public string HANDAN { get; set; }

        /// <summary>
        /// 端数SHORIKB数量
        /// </summary>
        [DataMember]
        public object HASU_SHORI_KB_SURYO { get; set; }

        /// <summary>
        /// 端数SHORIKETA数量
        /// </summary>
        [DataMember]
        public object HASU_SHORI_KETA_SURYO { get; set; }

        /// <summary>
        /// HATTYUCHEKKU
        /// </summary>
        [DataMember]
        public string HATTYU_CHEKKU { get; set; }

        /// <summary>
        /// HIDINGFLAG
        /// </summary>
        [DataMember]
        public string HIDING_FLAG { get; set; }

        /// <summary>
        /// HIKAKUKEI工事GAKU
        /// </summary>
        [DataMember]
        public decimal? HIKAKUKEI_KOJI_GAKU { get; set; }

        /// <summary>
        /// HIKAKUKEI工事GAKUKIJUNBI
        /// </summary>
        [DataMember]
        public decimal? HIKAKUKEI_KOJI_GAKU_KIJUNBI { get; set; }

        /// <summary>
        /// JIGENRYUDO区分
        /// </summary>
        [DataMember]
        public string JIGEN_RYUDO_KBN { get; set; }

        /// <summary>
        /// JIGYOKAID
        /// </summary>
        [DataMember]
        public string JIGYOKA_ID { get; set; }

        /// <summary>
        /// JIGYOKAMEI
        /// </summary>
        [DataMember]
        public string JIGYOKA_MEI { get; set; }

        /// <summary>
        /// JIGYOSHOKATAID
        /// </summary>
        [DataMember]
        public string JIGYOSHO_KATA_ID { get; set; }

        /// <summary>
        /// JUCHUGYOSHUコード
        /// </summary>
        [DataMember]
        public string JUCHU_GYOSHU_CD { get; set; }

        /// <summary>
        /// JUCHUKIBO
        /// </summary>
        [DataMember]
        public string JUCHU_KIBO { get; set; }

        /// <summary>
        /// JUCHUKUBUNコード
        /// </summary>
        [DataMember]
        public string JUCHU_KUBUN_CD { get; set; }

        /// <summary>
        /// JUCHUKUMIN
        /// </summary>
        [DataMember]
        public string JUCHU_KUMIN { get; set; }

        /// <summary>
        /// JUCHUNETPROFITAFTERTAX
        /// </summary>
        [DataMember]
        public string JUCHU_NET_PROFIT_AFTER_TAX { get; set; }

        /// <summary>
        /// JUCHUNo
        /// </summary>
        [DataMember]
        public int? JUCHU_NO { get; set; }

        /// <summary>
        /// JUCHUPROFITINBANKINGSYSTEM
        /// </summary>
        [DataMember]
        public string JUCHU_PROFIT_IN_BANKING_SYSTEM { get; set; }

        /// <summary>
        /// JUCHUTAXSUBTOTAL
        /// </summary>
        [DataMember]
        public string JUCHU_TAX_SUBTOTAL { get; set; }

        /// <summary>
        /// JUKOSU
        /// </summary>
        [DataMember]
        public object JUKO_SU { get; set; }

        /// <summary>
        /// JUTAKUNYUJOタイプ区分
        /// </summary>
        [DataMember]
        public string JUTAKU_NYUJO_TYPE_KBN { get; set; }

        /// <summary>
        /// JV区分名称
        /// </summary>
        [DataMember]
        public string JV_KBN_NM { get; set; }

        /// <summary>
        /// KAIDAKA
        /// </summary>
        [DataMember]
        public object KAIDAKA { get; set; }

        /// <summary>
        /// KAIKEIENDYM
        /// </summary>
        [DataMember]
        public string KAIKEI_END_YM { get; set; }

        /// <summary>
        /// KAIKEISTARTYM
        /// </summary>
        [DataMember]
        public string KAIKEI_START_YM { get; set; }

        /// <summary>
        /// KAITEINo
        /// </summary>
        [DataMember]
        public int? KAITEI_NO { get; set; }

        /// <summary>
        /// KAITEISEQNo
        /// </summary>
        [DataMember]
        public int? KAITEI_SEQ_NO { get; set; }

        /// <summary>
        /// 科目明細フラグ
        /// </summary>
        [DataMember]
        public string KAMOKU_MEISAI_FLG { get; set; }

        /// <summary>
        /// KANDOKUTANTOSHAコード
        /// </summary>
        [DataMember]
        public string KANDOKU_TANTOSHA_CD { get; set; }

        /// <summary>
        /// KANMIN区分
        /// </summary>
        [DataMember]
        public int? KANMIN_KBN { get; set; }

        /// <summary>
        /// 管理CHEKKU
        /// </summary>
        [DataMember]
        public string KANRI_CHEKKU { get; set; }

        /// <summary>
        /// KANRYOUKEWATASHIZUMIフラグ
        /// </summary>
        [DataMember]
        public string KANRYO_UKEWATASHIZUMI_FLG { get; set; }

        /// <summary>
        /// KANSEIHOSHOKIKAN区分
        /// </summary>
        [DataMember]
        public string KANSEI_HOSHOKIKAN_KBN { get; set; }

        /// <summary>
        /// KANSEIHOSHOKIKAN区分SONOTA
        /// </summary>
        [DataMember]
        public string KANSEI_HOSHOKIKAN_KBN_SONOTA { get; set; }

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
        /// KANSEISEKKEIZUMENMAISU
        /// </summary>
        [DataMember]
        public string KANSEI_SEKKEI_ZUMEN_MAISU { get; set; }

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
        /// KARIKOJIGENKAKG
        /// </summary>
        [DataMember]
        public string KARIKOJIGENKA_KG { get; set; }

        /// <summary>
        /// KASHIKINGENSEN区分
        /// </summary>
        [DataMember]
        public string KASHIKIN_GENSEN_KBN { get; set; }

        /// <summary>
        /// KEIJOGRPID
        /// </summary>
        [DataMember]
        public string KEIJO_GRP_ID { get; set; }

        /// <summary>
        /// KEIJOGRP名称
        /// </summary>
        [DataMember]
        public string KEIJO_GRP_NM { get; set; }

        /// <summary>
        /// KEIJOGRPRYAKU名称
        /// </summary>
        [DataMember]
        public string KEIJO_GRP_RYAKU_NM { get; set; }

        /// <summary>
        /// KEIJYO年月日
        /// </summary>
        [DataMember]
        public string KEIJYO_YMD { get; set; }

        /// <summary>
        /// KEISANKB
        /// </summary>
        [DataMember]
        public object KEISAN_KB { get; set; }

        /// <summary>
        /// KEISANMENKEISANKIJUN
        /// </summary>
        [DataMember]
        public object KEISAN_MEN_KEISANKIJUN { get; set; }

        /// <summary>
        /// KEISANSUNPOKEISANKIJUN
        /// </summary>
        [DataMember]
        public object KEISAN_SUNPO_KEISANKIJUN { get; set; }

        /// <summary>
        /// KEISAN数量KEISANKIJUN
        /// </summary>
        [DataMember]
        public object KEISAN_SURYO_KEISANKIJUN { get; set; }

        /// <summary>
        /// KEIYAKU金額
        /// </summary>
        [DataMember]
        public decimal? KEIYAKU_KINGAKU { get; set; }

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
        /// KENSETSU種別
        /// </summary>
        [DataMember]
        public string KENSETSU_SHUBETSU { get; set; }

        /// <summary>
        /// KENTIKUSEKKEISHA名称
        /// </summary>
        [DataMember]
        public string KENTIKU_SEKKEISHA_NAME { get; set; }

        /// <summary>
        /// キーTANTOUSYA
        /// </summary>
        [DataMember]
        public string KEY_TANTOUSYA { get; set; }

        /// <summary>
        /// キーTORIHIKISAKI
        /// </summary>
        [DataMember]
        public string KEY_TORIHIKISAKI { get; set; }

        /// <summary>
        /// KIGYOSYUMEI
        /// </summary>
        [DataMember]
        public string KIGYOSYU_MEI { get; set; }

        /// <summary>
        /// KIKANTYUKANフラグ
        /// </summary>
        [DataMember]
        public string KIKAN_TYUKAN_FLG { get; set; }

        /// <summary>
        /// 金額端数SHORIKB
        /// </summary>
        [DataMember]
        public object KINGAKU_HASU_SHORI_KB { get; set; }

        /// <summary>
        /// 金額端数SHORIKETA
        /// </summary>
        [DataMember]
        public object KINGAKU_HASU_SHORI_KETA { get; set; }

        /// <summary>
        /// 金額端数SHORIZERO
        /// </summary>
        [DataMember]
        public object KINGAKU_HASU_SHORI_ZERO { get; set; }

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
        public object KINO_SU_1 { get; set; }

        /// <summary>
        /// KINOSU2
        /// </summary>
        [DataMember]
        public object KINO_SU_2 { get; set; }

        /// <summary>
        /// KINOSU3
        /// </summary>
        [DataMember]
        public object KINO_SU_3 { get; set; }

        /// <summary>
        /// KOAJYUSHO1
        /// </summary>
        [DataMember]
        public string KOA_JYUSHO1 { get; set; }

        /// <summary>
        /// KOAJYUSHO2
        /// </summary>
        [DataMember]
        public string KOA_JYUSHO2 { get; set; }

        /// <summary>
        /// KOJIBASHO
        /// </summary>
        [DataMember]
        public string KOJIBASHO { get; set; }

        /// <summary>
        /// KOJIBETSUKOHYOJUN区分
        /// </summary>
        [DataMember]
        public string KOJIBETSU_KOHYOJUN_KBN { get; set; }

        /// <summary>
        /// KOJIGENKAKG
        /// </summary>
        [DataMember]
        public string KOJIGENKA_KG { get; set; }

        /// <summary>
        /// 工事GAIYOARARIフラグ
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_ARARI_FLG { get; set; }

        /// <summary>
        /// 工事GAIYOARARIKESSANKOJIGENKAフラグ
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_ARARI_KESSAN_KOJIGENKA_FLG { get; set; }

        /// <summary>
        /// 工事GAIYOARARIKESSANKOJIGENKAKG
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_ARARI_KESSAN_KOJIGENKA_KG { get; set; }

        /// <summary>
        /// 工事GAIYOARARIKG
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_ARARI_KG { get; set; }

        /// <summary>
        /// 工事GAIYOARARI率
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_ARARI_RITSU { get; set; }

        /// <summary>
        /// 工事GAIYOARARI率フラグ
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_ARARI_RITSU_FLG { get; set; }

        /// <summary>
        /// 工事GAIYODSPフラグ
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_DSP_FLG { get; set; }

        /// <summary>
        /// 工事GAIYOJUCHUKOJIGAKUフラグ
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_JUCHU_KOJIGAKU_FLG { get; set; }

        /// <summary>
        /// 工事GAIYOJUCHUKOJIGAKUKG
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_JUCHU_KOJIGAKU_KG { get; set; }

        /// <summary>
        /// 工事GAIYOKAOKUフラグ
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_KAOKU_FLG { get; set; }

        /// <summary>
        /// 工事GAIYOKAOKUKG
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_KAOKU_KG { get; set; }

        /// <summary>
        /// 工事GAIYOKOJIKAKAKUフラグ
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_KOJIKAKAKU_FLG { get; set; }

        /// <summary>
        /// 工事GAIYOKOJIKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_KOJIKAKAKU_KG { get; set; }

        /// <summary>
        /// 工事GAIYOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_MENSEKI { get; set; }

        /// <summary>
        /// 工事GAIYOMENSEKIフラグ
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_MENSEKI_FLG { get; set; }

        /// <summary>
        /// 工事GAIYOMENSEKI選択区分
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_MENSEKI_SENTAKU_KBN { get; set; }

        /// <summary>
        /// 工事GAIYOMENSEKI選択区分フラグ
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_MENSEKI_SENTAKU_KBN_FLG { get; set; }

        /// <summary>
        /// 工事GAIYO値引KOJIGAKUフラグ
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_NEBIKI_KOJIGAKU_FLG { get; set; }

        /// <summary>
        /// 工事GAIYO値引KOJIGAKUKG
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_NEBIKI_KOJIGAKU_KG { get; set; }

        /// <summary>
        /// 工事GAIYOSAGAKUフラグ
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_SAGAKU_FLG { get; set; }

        /// <summary>
        /// 工事GAIYOSAGAKUKG
        /// </summary>
        [DataMember]
        public decimal? KOJI_GAIYO_SAGAKU_KG { get; set; }

        /// <summary>
        /// 工事JIGYOSHOコード
        /// </summary>
        [DataMember]
        public string KOJI_JIGYOSHO_CD { get; set; }

        /// <summary>
        /// 工事KEITAI区分
        /// </summary>
        [DataMember]
        public string KOJI_KEITAI_KBN { get; set; }

        /// <summary>
        /// 工事種別名称
        /// </summary>
        [DataMember]
        public string KOJI_SHUBETSU_NM { get; set; }

        /// <summary>
        /// KOKIKIKANNEN
        /// </summary>
        [DataMember]
        public object KOKI_KIKAN_NEN { get; set; }

        /// <summary>
        /// KOKIKIKANTSUKI
        /// </summary>
        [DataMember]
        public object KOKI_KIKAN_TSUKI { get; set; }

        /// <summary>
        /// KOKYAKUNo
        /// </summary>
        [DataMember]
        public int? KOKYAKU_NO { get; set; }

        /// <summary>
        /// KOMUITEN端数SHORIZERO
        /// </summary>
        [DataMember]
        public object KOMUITEN_HASU_SHORI_ZERO { get; set; }

        /// <summary>
        /// KOSHINRIREKIUMUフラグ
        /// </summary>
        [DataMember]
        public string KOSHINRIREKI_UMU_FLG { get; set; }

        /// <summary>
        /// KOUJINo
        /// </summary>
        [DataMember]
        public int? KOUJI_NO { get; set; }

        /// <summary>
        /// KOURIKG
        /// </summary>
        [DataMember]
        public string KOURI_KG { get; set; }

        /// <summary>
        /// KOZA区分
        /// </summary>
        [DataMember]
        public string KOZA_KBN { get; set; }

        /// <summary>
        /// KOZAMEIGI
        /// </summary>
        [DataMember]
        public string KOZA_MEIGI { get; set; }

        /// <summary>
        /// KOZANo
        /// </summary>
        [DataMember]
        public int? KOZA_NO { get; set; }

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
        /// KOZORANKID
        /// </summary>
        [DataMember]
        public string KOZO_RANK_ID { get; set; }

        /// <summary>
        /// KOZOTOKKI
        /// </summary>
        [DataMember]
        public string KOZO_TOKKI { get; set; }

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
        public int? KYODO_KIGYOTAI_NO { get; set; }

        /// <summary>
        /// KYOJUJYUSHO
        /// </summary>
        [DataMember]
        public string KYOJU_JYUSHO { get; set; }

        /// <summary>
        /// KYOJUKOA
        /// </summary>
        [DataMember]
        public string KYOJU_KOA { get; set; }

        /// <summary>
        /// MENBOUKAKOWARIMASHIRT
        /// </summary>
        [DataMember]
        public object MEN_BOUKAKO_WARIMASHI_RT { get; set; }

        /// <summary>
        /// MINASHI
        /// </summary>
        [DataMember]
        public string MINASHI { get; set; }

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
        /// NAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string NAIBU_GRADE_NM { get; set; }

        /// <summary>
        /// 値引NEBIKIGOKOJIGENKAKG
        /// </summary>
        [DataMember]
        public string NEBIKI_NEBIKIGO_KOJIGENKA_KG { get; set; }

        /// <summary>
        /// 値引NEBIKIMAEKOJIGENKAKG
        /// </summary>
        [DataMember]
        public string NEBIKI_NEBIKIMAE_KOJIGENKA_KG { get; set; }

        /// <summary>
        /// NENDO
        /// </summary>
        [DataMember]
        public string NENDO { get; set; }

        /// <summary>
        /// NENGAPI1
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_1 { get; set; }

        /// <summary>
        /// NENGAPI2
        /// </summary>
        [DataMember]
        public string NENGAPI_2 { get; set; }

        /// <summary>
        /// NENGAPI3
        /// </summary>
        [DataMember]
        public string NENGAPI_3 { get; set; }

        /// <summary>
        /// NENGAPI4
        /// </summary>
        [DataMember]
        public string NENGAPI_4 { get; set; }

        /// <summary>
        /// NEWTATEMONOMEI
        /// </summary>
        [DataMember]
        public string NEW_TATEMONO_MEI { get; set; }

        /// <summary>
        /// NOBEYOSEKI
        /// </summary>
        [DataMember]
        public object NOBEYOSEKI { get; set; }

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI { get; set; }

        /// <summary>
        /// NOKIDAKA
        /// </summary>
        [DataMember]
        public object NOKIDAKA { get; set; }

        /// <summary>
        /// NOTENo
        /// </summary>
        [DataMember]
        public int? NOTE_NO { get; set; }

        /// <summary>
        /// NOUHINSAKIコード
        /// </summary>
        [DataMember]
        public string NOUHINSAKI_CD { get; set; }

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
        /// 親物件EDABAN
        /// </summary>
        [DataMember]
        public string OYA_BUKEN_EDABAN { get; set; }

        /// <summary>
        /// 親物件No
        /// </summary>
        [DataMember]
        public int? OYA_BUKEN_NO { get; set; }

        /// <summary>
        /// PFMOJIRETSU
        /// </summary>
        [DataMember]
        public string PF_MOJIRETSU { get; set; }

        /// <summary>
        /// PJERRORYUKO
        /// </summary>
        [DataMember]
        public string PJ_ERROR_YUKO { get; set; }

        /// <summary>
        /// PJINPUTRIYU
        /// </summary>
        [DataMember]
        public string PJ_INPUT_RIYU { get; set; }

        /// <summary>
        /// プロジェクト物件EDITIONNo
        /// </summary>
        [DataMember]
        public string PROJECT_BUKEN_EDITION_NO { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get; set; }

        /// <summary>
        /// RIKURIGEATOHANDOWATASHI金額
        /// </summary>
        [DataMember]
        public int RIKURIGE_ATO_HANDOWATASHI_KINGAKU { get; set; }

        /// <summary>
        /// RIKURIGEMAECMGEFEE金額
        /// </summary>
        [DataMember]
        public int RIKURIGE_MAE_CMGE_FEE_KINGAKU { get; set; }

        /// <summary>
        /// RIKURIGEMAEHANDOWATASHI金額
        /// </summary>
        [DataMember]
        public int RIKURIGE_MAE_HANDOWATASHI_KINGAKU { get; set; }

        /// <summary>
        /// RIKURIGEMAESONGAIHOSHO金額
        /// </summary>
        [DataMember]
        public int RIKURIGE_MAE_SONGAI_HOSHO_KINGAKU { get; set; }

        /// <summary>
        /// RYUIKIコード
        /// </summary>
        [DataMember]
        public char RYUIKI_CD { get; set; }

        /// <summary>
        /// SAGAKU
        /// </summary>
        [DataMember]
        public decimal? SAGAKU { get; set; }

        /// <summary>
        /// SAGYOJOKYO区分
        /// </summary>
        [DataMember]
        public int? SAGYOJOKYO_KBN { get; set; }

        /// <summary>
        /// SAIKENMINASHIGAKU
        /// </summary>
        [DataMember]
        public decimal? SAIKEN_MINASHI_GAKU { get; set; }

        /// <summary>
        /// SAIKENMINASHIHASHIRANAIRIYU
        /// </summary>
        [DataMember]
        public string SAIKEN_MINASHI_HASHIRANAI_RIYU { get; set; }

        /// <summary>
        /// SAIKENMINASHIHASHIRANAIRIYUSONOTA
        /// </summary>
        [DataMember]
        public string SAIKEN_MINASHI_HASHIRANAI_RIYU_SONOTA { get; set; }

        /// <summary>
        /// SAMSTARGETフラグ
        /// </summary>
        [DataMember]
        public object SAMS_TARGET_FLG { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get; set; }

        /// <summary>
        /// SEGMENTOUTNo
        /// </summary>
        [DataMember]
        public int? SEGMENTOUT_NO { get; set; }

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
        /// SEKEI区分名称
        /// </summary>
        [DataMember]
        public string SEKEI_KBN_NM { get; set; }

        /// <summary>
        /// SEKKEIBI
        /// </summary>
        [DataMember]
        public string SEKKEIBI { get; set; }

        /// <summary>
        /// SEKOCHEKKU
        /// </summary>
        [DataMember]
        public string SEKO_CHEKKU { get; set; }

        /// <summary>
        /// SEKOCHUIEVRANK
        /// </summary>
        [DataMember]
        public string SEKO_CHUI_EV_RANK { get; set; }

        /// <summary>
        /// SEKODAYKAISU
        /// </summary>
        [DataMember]
        public string SEKO_DAY_KAISU { get; set; }

        /// <summary>
        /// SEKO管理TANTOSHAコード
        /// </summary>
        [DataMember]
        public string SEKO_KANRI_TANTOSHA_CD { get; set; }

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
        /// SHANAIKANRIHI
        /// </summary>
        [DataMember]
        public string SHANAI_KANRIHI { get; set; }

        /// <summary>
        /// SHIKICHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SHIKICHI_MENSEKI { get; set; }

        /// <summary>
        /// SHIKOCATEGORY区分
        /// </summary>
        [DataMember]
        public string SHIKO_CATEGORY_KBN { get; set; }

        /// <summary>
        /// SHIKUGUNID
        /// </summary>
        [DataMember]
        public string SHIKUGUN_ID { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

        /// <summary>
        /// SHOHINBUNRUI1ID
        /// </summary>
        [DataMember]
        public string SHOHIN_BUNRUI1_ID { get; set; }

        /// <summary>
        /// SHOHINBUNRUI2ID
        /// </summary>
        [DataMember]
        public string SHOHIN_BUNRUI2_ID { get; set; }

        /// <summary>
        /// SHOHINBUNRUI3ID
        /// </summary>
        [DataMember]
        public string SHOHIN_BUNRUI3_ID { get; set; }

        /// <summary>
        /// SHOHINGRPNo
        /// </summary>
        [DataMember]
        public int? SHOHIN_GRP_NO { get; set; }

        /// <summary>
        /// SHONINKANRYO年月日
        /// </summary>
        [DataMember]
        public string SHONIN_KANRYO_YMD { get; set; }

        /// <summary>
        /// SOKATSUARARINYURYOKUZUMIフラグ
        /// </summary>
        [DataMember]
        public bool? SOKATSU_ARARI_NYURYOKUZUMI_FLG { get; set; }

        /// <summary>
        /// SOKATSUCHIKAMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUCONCRETE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUGAIKOMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_GAIKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUJIMUBENJOMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_JIMUBENJO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKAISHUMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_KAISHU_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKAITAIMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_KAITAI_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKASHIYUKAMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_KASHIYUKA_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKATAWAKU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUKENCHIKURAMPMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_KENCHIKURAMP_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKENCHIKUSOKOMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_KENCHIKUSOKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKIKAICHUSHAMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_KIKAICHUSHA_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUKOJIKAKAKUNYURYOKU区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_KOJIKAKAKU_NYURYOKU_KBN { get; set; }

        /// <summary>
        /// SOKATSUMIMANJIKOJI区分
        /// </summary>
        [DataMember]
        public string SOKATSU_MIMANJIKOJI_KBN { get; set; }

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
        /// SOKATSUNOBEYUKASOKOMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_NOBEYUKASOKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUOOHISASHIMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_OOHISASHI_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSURAMPMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_RAMP_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUSAGAKUINJI区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_SAGAKU_INJI_KBN { get; set; }

        /// <summary>
        /// SOKATSUSEKOSOKOMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_SEKOSOKO_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUSENYUMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_SENYU_MENSEKI { get; set; }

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
        /// SOKATSUTEISHUTSUDT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_DT { get; set; }

        /// <summary>
        /// SOKATSUTEKIN単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUARARIフラグ
        /// </summary>
        [DataMember]
        public bool? SOKATSU_TOBETSU_ARARI_FLG { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU1
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU10
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU3
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU4
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU5
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU6
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU7
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU8
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU9
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_KENCHIKU_9 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA1
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA10
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA2
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA3
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA4
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA5
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA6
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA7
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA8
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA9
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_NOBEYUKA_9 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA1
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_1 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA10
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_10 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA2
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_2 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA3
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_3 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA4
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_4 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA5
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_5 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA6
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_6 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA7
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_7 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA8
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_8 { get; set; }

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA9
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_SEKOYUKA_9 { get; set; }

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
        /// SOKATSUYUKOMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_YUKO_MENSEKI { get; set; }

        /// <summary>
        /// SONOTAHIYO
        /// </summary>
        [DataMember]
        public string SONOTA_HIYO { get; set; }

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
        /// 数量SETTEI更新KB
        /// </summary>
        [DataMember]
        public object SURYO_SETTEI_KOSHIN_KB { get; set; }

        /// <summary>
        /// SYSTEMUPDATEYMDHMS
        /// </summary>
        [DataMember]
        public string SYSTEM_UPDATE_YMDHMS { get; set; }

        /// <summary>
        /// 単価CHECK
        /// </summary>
        [DataMember]
        public DateTime TANKA_CHECK { get; set; }

        /// <summary>
        /// 単価GENGAKURNK
        /// </summary>
        [DataMember]
        public object TANKA_GENGAKU_RNK { get; set; }

        /// <summary>
        /// 単価GENGAKURT
        /// </summary>
        [DataMember]
        public object TANKA_GENGAKU_RT { get; set; }

        /// <summary>
        /// 単価GENGAKUTEIGAKUHOSHO
        /// </summary>
        [DataMember]
        public object TANKA_GENGAKU_TEIGAKU_HOSHO { get; set; }

        /// <summary>
        /// 単価端数SHORIKB
        /// </summary>
        [DataMember]
        public object TANKA_HASU_SHORI_KB { get; set; }

        /// <summary>
        /// 単価端数SHORIKETA
        /// </summary>
        [DataMember]
        public object TANKA_HASU_SHORI_KETA { get; set; }

        /// <summary>
        /// 単価端数SHORIZERO
        /// </summary>
        [DataMember]
        public object TANKA_HASU_SHORI_ZERO { get; set; }

        /// <summary>
        /// TANTOBUSHOコード
        /// </summary>
        [DataMember]
        public string TANTOBUSHO_CD { get; set; }

        /// <summary>
        /// TANTOBUSHOMIMANTANTOSHAKENGENコード
        /// </summary>
        [DataMember]
        public string TANTOBUSHO_MIMAN_TANTOSHA_KENGEN_CD { get; set; }

        /// <summary>
        /// TANTOSHAコード
        /// </summary>
        [DataMember]
        public string TANTOSHA_CD { get; set; }

        /// <summary>
        /// TATEMONOKATAID
        /// </summary>
        [DataMember]
        public string TATEMONO_KATA_ID { get; set; }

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
        public object TATO_FLG { get; set; }

        /// <summary>
        /// TDFKID
        /// </summary>
        [DataMember]
        public string TDFK_ID { get; set; }

        /// <summary>
        /// TEISHUTSUSHOKEIHI
        /// </summary>
        [DataMember]
        public string TEISHUTSU_SHOKEIHI { get; set; }

        /// <summary>
        /// TEI掛率世代No
        /// </summary>
        [DataMember]
        public int? TEI_KAKERITSU_SEDAI_NO { get; set; }

        /// <summary>
        /// TEKIYOURITSU
        /// </summary>
        [DataMember]
        public decimal? TEKIYOURITSU { get; set; }

        /// <summary>
        /// TOKIHI
        /// </summary>
        [DataMember]
        public string TOKI_HI { get; set; }

        /// <summary>
        /// TORIHIKINAIYO
        /// </summary>
        [DataMember]
        public string TORIHIKI_NAIYO { get; set; }

        /// <summary>
        /// TOYAKAISU
        /// </summary>
        [DataMember]
        public decimal? TOYA_KAI_SU { get; set; }

        /// <summary>
        /// TOSU
        /// </summary>
        [DataMember]
        public object TO_SU { get; set; }

        /// <summary>
        /// UPDATEBUKKENNo
        /// </summary>
        [DataMember]
        public int? UPDATE_BUKKEN_NO { get; set; }

        /// <summary>
        /// UPDATEBUKKENSEQ
        /// </summary>
        [DataMember]
        public int? UPDATE_BUKKEN_SEQ { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get; set; }

        /// <summary>
        /// UPDATEKENSETSUGYOHOコード
        /// </summary>
        [DataMember]
        public string UPDATE_KENSETSU_GYOHO_CD { get; set; }

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }

        /// <summary>
        /// UPDATEPGID
        /// </summary>
        [DataMember]
        public string UPDATE_PG_ID { get; set; }

        /// <summary>
        /// UPDATESHAコード
        /// </summary>
        [DataMember]
        public string UPDATE_SHA_CD { get; set; }

        /// <summary>
        /// UPDATEユーザーID
        /// </summary>
        [DataMember]
        public string UPDATE_USER_ID { get; set; }

        /// <summary>
        /// UPDATE年月日
        /// </summary>
        [DataMember]
        public string UPDATE_YMD { get; set; }

        /// <summary>
        /// UPDATEYMDHMS
        /// </summary>
        [DataMember]
        public string UPDATE_YMDHMS { get; set; }

        /// <summary>
        /// URIAGEKEIJYOKIJUN区分
        /// </summary>
        [DataMember]
        public string URIAGE_KEIJYO_KIJUN_KBN { get; set; }

        /// <summary>
        /// URIAGEKIJUNKANSEIGAKU摘要BI
        /// </summary>
        [DataMember]
        public decimal? URIAGE_KIJUN_KANSEIGAKU_TEKIYO_BI { get; set; }

        /// <summary>
        /// URIAGEKIJUNKOUJIKAISHIBI
        /// </summary>
        [DataMember]
        public string URIAGE_KIJUN_KOUJI_KAISHI_BI { get; set; }

        /// <summary>
        /// URIAGEKIJUNKOUJIKANRYOBI
        /// </summary>
        [DataMember]
        public string URIAGE_KIJUN_KOUJI_KANRYO_BI { get; set; }

        /// <summary>
        /// URIAGEKIJUNKOUJIKANRYOHASSEIBI
        /// </summary>
        [DataMember]
        public string URIAGE_KIJUN_KOUJI_KANRYO_HASSEIBI { get; set; }

        /// <summary>
        /// URIAGEKIJUNKOUJIKEIKAKUBI
        /// </summary>
        [DataMember]
        public string URIAGE_KIJUN_KOUJI_KEIKAKUBI { get; set; }

        /// <summary>
        /// URIAGE金額
        /// </summary>
        [DataMember]
        public decimal? URIAGE_KINGAKU { get; set; }

        /// <summary>
        /// USE
        /// </summary>
        [DataMember]
        public char USE { get; set; }

        /// <summary>
        /// USE区分
        /// </summary>
        [DataMember]
        public char USE_KBN { get; set; }

        /// <summary>
        /// VERSIONNo
        /// </summary>
        [DataMember]
        public int? VERSION_NO { get; set; }

        /// <summary>
        /// WAKEBIKIKB
        /// </summary>
        [DataMember]
        public object WAKEBIKI_KB { get; set; }

        /// <summary>
        /// WKSEKOKEIKAKUSHO区分
        /// </summary>
        [DataMember]
        public int WK_SEKOKEIKAKUSHO_KBN { get; set; }

        /// <summary>
        /// 予算CLOSE年月日
        /// </summary>
        [DataMember]
        public string YOSAN_CLOSE_YMD { get; set; }
    }
}
