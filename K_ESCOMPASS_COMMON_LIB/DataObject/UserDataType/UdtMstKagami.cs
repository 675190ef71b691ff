using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst鑑
    /// </summary>
    [DataContract]
    public partial class UdtMstKagami : KUserDataTypeBase
    {
        /// <summary>
        /// BANGOU
        /// </summary>
        [DataMember]
        public string BANGOU { get { return this._bangou; } set { if (value != this._bangou) { this._bangou = value; this.OnPropertyChanged(nameof(BANGOU)); } } } private string _bangou;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// CHOJO金額
        /// </summary>
        [DataMember]
        public decimal? CHOJO_KINGAKU { get { return this._chojo_kingaku; } set { if (value != this._chojo_kingaku) { this._chojo_kingaku = value; this.OnPropertyChanged(nameof(CHOJO_KINGAKU)); } } } private decimal? _chojo_kingaku;

        /// <summary>
        /// CHOUSEIRITSUALL
        /// </summary>
        [DataMember]
        public decimal? CHOUSEIRITSU_ALL { get { return this._chouseiritsu_all; } set { if (value != this._chouseiritsu_all) { this._chouseiritsu_all = value; this.OnPropertyChanged(nameof(CHOUSEIRITSU_ALL)); } } } private decimal? _chouseiritsu_all;

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get { return this._create_dt; } set { if (value != this._create_dt) { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } } private string _create_dt;

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get { return this._create_login_id; } set { if (value != this._create_login_id) { this._create_login_id = value; this.OnPropertyChanged(nameof(CREATE_LOGIN_ID)); } } } private string _create_login_id;

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get { return this._create_pg; } set { if (value != this._create_pg) { this._create_pg = value; this.OnPropertyChanged(nameof(CREATE_PG)); } } } private string _create_pg;

        /// <summary>
        /// EDANo
        /// </summary>
        [DataMember]
        public int? EDA_NO { get { return this._eda_no; } set { if (value != this._eda_no) { this._eda_no = value; this.OnPropertyChanged(nameof(EDA_NO)); } } } private int? _eda_no;

        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO { get { return this._estimate_no; } set { if (value != this._estimate_no) { this._estimate_no = value; this.OnPropertyChanged(nameof(ESTIMATE_NO)); } } } private int? _estimate_no;

        /// <summary>
        /// 原価KANRIHI
        /// </summary>
        [DataMember]
        public string GENKA_KANRIHI { get { return this._genka_kanrihi; } set { if (value != this._genka_kanrihi) { this._genka_kanrihi = value; this.OnPropertyChanged(nameof(GENKA_KANRIHI)); } } } private string _genka_kanrihi;

        /// <summary>
        /// HI1名称
        /// </summary>
        [DataMember]
        public string HI_1_NM { get { return this._hi_1_nm; } set { if (value != this._hi_1_nm) { this._hi_1_nm = value; this.OnPropertyChanged(nameof(HI_1_NM)); } } } private string _hi_1_nm;

        /// <summary>
        /// HI2名称
        /// </summary>
        [DataMember]
        public string HI_2_NM { get { return this._hi_2_nm; } set { if (value != this._hi_2_nm) { this._hi_2_nm = value; this.OnPropertyChanged(nameof(HI_2_NM)); } } } private string _hi_2_nm;

        /// <summary>
        /// 鑑TITLE
        /// </summary>
        [DataMember]
        public string KAGAMI_TITLE { get { return this._kagami_title; } set { if (value != this._kagami_title) { this._kagami_title = value; this.OnPropertyChanged(nameof(KAGAMI_TITLE)); } } } private string _kagami_title;

        /// <summary>
        /// KAKUDO区分
        /// </summary>
        [DataMember]
        public string KAKUDO_KBN { get { return this._kakudo_kbn; } set { if (value != this._kakudo_kbn) { this._kakudo_kbn = value; this.OnPropertyChanged(nameof(KAKUDO_KBN)); } } } private string _kakudo_kbn;

        /// <summary>
        /// KEIYAKU1
        /// </summary>
        [DataMember]
        public string KEIYAKU_1 { get { return this._keiyaku_1; } set { if (value != this._keiyaku_1) { this._keiyaku_1 = value; this.OnPropertyChanged(nameof(KEIYAKU_1)); } } } private string _keiyaku_1;

        /// <summary>
        /// KEIYAKU2
        /// </summary>
        [DataMember]
        public string KEIYAKU_2 { get { return this._keiyaku_2; } set { if (value != this._keiyaku_2) { this._keiyaku_2 = value; this.OnPropertyChanged(nameof(KEIYAKU_2)); } } } private string _keiyaku_2;

        /// <summary>
        /// KEIYAKU3
        /// </summary>
        [DataMember]
        public string KEIYAKU_3 { get { return this._keiyaku_3; } set { if (value != this._keiyaku_3) { this._keiyaku_3 = value; this.OnPropertyChanged(nameof(KEIYAKU_3)); } } } private string _keiyaku_3;

        /// <summary>
        /// KEIYAKU4
        /// </summary>
        [DataMember]
        public string KEIYAKU_4 { get { return this._keiyaku_4; } set { if (value != this._keiyaku_4) { this._keiyaku_4 = value; this.OnPropertyChanged(nameof(KEIYAKU_4)); } } } private string _keiyaku_4;

        /// <summary>
        /// KEIYAKU5
        /// </summary>
        [DataMember]
        public string KEIYAKU_5 { get { return this._keiyaku_5; } set { if (value != this._keiyaku_5) { this._keiyaku_5 = value; this.OnPropertyChanged(nameof(KEIYAKU_5)); } } } private string _keiyaku_5;

        /// <summary>
        /// KENSHUグループコード
        /// </summary>
        [DataMember]
        public string KENSHU_GROUP_CD { get { return this._kenshu_group_cd; } set { if (value != this._kenshu_group_cd) { this._kenshu_group_cd = value; this.OnPropertyChanged(nameof(KENSHU_GROUP_CD)); } } } private string _kenshu_group_cd;

        /// <summary>
        /// KGTENYURYOKUフラグ
        /// </summary>
        [DataMember]
        public bool KG_TENYURYOKU_FLG { get { return this._kg_tenyuryoku_flg; } set { if (value != this._kg_tenyuryoku_flg) { this._kg_tenyuryoku_flg = value; this.OnPropertyChanged(nameof(KG_TENYURYOKU_FLG)); } } } private bool _kg_tenyuryoku_flg;

        /// <summary>
        /// KISHA名称
        /// </summary>
        [DataMember]
        public string KISHA_NM { get { return this._kisha_nm; } set { if (value != this._kisha_nm) { this._kisha_nm = value; this.OnPropertyChanged(nameof(KISHA_NM)); } } } private string _kisha_nm;

        /// <summary>
        /// KOJISHUBETU1区分
        /// </summary>
        [DataMember]
        public string KOJISHUBETU_1_KBN { get { return this._kojishubetu_1_kbn; } set { if (value != this._kojishubetu_1_kbn) { this._kojishubetu_1_kbn = value; this.OnPropertyChanged(nameof(KOJISHUBETU_1_KBN)); } } } private string _kojishubetu_1_kbn;

        /// <summary>
        /// 工事1名称
        /// </summary>
        [DataMember]
        public string KOJI_1_NM { get { return this._koji_1_nm; } set { if (value != this._koji_1_nm) { this._koji_1_nm = value; this.OnPropertyChanged(nameof(KOJI_1_NM)); } } } private string _koji_1_nm;

        /// <summary>
        /// 工事2名称
        /// </summary>
        [DataMember]
        public string KOJI_2_NM { get { return this._koji_2_nm; } set { if (value != this._koji_2_nm) { this._koji_2_nm = value; this.OnPropertyChanged(nameof(KOJI_2_NM)); } } } private string _koji_2_nm;

        /// <summary>
        /// 工事3名称
        /// </summary>
        [DataMember]
        public string KOJI_3_NM { get { return this._koji_3_nm; } set { if (value != this._koji_3_nm) { this._koji_3_nm = value; this.OnPropertyChanged(nameof(KOJI_3_NM)); } } } private string _koji_3_nm;

        /// <summary>
        /// 工事GAIYO1
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_1 { get { return this._koji_gaiyo_1; } set { if (value != this._koji_gaiyo_1) { this._koji_gaiyo_1 = value; this.OnPropertyChanged(nameof(KOJI_GAIYO_1)); } } } private string _koji_gaiyo_1;

        /// <summary>
        /// 工事GAIYO2
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_2 { get { return this._koji_gaiyo_2; } set { if (value != this._koji_gaiyo_2) { this._koji_gaiyo_2 = value; this.OnPropertyChanged(nameof(KOJI_GAIYO_2)); } } } private string _koji_gaiyo_2;

        /// <summary>
        /// 工事GAIYO3
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_3 { get { return this._koji_gaiyo_3; } set { if (value != this._koji_gaiyo_3) { this._koji_gaiyo_3 = value; this.OnPropertyChanged(nameof(KOJI_GAIYO_3)); } } } private string _koji_gaiyo_3;

        /// <summary>
        /// 工事GAIYO4
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_4 { get { return this._koji_gaiyo_4; } set { if (value != this._koji_gaiyo_4) { this._koji_gaiyo_4 = value; this.OnPropertyChanged(nameof(KOJI_GAIYO_4)); } } } private string _koji_gaiyo_4;

        /// <summary>
        /// 工事GAIYO5
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_5 { get { return this._koji_gaiyo_5; } set { if (value != this._koji_gaiyo_5) { this._koji_gaiyo_5 = value; this.OnPropertyChanged(nameof(KOJI_GAIYO_5)); } } } private string _koji_gaiyo_5;

        /// <summary>
        /// 工事GAIYO6
        /// </summary>
        [DataMember]
        public string KOJI_GAIYO_6 { get { return this._koji_gaiyo_6; } set { if (value != this._koji_gaiyo_6) { this._koji_gaiyo_6 = value; this.OnPropertyChanged(nameof(KOJI_GAIYO_6)); } } } private string _koji_gaiyo_6;

        /// <summary>
        /// 工事KG
        /// </summary>
        [DataMember]
        public decimal? KOJI_KG { get { return this._koji_kg; } set { if (value != this._koji_kg) { this._koji_kg = value; this.OnPropertyChanged(nameof(KOJI_KG)); } } } private decimal? _koji_kg;

        /// <summary>
        /// 工事KG名称
        /// </summary>
        [DataMember]
        public string KOJI_KG_NM { get { return this._koji_kg_nm; } set { if (value != this._koji_kg_nm) { this._koji_kg_nm = value; this.OnPropertyChanged(nameof(KOJI_KG_NM)); } } } private string _koji_kg_nm;

        /// <summary>
        /// 工事TENYURYOKUフラグ
        /// </summary>
        [DataMember]
        public bool KOJI_TENYURYOKU_FLG { get { return this._koji_tenyuryoku_flg; } set { if (value != this._koji_tenyuryoku_flg) { this._koji_tenyuryoku_flg = value; this.OnPropertyChanged(nameof(KOJI_TENYURYOKU_FLG)); } } } private bool _koji_tenyuryoku_flg;

        /// <summary>
        /// KOKI1
        /// </summary>
        [DataMember]
        public string KOKI_1 { get { return this._koki_1; } set { if (value != this._koki_1) { this._koki_1 = value; this.OnPropertyChanged(nameof(KOKI_1)); } } } private string _koki_1;

        /// <summary>
        /// KOKI2
        /// </summary>
        [DataMember]
        public string KOKI_2 { get { return this._koki_2; } set { if (value != this._koki_2) { this._koki_2 = value; this.OnPropertyChanged(nameof(KOKI_2)); } } } private string _koki_2;

        /// <summary>
        /// KOKI3
        /// </summary>
        [DataMember]
        public string KOKI_3 { get { return this._koki_3; } set { if (value != this._koki_3) { this._koki_3 = value; this.OnPropertyChanged(nameof(KOKI_3)); } } } private string _koki_3;

        /// <summary>
        /// KOKI4
        /// </summary>
        [DataMember]
        public string KOKI_4 { get { return this._koki_4; } set { if (value != this._koki_4) { this._koki_4 = value; this.OnPropertyChanged(nameof(KOKI_4)); } } } private string _koki_4;

        /// <summary>
        /// KOKI5
        /// </summary>
        [DataMember]
        public string KOKI_5 { get { return this._koki_5; } set { if (value != this._koki_5) { this._koki_5 = value; this.OnPropertyChanged(nameof(KOKI_5)); } } } private string _koki_5;

        /// <summary>
        /// LIMITUNIT
        /// </summary>
        [DataMember]
        public string LIMIT_UNIT { get { return this._limit_unit; } set { if (value != this._limit_unit) { this._limit_unit = value; this.OnPropertyChanged(nameof(LIMIT_UNIT)); } } } private string _limit_unit;

        /// <summary>
        /// 見積COMMENT
        /// </summary>
        [DataMember]
        public string MITSUMORI_COMMENT { get { return this._mitsumori_comment; } set { if (value != this._mitsumori_comment) { this._mitsumori_comment = value; this.OnPropertyChanged(nameof(MITSUMORI_COMMENT)); } } } private string _mitsumori_comment;

        /// <summary>
        /// 見積JOKEN1
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_1 { get { return this._mitsumori_joken_1; } set { if (value != this._mitsumori_joken_1) { this._mitsumori_joken_1 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_1)); } } } private string _mitsumori_joken_1;

        /// <summary>
        /// 見積JOKEN10
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_10 { get { return this._mitsumori_joken_10; } set { if (value != this._mitsumori_joken_10) { this._mitsumori_joken_10 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_10)); } } } private string _mitsumori_joken_10;

        /// <summary>
        /// 見積JOKEN11
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_11 { get { return this._mitsumori_joken_11; } set { if (value != this._mitsumori_joken_11) { this._mitsumori_joken_11 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_11)); } } } private string _mitsumori_joken_11;

        /// <summary>
        /// 見積JOKEN2
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_2 { get { return this._mitsumori_joken_2; } set { if (value != this._mitsumori_joken_2) { this._mitsumori_joken_2 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_2)); } } } private string _mitsumori_joken_2;

        /// <summary>
        /// 見積JOKEN3
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_3 { get { return this._mitsumori_joken_3; } set { if (value != this._mitsumori_joken_3) { this._mitsumori_joken_3 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_3)); } } } private string _mitsumori_joken_3;

        /// <summary>
        /// 見積JOKEN4
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_4 { get { return this._mitsumori_joken_4; } set { if (value != this._mitsumori_joken_4) { this._mitsumori_joken_4 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_4)); } } } private string _mitsumori_joken_4;

        /// <summary>
        /// 見積JOKEN5
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_5 { get { return this._mitsumori_joken_5; } set { if (value != this._mitsumori_joken_5) { this._mitsumori_joken_5 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_5)); } } } private string _mitsumori_joken_5;

        /// <summary>
        /// 見積JOKEN6
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_6 { get { return this._mitsumori_joken_6; } set { if (value != this._mitsumori_joken_6) { this._mitsumori_joken_6 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_6)); } } } private string _mitsumori_joken_6;

        /// <summary>
        /// 見積JOKEN7
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_7 { get { return this._mitsumori_joken_7; } set { if (value != this._mitsumori_joken_7) { this._mitsumori_joken_7 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_7)); } } } private string _mitsumori_joken_7;

        /// <summary>
        /// 見積JOKEN8
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_8 { get { return this._mitsumori_joken_8; } set { if (value != this._mitsumori_joken_8) { this._mitsumori_joken_8 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_8)); } } } private string _mitsumori_joken_8;

        /// <summary>
        /// 見積JOKEN9
        /// </summary>
        [DataMember]
        public string MITSUMORI_JOKEN_9 { get { return this._mitsumori_joken_9; } set { if (value != this._mitsumori_joken_9) { this._mitsumori_joken_9 = value; this.OnPropertyChanged(nameof(MITSUMORI_JOKEN_9)); } } } private string _mitsumori_joken_9;

        /// <summary>
        /// 見積KG
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KG { get { return this._mitsumori_kg; } set { if (value != this._mitsumori_kg) { this._mitsumori_kg = value; this.OnPropertyChanged(nameof(MITSUMORI_KG)); } } } private decimal? _mitsumori_kg;

        /// <summary>
        /// 見積KG名称
        /// </summary>
        [DataMember]
        public string MITSUMORI_KG_NM { get { return this._mitsumori_kg_nm; } set { if (value != this._mitsumori_kg_nm) { this._mitsumori_kg_nm = value; this.OnPropertyChanged(nameof(MITSUMORI_KG_NM)); } } } private string _mitsumori_kg_nm;

        /// <summary>
        /// 見積KIGAKUDT
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KIGAKU_DT { get { return this._mitsumori_kigaku_dt; } set { if (value != this._mitsumori_kigaku_dt) { this._mitsumori_kigaku_dt = value; this.OnPropertyChanged(nameof(MITSUMORI_KIGAKU_DT)); } } } private decimal? _mitsumori_kigaku_dt;

        /// <summary>
        /// 見積KIGAKUDTFORMAT
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KIGAKU_DT_FORMAT { get { return this._mitsumori_kigaku_dt_format; } set { if (value != this._mitsumori_kigaku_dt_format) { this._mitsumori_kigaku_dt_format = value; this.OnPropertyChanged(nameof(MITSUMORI_KIGAKU_DT_FORMAT)); } } } private decimal? _mitsumori_kigaku_dt_format;

        /// <summary>
        /// 見積KIGAKUDTFORMAT年月日Y4SLASH
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KIGAKU_DT_FORMAT_YMD_Y4_SLASH { get { return this._mitsumori_kigaku_dt_format_ymd_y4_slash; } set { if (value != this._mitsumori_kigaku_dt_format_ymd_y4_slash) { this._mitsumori_kigaku_dt_format_ymd_y4_slash = value; this.OnPropertyChanged(nameof(MITSUMORI_KIGAKU_DT_FORMAT_YMD_Y4_SLASH)); } } } private decimal? _mitsumori_kigaku_dt_format_ymd_y4_slash;

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public string MITSUMORI_NO { get { return this._mitsumori_no; } set { if (value != this._mitsumori_no) { this._mitsumori_no = value; this.OnPropertyChanged(nameof(MITSUMORI_NO)); } } } private string _mitsumori_no;

        /// <summary>
        /// 見積SHUTSURYOKU
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_SHUTSURYOKU { get { return this._mitsumori_shutsuryoku; } set { if (value != this._mitsumori_shutsuryoku) { this._mitsumori_shutsuryoku = value; this.OnPropertyChanged(nameof(MITSUMORI_SHUTSURYOKU)); } } } private decimal? _mitsumori_shutsuryoku;

        /// <summary>
        /// SHANAIKANRIHI
        /// </summary>
        [DataMember]
        public string SHANAI_KANRIHI { get { return this._shanai_kanrihi; } set { if (value != this._shanai_kanrihi) { this._shanai_kanrihi = value; this.OnPropertyChanged(nameof(SHANAI_KANRIHI)); } } } private string _shanai_kanrihi;

        /// <summary>
        /// SHIHARAIJOKEN1
        /// </summary>
        [DataMember]
        public string SHIHARAI_JOKEN_1 { get { return this._shiharai_joken_1; } set { if (value != this._shiharai_joken_1) { this._shiharai_joken_1 = value; this.OnPropertyChanged(nameof(SHIHARAI_JOKEN_1)); } } } private string _shiharai_joken_1;

        /// <summary>
        /// SHIHARAIJOKEN2
        /// </summary>
        [DataMember]
        public string SHIHARAI_JOKEN_2 { get { return this._shiharai_joken_2; } set { if (value != this._shiharai_joken_2) { this._shiharai_joken_2 = value; this.OnPropertyChanged(nameof(SHIHARAI_JOKEN_2)); } } } private string _shiharai_joken_2;

        /// <summary>
        /// SHIHARAIJOKEN3
        /// </summary>
        [DataMember]
        public string SHIHARAI_JOKEN_3 { get { return this._shiharai_joken_3; } set { if (value != this._shiharai_joken_3) { this._shiharai_joken_3 = value; this.OnPropertyChanged(nameof(SHIHARAI_JOKEN_3)); } } } private string _shiharai_joken_3;

        /// <summary>
        /// SHIKOUコード
        /// </summary>
        [DataMember]
        public string SHIKOU_CD { get { return this._shikou_cd; } set { if (value != this._shikou_cd) { this._shikou_cd = value; this.OnPropertyChanged(nameof(SHIKOU_CD)); } } } private string _shikou_cd;

        /// <summary>
        /// SHOHIZEIKG
        /// </summary>
        [DataMember]
        public string SHOHIZEI_KG { get { return this._shohizei_kg; } set { if (value != this._shohizei_kg) { this._shohizei_kg = value; this.OnPropertyChanged(nameof(SHOHIZEI_KG)); } } } private string _shohizei_kg;

        /// <summary>
        /// SHOHIZEIKG名称
        /// </summary>
        [DataMember]
        public string SHOHIZEI_KG_NM { get { return this._shohizei_kg_nm; } set { if (value != this._shohizei_kg_nm) { this._shohizei_kg_nm = value; this.OnPropertyChanged(nameof(SHOHIZEI_KG_NM)); } } } private string _shohizei_kg_nm;

        /// <summary>
        /// SHOHIZEITENYURYOKUフラグ
        /// </summary>
        [DataMember]
        public bool? SHOHIZEI_TENYURYOKU_FLG { get { return this._shohizei_tenyuryoku_flg; } set { if (value != this._shohizei_tenyuryoku_flg) { this._shohizei_tenyuryoku_flg = value; this.OnPropertyChanged(nameof(SHOHIZEI_TENYURYOKU_FLG)); } } } private bool? _shohizei_tenyuryoku_flg;

        /// <summary>
        /// SONOTAHIYO
        /// </summary>
        [DataMember]
        public string SONOTA_HIYO { get { return this._sonota_hiyo; } set { if (value != this._sonota_hiyo) { this._sonota_hiyo = value; this.OnPropertyChanged(nameof(SONOTA_HIYO)); } } } private string _sonota_hiyo;

        /// <summary>
        /// TADASHI名称
        /// </summary>
        [DataMember]
        public string TADASHI_NM { get { return this._tadashi_nm; } set { if (value != this._tadashi_nm) { this._tadashi_nm = value; this.OnPropertyChanged(nameof(TADASHI_NM)); } } } private string _tadashi_nm;

        /// <summary>
        /// TANTOSHAコード
        /// </summary>
        [DataMember]
        public string TANTOSHA_CD { get { return this._tantosha_cd; } set { if (value != this._tantosha_cd) { this._tantosha_cd = value; this.OnPropertyChanged(nameof(TANTOSHA_CD)); } } } private string _tantosha_cd;

        /// <summary>
        /// TEISHUTSUSAKI1
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_1 { get { return this._teishutsusaki_1; } set { if (value != this._teishutsusaki_1) { this._teishutsusaki_1 = value; this.OnPropertyChanged(nameof(TEISHUTSUSAKI_1)); } } } private string _teishutsusaki_1;

        /// <summary>
        /// TEISHUTSUSAKI2
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_2 { get { return this._teishutsusaki_2; } set { if (value != this._teishutsusaki_2) { this._teishutsusaki_2 = value; this.OnPropertyChanged(nameof(TEISHUTSUSAKI_2)); } } } private string _teishutsusaki_2;

        /// <summary>
        /// TEISHUTSUSAKI3
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_3 { get { return this._teishutsusaki_3; } set { if (value != this._teishutsusaki_3) { this._teishutsusaki_3 = value; this.OnPropertyChanged(nameof(TEISHUTSUSAKI_3)); } } } private string _teishutsusaki_3;

        /// <summary>
        /// TEISHUTSUSAKIDONO
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_DONO { get { return this._teishutsusaki_dono; } set { if (value != this._teishutsusaki_dono) { this._teishutsusaki_dono = value; this.OnPropertyChanged(nameof(TEISHUTSUSAKI_DONO)); } } } private string _teishutsusaki_dono;

        /// <summary>
        /// TEISHUTSUSAKIDONO2
        /// </summary>
        [DataMember]
        public object TEISHUTSUSAKI_DONO_2 { get { return this._teishutsusaki_dono_2; } set { if (value != this._teishutsusaki_dono_2) { this._teishutsusaki_dono_2 = value; this.OnPropertyChanged(nameof(TEISHUTSUSAKI_DONO_2)); } } } private object _teishutsusaki_dono_2;

        /// <summary>
        /// TEISHUTSUSAKIDONO3
        /// </summary>
        [DataMember]
        public string TEISHUTSUSAKI_DONO_3 { get { return this._teishutsusaki_dono_3; } set { if (value != this._teishutsusaki_dono_3) { this._teishutsusaki_dono_3 = value; this.OnPropertyChanged(nameof(TEISHUTSUSAKI_DONO_3)); } } } private string _teishutsusaki_dono_3;

        /// <summary>
        /// TEISHUTSUHIZUKE
        /// </summary>
        [DataMember]
        public string TEISHUTSU_HIZUKE { get { return this._teishutsu_hizuke; } set { if (value != this._teishutsu_hizuke) { this._teishutsu_hizuke = value; this.OnPropertyChanged(nameof(TEISHUTSU_HIZUKE)); } } } private string _teishutsu_hizuke;

        /// <summary>
        /// TEISHUTSUSHOKEIHI
        /// </summary>
        [DataMember]
        public string TEISHUTSU_SHOKEIHI { get { return this._teishutsu_shokeihi; } set { if (value != this._teishutsu_shokeihi) { this._teishutsu_shokeihi = value; this.OnPropertyChanged(nameof(TEISHUTSU_SHOKEIHI)); } } } private string _teishutsu_shokeihi;

        /// <summary>
        /// TEKIYOURITSU
        /// </summary>
        [DataMember]
        public decimal? TEKIYOURITSU { get { return this._tekiyouritsu; } set { if (value != this._tekiyouritsu) { this._tekiyouritsu = value; this.OnPropertyChanged(nameof(TEKIYOURITSU)); } } } private decimal? _tekiyouritsu;

        /// <summary>
        /// TOKIHI
        /// </summary>
        [DataMember]
        public string TOKI_HI { get { return this._toki_hi; } set { if (value != this._toki_hi) { this._toki_hi = value; this.OnPropertyChanged(nameof(TOKI_HI)); } } } private string _toki_hi;

        /// <summary>
        /// 内訳KIGAKUDT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KIGAKU_DT { get { return this._uchiwake_kigaku_dt; } set { if (value != this._uchiwake_kigaku_dt) { this._uchiwake_kigaku_dt = value; this.OnPropertyChanged(nameof(UCHIWAKE_KIGAKU_DT)); } } } private decimal? _uchiwake_kigaku_dt;

        /// <summary>
        /// 内訳KIGAKUDTFORMAT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KIGAKU_DT_FORMAT { get { return this._uchiwake_kigaku_dt_format; } set { if (value != this._uchiwake_kigaku_dt_format) { this._uchiwake_kigaku_dt_format = value; this.OnPropertyChanged(nameof(UCHIWAKE_KIGAKU_DT_FORMAT)); } } } private decimal? _uchiwake_kigaku_dt_format;

        /// <summary>
        /// 内訳RIYU
        /// </summary>
        [DataMember]
        public string UCHIWAKE_RIYU { get { return this._uchiwake_riyu; } set { if (value != this._uchiwake_riyu) { this._uchiwake_riyu = value; this.OnPropertyChanged(nameof(UCHIWAKE_RIYU)); } } } private string _uchiwake_riyu;

        /// <summary>
        /// UKEOISHA1
        /// </summary>
        [DataMember]
        public string UKEOISHA_1 { get { return this._ukeoisha_1; } set { if (value != this._ukeoisha_1) { this._ukeoisha_1 = value; this.OnPropertyChanged(nameof(UKEOISHA_1)); } } } private string _ukeoisha_1;

        /// <summary>
        /// UKEOISHA2
        /// </summary>
        [DataMember]
        public string UKEOISHA_2 { get { return this._ukeoisha_2; } set { if (value != this._ukeoisha_2) { this._ukeoisha_2 = value; this.OnPropertyChanged(nameof(UKEOISHA_2)); } } } private string _ukeoisha_2;

        /// <summary>
        /// UKEOISHA3
        /// </summary>
        [DataMember]
        public string UKEOISHA_3 { get { return this._ukeoisha_3; } set { if (value != this._ukeoisha_3) { this._ukeoisha_3 = value; this.OnPropertyChanged(nameof(UKEOISHA_3)); } } } private string _ukeoisha_3;

        /// <summary>
        /// UKEOISHA4
        /// </summary>
        [DataMember]
        public string UKEOISHA_4 { get { return this._ukeoisha_4; } set { if (value != this._ukeoisha_4) { this._ukeoisha_4 = value; this.OnPropertyChanged(nameof(UKEOISHA_4)); } } } private string _ukeoisha_4;

        /// <summary>
        /// UKEOISHA5
        /// </summary>
        [DataMember]
        public string UKEOISHA_5 { get { return this._ukeoisha_5; } set { if (value != this._ukeoisha_5) { this._ukeoisha_5 = value; this.OnPropertyChanged(nameof(UKEOISHA_5)); } } } private string _ukeoisha_5;

        /// <summary>
        /// UKEOISHA6
        /// </summary>
        [DataMember]
        public string UKEOISHA_6 { get { return this._ukeoisha_6; } set { if (value != this._ukeoisha_6) { this._ukeoisha_6 = value; this.OnPropertyChanged(nameof(UKEOISHA_6)); } } } private string _ukeoisha_6;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private DateTime? _update_dt;

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get { return this._update_login_id; } set { if (value != this._update_login_id) { this._update_login_id = value; this.OnPropertyChanged(nameof(UPDATE_LOGIN_ID)); } } } private string _update_login_id;

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get { return this._update_pg; } set { if (value != this._update_pg) { this._update_pg = value; this.OnPropertyChanged(nameof(UPDATE_PG)); } } } private string _update_pg;

        /// <summary>
        /// 予算CLOSE年月日
        /// </summary>
        [DataMember]
        public string YOSAN_CLOSE_YMD { get { return this._yosan_close_ymd; } set { if (value != this._yosan_close_ymd) { this._yosan_close_ymd = value; this.OnPropertyChanged(nameof(YOSAN_CLOSE_YMD)); } } } private string _yosan_close_ymd;

        /// <summary>
        /// YUKOKIKAN
        /// </summary>
        [DataMember]
        public string YUKO_KIKAN { get { return this._yuko_kikan; } set { if (value != this._yuko_kikan) { this._yuko_kikan = value; this.OnPropertyChanged(nameof(YUKO_KIKAN)); } } } private string _yuko_kikan;

        /// <summary>
        /// YUKOKIKAN名称
        /// </summary>
        [DataMember]
        public string YUKO_KIKAN_NM { get { return this._yuko_kikan_nm; } set { if (value != this._yuko_kikan_nm) { this._yuko_kikan_nm = value; this.OnPropertyChanged(nameof(YUKO_KIKAN_NM)); } } } private string _yuko_kikan_nm;
    }
}
