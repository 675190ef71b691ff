/*
 * Holds one property record as a flat set of serializable properties, with no logic beyond change
 * detection and an optional copy at construction. Every property follows the same pattern: the
 * getter returns a private backing field, and the setter writes the field and passes the
 * property's name to the base type's OnPropertyChanged only when the new value differs from the
 * stored one. For string, nullable and value-type properties that test compares values. For
 * properties typed object it compares references, so a newly boxed value equal to the stored one
 * still counts as a change. Each property carries DataMember, which places it in the data
 * contract. A caller either builds an empty instance and fills it, or passes an existing object to
 * the second constructor.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件Inf: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtBukenInf : KUserDataTypeBase
    {
        /// <summary>
        /// ALIASコード
        /// </summary>
        [DataMember]
        public object ALIAS_CD { get { return this._alias_cd; } set { if (value != this._alias_cd) { this._alias_cd = value; this.OnPropertyChanged(nameof(ALIAS_CD)); } } } private object _alias_cd;

        /// <summary>
        /// アラート区分（見積解除・発注指示解除の知らせ）
        /// </summary>
        [DataMember]
        public int? ALERT_KBN { get { return this._alert_kbn; } set { if (value != this._alert_kbn) { this._alert_kbn = value; this.OnPropertyChanged(nameof(ALERT_KBN)); } } } private int? _alert_kbn;

        /// <summary>
        /// 下見積種別
        /// </summary>
        [DataMember]
        public string SHITAMITSUMORISHUBETSU { get { return this._shitamitsumorishubetsu; } set { if (value != this._shitamitsumorishubetsu) { this._shitamitsumorishubetsu = value; this.OnPropertyChanged(nameof(SHITAMITSUMORISHUBETSU)); } } } private string _shitamitsumorishubetsu;

        /// <summary>
        /// 会社採用（下見積で自社が採用されているか）
        /// </summary>
        [DataMember]
        public bool IS_KAISHA_SAIYO { get { return this._is_kaisha_saiyo; } set { if (value != this._is_kaisha_saiyo) { this._is_kaisha_saiyo = value; this.OnPropertyChanged(nameof(IS_KAISHA_SAIYO)); } } } private bool _is_kaisha_saiyo;

        /// <summary>
        /// 工事設計の物件か
        /// </summary>
        [DataMember]
        public bool IS_KOJISEKKEI { get { return this._is_kojisekkei; } set { if (value != this._is_kojisekkei) { this._is_kojisekkei = value; this.OnPropertyChanged(nameof(IS_KOJISEKKEI)); } } } private bool _is_kojisekkei;

        /// <summary>
        /// 変更コメント
        /// </summary>
        [DataMember]
        public string CHANGE_COMMENT { get { return this._change_comment; } set { if (value != this._change_comment) { this._change_comment = value; this.OnPropertyChanged(nameof(CHANGE_COMMENT)); } } } private string _change_comment;

        /// <summary>
        /// 委任状採用区分（1001:採用、1002:採用解除）
        /// </summary>
        [DataMember]
        public int? IINSJARL_KBN { get { return this._iinsjarl_kbn; } set { if (value != this._iinsjarl_kbn) { this._iinsjarl_kbn = value; this.OnPropertyChanged(nameof(IINSJARL_KBN)); } } } private int? _iinsjarl_kbn;

        /// <summary>
        /// 委任状採用業者コード
        /// </summary>
        [DataMember]
        public string IINJARL_USER_CD { get { return this._iinjarl_user_cd; } set { if (value != this._iinjarl_user_cd) { this._iinjarl_user_cd = value; this.OnPropertyChanged(nameof(IINJARL_USER_CD)); } } } private string _iinjarl_user_cd;

        /// <summary>
        /// 委任状採用業者名
        /// </summary>
        [DataMember]
        public string IINJARL_USER_NM { get { return this._iinjarl_user_nm; } set { if (value != this._iinjarl_user_nm) { this._iinjarl_user_nm = value; this.OnPropertyChanged(nameof(IINJARL_USER_NM)); } } } private string _iinjarl_user_nm;

        /// <summary>
        /// ANBUNKG
        /// </summary>
        [DataMember]
        public object ANBUN_KG { get { return this._anbun_kg; } set { if (value != this._anbun_kg) { this._anbun_kg = value; this.OnPropertyChanged(nameof(ANBUN_KG)); } } } private object _anbun_kg;

        /// <summary>
        /// ARAJOGENTEI50金額
        /// </summary>
        [DataMember]
        public decimal? ARAJO_GENTEI_50_KINGAKU { get { return this._arajo_gentei_50_kingaku; } set { if (value != this._arajo_gentei_50_kingaku) { this._arajo_gentei_50_kingaku = value; this.OnPropertyChanged(nameof(ARAJO_GENTEI_50_KINGAKU)); } } } private decimal? _arajo_gentei_50_kingaku;

        /// <summary>
        /// ARAJOGENTEI金額
        /// </summary>
        [DataMember]
        public decimal? ARAJO_GENTEI_KINGAKU { get { return this._arajo_gentei_kingaku; } set { if (value != this._arajo_gentei_kingaku) { this._arajo_gentei_kingaku = value; this.OnPropertyChanged(nameof(ARAJO_GENTEI_KINGAKU)); } } } private decimal? _arajo_gentei_kingaku;

        /// <summary>
        /// ARARI金額
        /// </summary>
        [DataMember]
        public decimal? ARARI_KINGAKU { get { return this._arari_kingaku; } set { if (value != this._arari_kingaku) { this._arari_kingaku = value; this.OnPropertyChanged(nameof(ARARI_KINGAKU)); } } } private decimal? _arari_kingaku;

        /// <summary>
        /// ARARISHORIKB
        /// </summary>
        [DataMember]
        public object ARARI_SHORI_KB { get { return this._arari_shori_kb; } set { if (value != this._arari_shori_kb) { this._arari_shori_kb = value; this.OnPropertyChanged(nameof(ARARI_SHORI_KB)); } } } private object _arari_shori_kb;

        /// <summary>
        /// BESSYU1
        /// </summary>
        [DataMember]
        public string BESSYU_1 { get { return this._bessyu_1; } set { if (value != this._bessyu_1) { this._bessyu_1 = value; this.OnPropertyChanged(nameof(BESSYU_1)); } } } private string _bessyu_1;

        /// <summary>
        /// BESSYU1MEI
        /// </summary>
        [DataMember]
        public string BESSYU_1_MEI { get { return this._bessyu_1_mei; } set { if (value != this._bessyu_1_mei) { this._bessyu_1_mei = value; this.OnPropertyChanged(nameof(BESSYU_1_MEI)); } } } private string _bessyu_1_mei;

        /// <summary>
        /// BESSYU2
        /// </summary>
        [DataMember]
        public string BESSYU_2 { get { return this._bessyu_2; } set { if (value != this._bessyu_2) { this._bessyu_2 = value; this.OnPropertyChanged(nameof(BESSYU_2)); } } } private string _bessyu_2;

        /// <summary>
        /// BESSYU2MEI
        /// </summary>
        [DataMember]
        public string BESSYU_2_MEI { get { return this._bessyu_2_mei; } set { if (value != this._bessyu_2_mei) { this._bessyu_2_mei = value; this.OnPropertyChanged(nameof(BESSYU_2_MEI)); } } } private string _bessyu_2_mei;

        /// <summary>
        /// BESSYU3
        /// </summary>
        [DataMember]
        public string BESSYU_3 { get { return this._bessyu_3; } set { if (value != this._bessyu_3) { this._bessyu_3 = value; this.OnPropertyChanged(nameof(BESSYU_3)); } } } private string _bessyu_3;

        /// <summary>
        /// BESSYU3MEI
        /// </summary>
        [DataMember]
        public string BESSYU_3_MEI { get { return this._bessyu_3_mei; } set { if (value != this._bessyu_3_mei) { this._bessyu_3_mei = value; this.OnPropertyChanged(nameof(BESSYU_3_MEI)); } } } private string _bessyu_3_mei;

        /// <summary>
        /// BIKOU
        /// </summary>
        [DataMember]
        public string BIKOU { get { return this._bikou; } set { if (value != this._bikou) { this._bikou = value; this.OnPropertyChanged(nameof(BIKOU)); } } } private string _bikou;

        /// <summary>
        /// BKKNSRCHコード
        /// </summary>
        [DataMember]
        public string BKKN_SRCH_CD { get { return this._bkkn_srch_cd; } set { if (value != this._bkkn_srch_cd) { this._bkkn_srch_cd = value; this.OnPropertyChanged(nameof(BKKN_SRCH_CD)); } } } private string _bkkn_srch_cd;

        /// <summary>
        /// BKKYODOID
        /// </summary>
        [DataMember]
        public string BK_KYODO_ID { get { return this._bk_kyodo_id; } set { if (value != this._bk_kyodo_id) { this._bk_kyodo_id = value; this.OnPropertyChanged(nameof(BK_KYODO_ID)); } } } private string _bk_kyodo_id;

        /// <summary>
        /// BKTATEMONOKATAMEI
        /// </summary>
        [DataMember]
        public string BK_TATEMONO_KATA_MEI { get { return this._bk_tatemono_kata_mei; } set { if (value != this._bk_tatemono_kata_mei) { this._bk_tatemono_kata_mei = value; this.OnPropertyChanged(nameof(BK_TATEMONO_KATA_MEI)); } } } private string _bk_tatemono_kata_mei;

        /// <summary>
        /// BOUKAKOM
        /// </summary>
        [DataMember]
        public object BOUKAKO_M { get { return this._boukako_m; } set { if (value != this._boukako_m) { this._boukako_m = value; this.OnPropertyChanged(nameof(BOUKAKO_M)); } } } private object _boukako_m;

        /// <summary>
        /// BOUKAKOSUNPO
        /// </summary>
        [DataMember]
        public object BOUKAKO_SUNPO { get { return this._boukako_sunpo; } set { if (value != this._boukako_sunpo) { this._boukako_sunpo = value; this.OnPropertyChanged(nameof(BOUKAKO_SUNPO)); } } } private object _boukako_sunpo;

        /// <summary>
        /// BOUKAKO数量
        /// </summary>
        [DataMember]
        public object BOUKAKO_SURYO { get { return this._boukako_suryo; } set { if (value != this._boukako_suryo) { this._boukako_suryo = value; this.OnPropertyChanged(nameof(BOUKAKO_SURYO)); } } } private object _boukako_suryo;

        /// <summary>
        /// 物件コード
        /// </summary>
        [DataMember]
        public string BUKEN_CD { get { return this._buken_cd; } set { if (value != this._buken_cd) { this._buken_cd = value; this.OnPropertyChanged(nameof(BUKEN_CD)); } } } private string _buken_cd;

        /// <summary>
        /// 物件GAIYO
        /// </summary>
        [DataMember]
        public string BUKEN_GAIYO { get { return this._buken_gaiyo; } set { if (value != this._buken_gaiyo) { this._buken_gaiyo = value; this.OnPropertyChanged(nameof(BUKEN_GAIYO)); } } } private string _buken_gaiyo;

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public string BUKEN_NM_1 { get { return this._buken_nm_1; } set { if (value != this._buken_nm_1) { this._buken_nm_1 = value; this.OnPropertyChanged(nameof(BUKEN_NM_1)); } } } private string _buken_nm_1;

        /// <summary>
        /// 物件名称2
        /// </summary>
        [DataMember]
        public string BUKEN_NM_2 { get { return this._buken_nm_2; } set { if (value != this._buken_nm_2) { this._buken_nm_2 = value; this.OnPropertyChanged(nameof(BUKEN_NM_2)); } } } private string _buken_nm_2;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// 物件NoJIGYOKA
        /// </summary>
        [DataMember]
        public string BUKEN_NO_JIGYOKA { get { return this._buken_no_jigyoka; } set { if (value != this._buken_no_jigyoka) { this._buken_no_jigyoka = value; this.OnPropertyChanged(nameof(BUKEN_NO_JIGYOKA)); } } } private string _buken_no_jigyoka;

        /// <summary>
        /// 物件TANTOLOGINID
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_LOGIN_ID { get { return this._buken_tanto_login_id; } set { if (value != this._buken_tanto_login_id) { this._buken_tanto_login_id = value; this.OnPropertyChanged(nameof(BUKEN_TANTO_LOGIN_ID)); } } } private string _buken_tanto_login_id;

        /// <summary>
        /// 物件TANTO名称
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_NM { get { return this._buken_tanto_nm; } set { if (value != this._buken_tanto_nm) { this._buken_tanto_nm = value; this.OnPropertyChanged(nameof(BUKEN_TANTO_NM)); } } } private string _buken_tanto_nm;

        /// <summary>
        /// BUKKENNo
        /// </summary>
        [DataMember]
        public int? BUKKEN_NO { get { return this._bukken_no; } set { if (value != this._bukken_no) { this._bukken_no = value; this.OnPropertyChanged(nameof(BUKKEN_NO)); } } } private int? _bukken_no;

        /// <summary>
        /// BUNSEKI種別コード
        /// </summary>
        [DataMember]
        public string BUNSEKI_SHUBETSU_CD { get { return this._bunseki_shubetsu_cd; } set { if (value != this._bunseki_shubetsu_cd) { this._bunseki_shubetsu_cd = value; this.OnPropertyChanged(nameof(BUNSEKI_SHUBETSU_CD)); } } } private string _bunseki_shubetsu_cd;

        /// <summary>
        /// 部材コード
        /// </summary>
        [DataMember]
        public string BUZAI_CD { get { return this._buzai_cd; } set { if (value != this._buzai_cd) { this._buzai_cd = value; this.OnPropertyChanged(nameof(BUZAI_CD)); } } } private string _buzai_cd;

        /// <summary>
        /// 部材親コード
        /// </summary>
        [DataMember]
        public string BUZAI_OYA_CD { get { return this._buzai_oya_cd; } set { if (value != this._buzai_oya_cd) { this._buzai_oya_cd = value; this.OnPropertyChanged(nameof(BUZAI_OYA_CD)); } } } private string _buzai_oya_cd;

        /// <summary>
        /// CHAKONEN
        /// </summary>
        [DataMember]
        public string CHAKO_NEN { get { return this._chako_nen; } set { if (value != this._chako_nen) { this._chako_nen = value; this.OnPropertyChanged(nameof(CHAKO_NEN)); } } } private string _chako_nen;

        /// <summary>
        /// CHAKONENGAPI備考
        /// </summary>
        [DataMember]
        public string CHAKO_NENGAPI_BIKO { get { return this._chako_nengapi_biko; } set { if (value != this._chako_nengapi_biko) { this._chako_nengapi_biko = value; this.OnPropertyChanged(nameof(CHAKO_NENGAPI_BIKO)); } } } private string _chako_nengapi_biko;

        /// <summary>
        /// CHAKONENGAPI備考区分
        /// </summary>
        [DataMember]
        public string CHAKO_NENGAPI_BIKO_KBN { get { return this._chako_nengapi_biko_kbn; } set { if (value != this._chako_nengapi_biko_kbn) { this._chako_nengapi_biko_kbn = value; this.OnPropertyChanged(nameof(CHAKO_NENGAPI_BIKO_KBN)); } } } private string _chako_nengapi_biko_kbn;

        /// <summary>
        /// CHAKONENGAPIHYOGEN区分
        /// </summary>
        [DataMember]
        public int? CHAKO_NENGAPI_HYOGEN_KBN { get { return this._chako_nengapi_hyogen_kbn; } set { if (value != this._chako_nengapi_hyogen_kbn) { this._chako_nengapi_hyogen_kbn = value; this.OnPropertyChanged(nameof(CHAKO_NENGAPI_HYOGEN_KBN)); } } } private int? _chako_nengapi_hyogen_kbn;

        /// <summary>
        /// CHAKONICHI
        /// </summary>
        [DataMember]
        public string CHAKO_NICHI { get { return this._chako_nichi; } set { if (value != this._chako_nichi) { this._chako_nichi = value; this.OnPropertyChanged(nameof(CHAKO_NICHI)); } } } private string _chako_nichi;

        /// <summary>
        /// CHAKOTSUKI
        /// </summary>
        [DataMember]
        public string CHAKO_TSUKI { get { return this._chako_tsuki; } set { if (value != this._chako_tsuki) { this._chako_tsuki = value; this.OnPropertyChanged(nameof(CHAKO_TSUKI)); } } } private string _chako_tsuki;

        /// <summary>
        /// CHIJOKAISU
        /// </summary>
        [DataMember]
        public decimal? CHIJO_KAI_SU { get { return this._chijo_kai_su; } set { if (value != this._chijo_kai_su) { this._chijo_kai_su = value; this.OnPropertyChanged(nameof(CHIJO_KAI_SU)); } } } private decimal? _chijo_kai_su;

        /// <summary>
        /// CHIKAKAISU
        /// </summary>
        [DataMember]
        public decimal? CHIKA_KAI_SU { get { return this._chika_kai_su; } set { if (value != this._chika_kai_su) { this._chika_kai_su = value; this.OnPropertyChanged(nameof(CHIKA_KAI_SU)); } } } private decimal? _chika_kai_su;

        /// <summary>
        /// CHOIKIID
        /// </summary>
        [DataMember]
        public string CHOIKI_ID { get { return this._choiki_id; } set { if (value != this._choiki_id) { this._choiki_id = value; this.OnPropertyChanged(nameof(CHOIKI_ID)); } } } private string _choiki_id;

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
        /// CITYID
        /// </summary>
        [DataMember]
        public string CITY_ID { get { return this._city_id; } set { if (value != this._city_id) { this._city_id = value; this.OnPropertyChanged(nameof(CITY_ID)); } } } private string _city_id;

        /// <summary>
        /// COMMENT1
        /// </summary>
        [DataMember]
        public string COMMENT_1 { get { return this._comment_1; } set { if (value != this._comment_1) { this._comment_1 = value; this.OnPropertyChanged(nameof(COMMENT_1)); } } } private string _comment_1;

        /// <summary>
        /// COMMENT2
        /// </summary>
        [DataMember]
        public string COMMENT_2 { get { return this._comment_2; } set { if (value != this._comment_2) { this._comment_2 = value; this.OnPropertyChanged(nameof(COMMENT_2)); } } } private string _comment_2;

        /// <summary>
        /// COMMENT3
        /// </summary>
        [DataMember]
        public string COMMENT_3 { get { return this._comment_3; } set { if (value != this._comment_3) { this._comment_3 = value; this.OnPropertyChanged(nameof(COMMENT_3)); } } } private string _comment_3;

        /// <summary>
        /// COMMENT4
        /// </summary>
        [DataMember]
        public string COMMENT_4 { get { return this._comment_4; } set { if (value != this._comment_4) { this._comment_4 = value; this.OnPropertyChanged(nameof(COMMENT_4)); } } } private string _comment_4;

        /// <summary>
        /// COMMENT備考
        /// </summary>
        [DataMember]
        public string COMMENT_BIKO { get { return this._comment_biko; } set { if (value != this._comment_biko) { this._comment_biko = value; this.OnPropertyChanged(nameof(COMMENT_BIKO)); } } } private string _comment_biko;

        /// <summary>
        /// COSTBUHINコード
        /// </summary>
        [DataMember]
        public string COST_BUHIN_CODE { get { return this._cost_buhin_code; } set { if (value != this._cost_buhin_code) { this._cost_buhin_code = value; this.OnPropertyChanged(nameof(COST_BUHIN_CODE)); } } } private string _cost_buhin_code;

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
        /// CREATEユーザーID
        /// </summary>
        [DataMember]
        public string CREATE_USER_ID { get { return this._create_user_id; } set { if (value != this._create_user_id) { this._create_user_id = value; this.OnPropertyChanged(nameof(CREATE_USER_ID)); } } } private string _create_user_id;

        /// <summary>
        /// CREATE年月日
        /// </summary>
        [DataMember]
        public string CREATE_YMD { get { return this._create_ymd; } set { if (value != this._create_ymd) { this._create_ymd = value; this.OnPropertyChanged(nameof(CREATE_YMD)); } } } private string _create_ymd;

        /// <summary>
        /// DAISUSHIFTKB
        /// </summary>
        [DataMember]
        public object DAISU_SHIFT_KB { get { return this._daisu_shift_kb; } set { if (value != this._daisu_shift_kb) { this._daisu_shift_kb = value; this.OnPropertyChanged(nameof(DAISU_SHIFT_KB)); } } } private object _daisu_shift_kb;

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool DELETE_FLG { get { return this._delete_flg; } set { if (value != this._delete_flg) { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); } } } private bool _delete_flg;

        /// <summary>
        /// DENKITANTOLOGINID
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_LOGIN_ID { get { return this._denki_tanto_login_id; } set { if (value != this._denki_tanto_login_id) { this._denki_tanto_login_id = value; this.OnPropertyChanged(nameof(DENKI_TANTO_LOGIN_ID)); } } } private string _denki_tanto_login_id;

        /// <summary>
        /// DENKITANTO名称
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_NM { get { return this._denki_tanto_nm; } set { if (value != this._denki_tanto_nm) { this._denki_tanto_nm = value; this.OnPropertyChanged(nameof(DENKI_TANTO_NM)); } } } private string _denki_tanto_nm;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// EIGYOSHONo
        /// </summary>
        [DataMember]
        public int? EIGYOSHO_NO { get { return this._eigyosho_no; } set { if (value != this._eigyosho_no) { this._eigyosho_no = value; this.OnPropertyChanged(nameof(EIGYOSHO_NO)); } } } private int? _eigyosho_no;

        /// <summary>
        /// EISEITANTOLOGINID
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_LOGIN_ID { get { return this._eisei_tanto_login_id; } set { if (value != this._eisei_tanto_login_id) { this._eisei_tanto_login_id = value; this.OnPropertyChanged(nameof(EISEI_TANTO_LOGIN_ID)); } } } private string _eisei_tanto_login_id;

        /// <summary>
        /// EISEITANTO名称
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_NM { get { return this._eisei_tanto_nm; } set { if (value != this._eisei_tanto_nm) { this._eisei_tanto_nm = value; this.OnPropertyChanged(nameof(EISEI_TANTO_NM)); } } } private string _eisei_tanto_nm;

        /// <summary>
        /// FUKUGOフラグ
        /// </summary>
        [DataMember]
        public bool? FUKUGO_FLG { get { return this._fukugo_flg; } set { if (value != this._fukugo_flg) { this._fukugo_flg = value; this.OnPropertyChanged(nameof(FUKUGO_FLG)); } } } private bool? _fukugo_flg;

        /// <summary>
        /// GAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string GAIBU_GRADE_NM { get { return this._gaibu_grade_nm; } set { if (value != this._gaibu_grade_nm) { this._gaibu_grade_nm = value; this.OnPropertyChanged(nameof(GAIBU_GRADE_NM)); } } } private string _gaibu_grade_nm;

        /// <summary>
        /// 原価KANRIHI
        /// </summary>
        [DataMember]
        public string GENKA_KANRIHI { get { return this._genka_kanrihi; } set { if (value != this._genka_kanrihi) { this._genka_kanrihi = value; this.OnPropertyChanged(nameof(GENKA_KANRIHI)); } } } private string _genka_kanrihi;

        /// <summary>
        /// 原価KB
        /// </summary>
        [DataMember]
        public object GENKA_KB { get { return this._genka_kb; } set { if (value != this._genka_kb) { this._genka_kb = value; this.OnPropertyChanged(nameof(GENKA_KB)); } } } private object _genka_kb;

        /// <summary>
        /// 原価RNKPATTERNNo
        /// </summary>
        [DataMember]
        public object GENKA_RNK_PATTERN_NO { get { return this._genka_rnk_pattern_no; } set { if (value != this._genka_rnk_pattern_no) { this._genka_rnk_pattern_no = value; this.OnPropertyChanged(nameof(GENKA_RNK_PATTERN_NO)); } } } private object _genka_rnk_pattern_no;

        /// <summary>
        /// 原価RTAISHOGAIHOUHO
        /// </summary>
        [DataMember]
        public object GENKA_R_TAISHOGAI_HOUHO { get { return this._genka_r_taishogai_houho; } set { if (value != this._genka_r_taishogai_houho) { this._genka_r_taishogai_houho = value; this.OnPropertyChanged(nameof(GENKA_R_TAISHOGAI_HOUHO)); } } } private object _genka_r_taishogai_houho;

        /// <summary>
        /// GENKOJIKAKAKU区分
        /// </summary>
        [DataMember]
        public decimal? GEN_KOJIKAKAKU_KBN { get { return this._gen_kojikakaku_kbn; } set { if (value != this._gen_kojikakaku_kbn) { this._gen_kojikakaku_kbn = value; this.OnPropertyChanged(nameof(GEN_KOJIKAKAKU_KBN)); } } } private decimal? _gen_kojikakaku_kbn;

        /// <summary>
        /// GETSRKIJUNYYYY
        /// </summary>
        [DataMember]
        public int GET_SR_KIJUN_YYYY { get { return this._get_sr_kijun_yyyy; } set { if (value != this._get_sr_kijun_yyyy) { this._get_sr_kijun_yyyy = value; this.OnPropertyChanged(nameof(GET_SR_KIJUN_YYYY)); } } } private int _get_sr_kijun_yyyy;

        /// <summary>
        /// GYOMUBUNYA区分
        /// </summary>
        [DataMember]
        public string GYOMU_BUNYA_KBN { get { return this._gyomu_bunya_kbn; } set { if (value != this._gyomu_bunya_kbn) { this._gyomu_bunya_kbn = value; this.OnPropertyChanged(nameof(GYOMU_BUNYA_KBN)); } } } private string _gyomu_bunya_kbn;

        /// <summary>
        /// GYOSHUID
        /// </summary>
        [DataMember]
        public string GYOSHU_ID { get { return this._gyoshu_id; } set { if (value != this._gyoshu_id) { this._gyoshu_id = value; this.OnPropertyChanged(nameof(GYOSHU_ID)); } } } private string _gyoshu_id;

        /// <summary>
        /// HACHUSAKI名称
        /// </summary>
        [DataMember]
        public string HACHUSAKI_NM { get { return this._hachusaki_nm; } set { if (value != this._hachusaki_nm) { this._hachusaki_nm = value; this.OnPropertyChanged(nameof(HACHUSAKI_NM)); } } } private string _hachusaki_nm;

        /// <summary>
        /// HAITAモード区分
        /// </summary>
        [DataMember]
        public int? HAITA_MODE_KBN { get { return this._haita_mode_kbn; } set { if (value != this._haita_mode_kbn) { this._haita_mode_kbn = value; this.OnPropertyChanged(nameof(HAITA_MODE_KBN)); } } } private int? _haita_mode_kbn;

        /// <summary>
        /// HANDAN
        /// </summary>
        [DataMember]
        public string HANDAN { get { return this._handan; } set { if (value != this._handan) { this._handan = value; this.OnPropertyChanged(nameof(HANDAN)); } } } private string _handan;

        /// <summary>
        /// 端数SHORIKB数量
        /// </summary>
        [DataMember]
        public object HASU_SHORI_KB_SURYO { get { return this._hasu_shori_kb_suryo; } set { if (value != this._hasu_shori_kb_suryo) { this._hasu_shori_kb_suryo = value; this.OnPropertyChanged(nameof(HASU_SHORI_KB_SURYO)); } } } private object _hasu_shori_kb_suryo;

        /// <summary>
        /// 端数SHORIKETA数量
        /// </summary>
        [DataMember]
        public object HASU_SHORI_KETA_SURYO { get { return this._hasu_shori_keta_suryo; } set { if (value != this._hasu_shori_keta_suryo) { this._hasu_shori_keta_suryo = value; this.OnPropertyChanged(nameof(HASU_SHORI_KETA_SURYO)); } } } private object _hasu_shori_keta_suryo;

        /// <summary>
        /// HATTYUCHEKKU
        /// </summary>
        [DataMember]
        public string HATTYU_CHEKKU { get { return this._hattyu_chekku; } set { if (value != this._hattyu_chekku) { this._hattyu_chekku = value; this.OnPropertyChanged(nameof(HATTYU_CHEKKU)); } } } private string _hattyu_chekku;

        /// <summary>
        /// HIDINGFLAG
        /// </summary>
        [DataMember]
        public string HIDING_FLAG { get { return this._hiding_flag; } set { if (value != this._hiding_flag) { this._hiding_flag = value; this.OnPropertyChanged(nameof(HIDING_FLAG)); } } } private string _hiding_flag;

        /// <summary>
        /// JIGENRYUDO区分
        /// </summary>
        [DataMember]
        public string JIGEN_RYUDO_KBN { get { return this._jigen_ryudo_kbn; } set { if (value != this._jigen_ryudo_kbn) { this._jigen_ryudo_kbn = value; this.OnPropertyChanged(nameof(JIGEN_RYUDO_KBN)); } } } private string _jigen_ryudo_kbn;

        /// <summary>
        /// JIGYOKAID
        /// </summary>
        [DataMember]
        public string JIGYOKA_ID { get { return this._jigyoka_id; } set { if (value != this._jigyoka_id) { this._jigyoka_id = value; this.OnPropertyChanged(nameof(JIGYOKA_ID)); } } } private string _jigyoka_id;

        /// <summary>
        /// JIGYOKAMEI
        /// </summary>
        [DataMember]
        public string JIGYOKA_MEI { get { return this._jigyoka_mei; } set { if (value != this._jigyoka_mei) { this._jigyoka_mei = value; this.OnPropertyChanged(nameof(JIGYOKA_MEI)); } } } private string _jigyoka_mei;

        /// <summary>
        /// JIGYOSHOKATAID
        /// </summary>
        [DataMember]
        public string JIGYOSHO_KATA_ID { get { return this._jigyosho_kata_id; } set { if (value != this._jigyosho_kata_id) { this._jigyosho_kata_id = value; this.OnPropertyChanged(nameof(JIGYOSHO_KATA_ID)); } } } private string _jigyosho_kata_id;

        /// <summary>
        /// JUCHUNAIYO区分名称
        /// </summary>
        [DataMember]
        public string JUCHU_NAIYO_KBN_NM { get { return this._juchu_naiyo_kbn_nm; } set { if (value != this._juchu_naiyo_kbn_nm) { this._juchu_naiyo_kbn_nm = value; this.OnPropertyChanged(nameof(JUCHU_NAIYO_KBN_NM)); } } } private string _juchu_naiyo_kbn_nm;

        /// <summary>
        /// JUCHUNo
        /// </summary>
        [DataMember]
        public int? JUCHU_NO { get { return this._juchu_no; } set { if (value != this._juchu_no) { this._juchu_no = value; this.OnPropertyChanged(nameof(JUCHU_NO)); } } } private int? _juchu_no;

        /// <summary>
        /// JUKOSU
        /// </summary>
        [DataMember]
        public decimal? JUKO_SU { get { return this._juko_su; } set { if (value != this._juko_su) { this._juko_su = value; this.OnPropertyChanged(nameof(JUKO_SU)); } } } private decimal? _juko_su;

        /// <summary>
        /// JUTAKUNYUJOタイプ区分
        /// </summary>
        [DataMember]
        public string JUTAKU_NYUJO_TYPE_KBN { get { return this._jutaku_nyujo_type_kbn; } set { if (value != this._jutaku_nyujo_type_kbn) { this._jutaku_nyujo_type_kbn = value; this.OnPropertyChanged(nameof(JUTAKU_NYUJO_TYPE_KBN)); } } } private string _jutaku_nyujo_type_kbn;

        /// <summary>
        /// JV区分名称
        /// </summary>
        [DataMember]
        public string JV_KBN_NM { get { return this._jv_kbn_nm; } set { if (value != this._jv_kbn_nm) { this._jv_kbn_nm = value; this.OnPropertyChanged(nameof(JV_KBN_NM)); } } } private string _jv_kbn_nm;

        /// <summary>
        /// KAIDAKA
        /// </summary>
        [DataMember]
        public decimal? KAIDAKA { get { return this._kaidaka; } set { if (value != this._kaidaka) { this._kaidaka = value; this.OnPropertyChanged(nameof(KAIDAKA)); } } } private decimal? _kaidaka;

        /// <summary>
        /// KAIKEIENDYM
        /// </summary>
        [DataMember]
        public string KAIKEI_END_YM { get { return this._kaikei_end_ym; } set { if (value != this._kaikei_end_ym) { this._kaikei_end_ym = value; this.OnPropertyChanged(nameof(KAIKEI_END_YM)); } } } private string _kaikei_end_ym;

        /// <summary>
        /// KAIKEISTARTYM
        /// </summary>
        [DataMember]
        public string KAIKEI_START_YM { get { return this._kaikei_start_ym; } set { if (value != this._kaikei_start_ym) { this._kaikei_start_ym = value; this.OnPropertyChanged(nameof(KAIKEI_START_YM)); } } } private string _kaikei_start_ym;

        /// <summary>
        /// KAITEINo
        /// </summary>
        [DataMember]
        public int? KAITEI_NO { get { return this._kaitei_no; } set { if (value != this._kaitei_no) { this._kaitei_no = value; this.OnPropertyChanged(nameof(KAITEI_NO)); } } } private int? _kaitei_no;

        /// <summary>
        /// KAITEISEQNo
        /// </summary>
        [DataMember]
        public int? KAITEI_SEQ_NO { get { return this._kaitei_seq_no; } set { if (value != this._kaitei_seq_no) { this._kaitei_seq_no = value; this.OnPropertyChanged(nameof(KAITEI_SEQ_NO)); } } } private int? _kaitei_seq_no;

        /// <summary>
        /// 科目明細フラグ
        /// </summary>
        [DataMember]
        public string KAMOKU_MEISAI_FLG { get { return this._kamoku_meisai_flg; } set { if (value != this._kamoku_meisai_flg) { this._kamoku_meisai_flg = value; this.OnPropertyChanged(nameof(KAMOKU_MEISAI_FLG)); } } } private string _kamoku_meisai_flg;

        /// <summary>
        /// KANMIN区分
        /// </summary>
        [DataMember]
        public int? KANMIN_KBN { get { return this._kanmin_kbn; } set { if (value != this._kanmin_kbn) { this._kanmin_kbn = value; this.OnPropertyChanged(nameof(KANMIN_KBN)); } } } private int? _kanmin_kbn;

        /// <summary>
        /// 管理CHEKKU
        /// </summary>
        [DataMember]
        public string KANRI_CHEKKU { get { return this._kanri_chekku; } set { if (value != this._kanri_chekku) { this._kanri_chekku = value; this.OnPropertyChanged(nameof(KANRI_CHEKKU)); } } } private string _kanri_chekku;

        /// <summary>
        /// KANSEINEN
        /// </summary>
        [DataMember]
        public string KANSEI_NEN { get { return this._kansei_nen; } set { if (value != this._kansei_nen) { this._kansei_nen = value; this.OnPropertyChanged(nameof(KANSEI_NEN)); } } } private string _kansei_nen;

        /// <summary>
        /// KANSEINENGAPI備考
        /// </summary>
        [DataMember]
        public string KANSEI_NENGAPI_BIKO { get { return this._kansei_nengapi_biko; } set { if (value != this._kansei_nengapi_biko) { this._kansei_nengapi_biko = value; this.OnPropertyChanged(nameof(KANSEI_NENGAPI_BIKO)); } } } private string _kansei_nengapi_biko;

        /// <summary>
        /// KANSEINENGAPI備考区分
        /// </summary>
        [DataMember]
        public string KANSEI_NENGAPI_BIKO_KBN { get { return this._kansei_nengapi_biko_kbn; } set { if (value != this._kansei_nengapi_biko_kbn) { this._kansei_nengapi_biko_kbn = value; this.OnPropertyChanged(nameof(KANSEI_NENGAPI_BIKO_KBN)); } } } private string _kansei_nengapi_biko_kbn;

        /// <summary>
        /// KANSEINENGAPIHYOGEN区分
        /// </summary>
        [DataMember]
        public int? KANSEI_NENGAPI_HYOGEN_KBN { get { return this._kansei_nengapi_hyogen_kbn; } set { if (value != this._kansei_nengapi_hyogen_kbn) { this._kansei_nengapi_hyogen_kbn = value; this.OnPropertyChanged(nameof(KANSEI_NENGAPI_HYOGEN_KBN)); } } } private int? _kansei_nengapi_hyogen_kbn;

        /// <summary>
        /// KANSEINICHI
        /// </summary>
        [DataMember]
        public string KANSEI_NICHI { get { return this._kansei_nichi; } set { if (value != this._kansei_nichi) { this._kansei_nichi = value; this.OnPropertyChanged(nameof(KANSEI_NICHI)); } } } private string _kansei_nichi;

        /// <summary>
        /// KANSEITSUKI
        /// </summary>
        [DataMember]
        public string KANSEI_TSUKI { get { return this._kansei_tsuki; } set { if (value != this._kansei_tsuki) { this._kansei_tsuki = value; this.OnPropertyChanged(nameof(KANSEI_TSUKI)); } } } private string _kansei_tsuki;

        /// <summary>
        /// KANZAN区分
        /// </summary>
        [DataMember]
        public int? KANZAN_KBN { get { return this._kanzan_kbn; } set { if (value != this._kanzan_kbn) { this._kanzan_kbn = value; this.OnPropertyChanged(nameof(KANZAN_KBN)); } } } private int? _kanzan_kbn;

        /// <summary>
        /// KEIJOGRPID
        /// </summary>
        [DataMember]
        public string KEIJO_GRP_ID { get { return this._keijo_grp_id; } set { if (value != this._keijo_grp_id) { this._keijo_grp_id = value; this.OnPropertyChanged(nameof(KEIJO_GRP_ID)); } } } private string _keijo_grp_id;

        /// <summary>
        /// KEIJOGRP名称
        /// </summary>
        [DataMember]
        public string KEIJO_GRP_NM { get { return this._keijo_grp_nm; } set { if (value != this._keijo_grp_nm) { this._keijo_grp_nm = value; this.OnPropertyChanged(nameof(KEIJO_GRP_NM)); } } } private string _keijo_grp_nm;

        /// <summary>
        /// KEIJOGRPRYAKU名称
        /// </summary>
        [DataMember]
        public string KEIJO_GRP_RYAKU_NM { get { return this._keijo_grp_ryaku_nm; } set { if (value != this._keijo_grp_ryaku_nm) { this._keijo_grp_ryaku_nm = value; this.OnPropertyChanged(nameof(KEIJO_GRP_RYAKU_NM)); } } } private string _keijo_grp_ryaku_nm;

        /// <summary>
        /// KEIJYO年月日
        /// </summary>
        [DataMember]
        public string KEIJYO_YMD { get { return this._keijyo_ymd; } set { if (value != this._keijyo_ymd) { this._keijyo_ymd = value; this.OnPropertyChanged(nameof(KEIJYO_YMD)); } } } private string _keijyo_ymd;

        /// <summary>
        /// KEISANKB
        /// </summary>
        [DataMember]
        public object KEISAN_KB { get { return this._keisan_kb; } set { if (value != this._keisan_kb) { this._keisan_kb = value; this.OnPropertyChanged(nameof(KEISAN_KB)); } } } private object _keisan_kb;

        /// <summary>
        /// KEISANMENKEISANKIJUN
        /// </summary>
        [DataMember]
        public object KEISAN_MEN_KEISANKIJUN { get { return this._keisan_men_keisankijun; } set { if (value != this._keisan_men_keisankijun) { this._keisan_men_keisankijun = value; this.OnPropertyChanged(nameof(KEISAN_MEN_KEISANKIJUN)); } } } private object _keisan_men_keisankijun;

        /// <summary>
        /// KEISANSUNPOKEISANKIJUN
        /// </summary>
        [DataMember]
        public object KEISAN_SUNPO_KEISANKIJUN { get { return this._keisan_sunpo_keisankijun; } set { if (value != this._keisan_sunpo_keisankijun) { this._keisan_sunpo_keisankijun = value; this.OnPropertyChanged(nameof(KEISAN_SUNPO_KEISANKIJUN)); } } } private object _keisan_sunpo_keisankijun;

        /// <summary>
        /// KEISAN数量KEISANKIJUN
        /// </summary>
        [DataMember]
        public object KEISAN_SURYO_KEISANKIJUN { get { return this._keisan_suryo_keisankijun; } set { if (value != this._keisan_suryo_keisankijun) { this._keisan_suryo_keisankijun = value; this.OnPropertyChanged(nameof(KEISAN_SURYO_KEISANKIJUN)); } } } private object _keisan_suryo_keisankijun;

        /// <summary>
        /// KEIYAKU金額
        /// </summary>
        [DataMember]
        public decimal? KEIYAKU_KINGAKU { get { return this._keiyaku_kingaku; } set { if (value != this._keiyaku_kingaku) { this._keiyaku_kingaku = value; this.OnPropertyChanged(nameof(KEIYAKU_KINGAKU)); } } } private decimal? _keiyaku_kingaku;

        /// <summary>
        /// KENCHIKUCHI名称
        /// </summary>
        [DataMember]
        public string KENCHIKUCHI_NM { get { return this._kenchikuchi_nm; } set { if (value != this._kenchikuchi_nm) { this._kenchikuchi_nm = value; this.OnPropertyChanged(nameof(KENCHIKUCHI_NM)); } } } private string _kenchikuchi_nm;

        /// <summary>
        /// KENCHIKUNUSHI名称
        /// </summary>
        [DataMember]
        public string KENCHIKUNUSHI_NM { get { return this._kenchikunushi_nm; } set { if (value != this._kenchikunushi_nm) { this._kenchikunushi_nm = value; this.OnPropertyChanged(nameof(KENCHIKUNUSHI_NM)); } } } private string _kenchikunushi_nm;

        /// <summary>
        /// KENCHIKUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? KENCHIKU_MENSEKI { get { return this._kenchiku_menseki; } set { if (value != this._kenchiku_menseki) { this._kenchiku_menseki = value; this.OnPropertyChanged(nameof(KENCHIKU_MENSEKI)); } } } private decimal? _kenchiku_menseki;

        /// <summary>
        /// KENCHIKUTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_LOGIN_ID { get { return this._kenchiku_tanto_login_id; } set { if (value != this._kenchiku_tanto_login_id) { this._kenchiku_tanto_login_id = value; this.OnPropertyChanged(nameof(KENCHIKU_TANTO_LOGIN_ID)); } } } private string _kenchiku_tanto_login_id;

        /// <summary>
        /// KENCHIKUTANTO名称
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_NM { get { return this._kenchiku_tanto_nm; } set { if (value != this._kenchiku_tanto_nm) { this._kenchiku_tanto_nm = value; this.OnPropertyChanged(nameof(KENCHIKU_TANTO_NM)); } } } private string _kenchiku_tanto_nm;

        /// <summary>
        /// キーTANTOUSYA
        /// </summary>
        [DataMember]
        public string KEY_TANTOUSYA { get { return this._key_tantousya; } set { if (value != this._key_tantousya) { this._key_tantousya = value; this.OnPropertyChanged(nameof(KEY_TANTOUSYA)); } } } private string _key_tantousya;

        /// <summary>
        /// キーTORIHIKISAKI
        /// </summary>
        [DataMember]
        public string KEY_TORIHIKISAKI { get { return this._key_torihikisaki; } set { if (value != this._key_torihikisaki) { this._key_torihikisaki = value; this.OnPropertyChanged(nameof(KEY_TORIHIKISAKI)); } } } private string _key_torihikisaki;

        /// <summary>
        /// KIGYOSYUMEI
        /// </summary>
        [DataMember]
        public string KIGYOSYU_MEI { get { return this._kigyosyu_mei; } set { if (value != this._kigyosyu_mei) { this._kigyosyu_mei = value; this.OnPropertyChanged(nameof(KIGYOSYU_MEI)); } } } private string _kigyosyu_mei;

        /// <summary>
        /// KIKANTYUKANフラグ
        /// </summary>
        [DataMember]
        public string KIKAN_TYUKAN_FLG { get { return this._kikan_tyukan_flg; } set { if (value != this._kikan_tyukan_flg) { this._kikan_tyukan_flg = value; this.OnPropertyChanged(nameof(KIKAN_TYUKAN_FLG)); } } } private string _kikan_tyukan_flg;

        /// <summary>
        /// 金額端数SHORIKB
        /// </summary>
        [DataMember]
        public object KINGAKU_HASU_SHORI_KB { get { return this._kingaku_hasu_shori_kb; } set { if (value != this._kingaku_hasu_shori_kb) { this._kingaku_hasu_shori_kb = value; this.OnPropertyChanged(nameof(KINGAKU_HASU_SHORI_KB)); } } } private object _kingaku_hasu_shori_kb;

        /// <summary>
        /// 金額端数SHORIKETA
        /// </summary>
        [DataMember]
        public object KINGAKU_HASU_SHORI_KETA { get { return this._kingaku_hasu_shori_keta; } set { if (value != this._kingaku_hasu_shori_keta) { this._kingaku_hasu_shori_keta = value; this.OnPropertyChanged(nameof(KINGAKU_HASU_SHORI_KETA)); } } } private object _kingaku_hasu_shori_keta;

        /// <summary>
        /// 金額端数SHORIZERO
        /// </summary>
        [DataMember]
        public object KINGAKU_HASU_SHORI_ZERO { get { return this._kingaku_hasu_shori_zero; } set { if (value != this._kingaku_hasu_shori_zero) { this._kingaku_hasu_shori_zero = value; this.OnPropertyChanged(nameof(KINGAKU_HASU_SHORI_ZERO)); } } } private object _kingaku_hasu_shori_zero;

        /// <summary>
        /// KINO区分名称1
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_1 { get { return this._kino_kbn_nm_1; } set { if (value != this._kino_kbn_nm_1) { this._kino_kbn_nm_1 = value; this.OnPropertyChanged(nameof(KINO_KBN_NM_1)); } } } private string _kino_kbn_nm_1;

        /// <summary>
        /// KINO区分名称2
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_2 { get { return this._kino_kbn_nm_2; } set { if (value != this._kino_kbn_nm_2) { this._kino_kbn_nm_2 = value; this.OnPropertyChanged(nameof(KINO_KBN_NM_2)); } } } private string _kino_kbn_nm_2;

        /// <summary>
        /// KINO区分名称3
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_3 { get { return this._kino_kbn_nm_3; } set { if (value != this._kino_kbn_nm_3) { this._kino_kbn_nm_3 = value; this.OnPropertyChanged(nameof(KINO_KBN_NM_3)); } } } private string _kino_kbn_nm_3;

        /// <summary>
        /// KINOSU1
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_1 { get { return this._kino_su_1; } set { if (value != this._kino_su_1) { this._kino_su_1 = value; this.OnPropertyChanged(nameof(KINO_SU_1)); } } } private decimal? _kino_su_1;

        /// <summary>
        /// KINOSU2
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_2 { get { return this._kino_su_2; } set { if (value != this._kino_su_2) { this._kino_su_2 = value; this.OnPropertyChanged(nameof(KINO_SU_2)); } } } private decimal? _kino_su_2;

        /// <summary>
        /// KINOSU3
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_3 { get { return this._kino_su_3; } set { if (value != this._kino_su_3) { this._kino_su_3 = value; this.OnPropertyChanged(nameof(KINO_SU_3)); } } } private decimal? _kino_su_3;

        /// <summary>
        /// KOAJYUSHO1
        /// </summary>
        [DataMember]
        public string KOA_JYUSHO1 { get { return this._koa_jyusho1; } set { if (value != this._koa_jyusho1) { this._koa_jyusho1 = value; this.OnPropertyChanged(nameof(KOA_JYUSHO1)); } } } private string _koa_jyusho1;

        /// <summary>
        /// KOAJYUSHO2
        /// </summary>
        [DataMember]
        public string KOA_JYUSHO2 { get { return this._koa_jyusho2; } set { if (value != this._koa_jyusho2) { this._koa_jyusho2 = value; this.OnPropertyChanged(nameof(KOA_JYUSHO2)); } } } private string _koa_jyusho2;

        /// <summary>
        /// KOJIBASHO
        /// </summary>
        [DataMember]
        public string KOJIBASHO { get { return this._kojibasho; } set { if (value != this._kojibasho) { this._kojibasho = value; this.OnPropertyChanged(nameof(KOJIBASHO)); } } } private string _kojibasho;

        /// <summary>
        /// 工事KEITAI区分
        /// </summary>
        [DataMember]
        public string KOJI_KEITAI_KBN { get { return this._koji_keitai_kbn; } set { if (value != this._koji_keitai_kbn) { this._koji_keitai_kbn = value; this.OnPropertyChanged(nameof(KOJI_KEITAI_KBN)); } } } private string _koji_keitai_kbn;

        /// <summary>
        /// 工事種別名称
        /// </summary>
        [DataMember]
        public string KOJI_SHUBETSU_NM { get { return this._koji_shubetsu_nm; } set { if (value != this._koji_shubetsu_nm) { this._koji_shubetsu_nm = value; this.OnPropertyChanged(nameof(KOJI_SHUBETSU_NM)); } } } private string _koji_shubetsu_nm;

        /// <summary>
        /// KOKIKIKANKAISHI区分
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_KAISHI_KBN { get { return this._koki_kikan_kaishi_kbn; } set { if (value != this._koki_kikan_kaishi_kbn) { this._koki_kikan_kaishi_kbn = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_KAISHI_KBN)); } } } private string _koki_kikan_kaishi_kbn;

        /// <summary>
        /// KOKIKIKANNEN
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_NEN { get { return this._koki_kikan_nen; } set { if (value != this._koki_kikan_nen) { this._koki_kikan_nen = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_NEN)); } } } private int? _koki_kikan_nen;

        /// <summary>
        /// KOKIKIKANNENGAPI備考
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_NENGAPI_BIKO { get { return this._koki_kikan_nengapi_biko; } set { if (value != this._koki_kikan_nengapi_biko) { this._koki_kikan_nengapi_biko = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_NENGAPI_BIKO)); } } } private string _koki_kikan_nengapi_biko;

        /// <summary>
        /// KOKIKIKANNENGAPI備考区分
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_NENGAPI_BIKO_KBN { get { return this._koki_kikan_nengapi_biko_kbn; } set { if (value != this._koki_kikan_nengapi_biko_kbn) { this._koki_kikan_nengapi_biko_kbn = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_NENGAPI_BIKO_KBN)); } } } private string _koki_kikan_nengapi_biko_kbn;

        /// <summary>
        /// KOKIKIKANTSUKI
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_TSUKI { get { return this._koki_kikan_tsuki; } set { if (value != this._koki_kikan_tsuki) { this._koki_kikan_tsuki = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_TSUKI)); } } } private int? _koki_kikan_tsuki;

        /// <summary>
        /// KOKYAKUNo
        /// </summary>
        [DataMember]
        public int? KOKYAKU_NO { get { return this._kokyaku_no; } set { if (value != this._kokyaku_no) { this._kokyaku_no = value; this.OnPropertyChanged(nameof(KOKYAKU_NO)); } } } private int? _kokyaku_no;

        /// <summary>
        /// KOMUITEN端数SHORIZERO
        /// </summary>
        [DataMember]
        public object KOMUITEN_HASU_SHORI_ZERO { get { return this._komuiten_hasu_shori_zero; } set { if (value != this._komuiten_hasu_shori_zero) { this._komuiten_hasu_shori_zero = value; this.OnPropertyChanged(nameof(KOMUITEN_HASU_SHORI_ZERO)); } } } private object _komuiten_hasu_shori_zero;

        /// <summary>
        /// KOUJINo
        /// </summary>
        [DataMember]
        public int? KOUJI_NO { get { return this._kouji_no; } set { if (value != this._kouji_no) { this._kouji_no = value; this.OnPropertyChanged(nameof(KOUJI_NO)); } } } private int? _kouji_no;

        /// <summary>
        /// KOZO区分名称1
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_1 { get { return this._kozo_kbn_nm_1; } set { if (value != this._kozo_kbn_nm_1) { this._kozo_kbn_nm_1 = value; this.OnPropertyChanged(nameof(KOZO_KBN_NM_1)); } } } private string _kozo_kbn_nm_1;

        /// <summary>
        /// KOZO区分名称2
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_2 { get { return this._kozo_kbn_nm_2; } set { if (value != this._kozo_kbn_nm_2) { this._kozo_kbn_nm_2 = value; this.OnPropertyChanged(nameof(KOZO_KBN_NM_2)); } } } private string _kozo_kbn_nm_2;

        /// <summary>
        /// KOZO区分名称3
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_3 { get { return this._kozo_kbn_nm_3; } set { if (value != this._kozo_kbn_nm_3) { this._kozo_kbn_nm_3 = value; this.OnPropertyChanged(nameof(KOZO_KBN_NM_3)); } } } private string _kozo_kbn_nm_3;

        /// <summary>
        /// KOZORANKID
        /// </summary>
        [DataMember]
        public string KOZO_RANK_ID { get { return this._kozo_rank_id; } set { if (value != this._kozo_rank_id) { this._kozo_rank_id = value; this.OnPropertyChanged(nameof(KOZO_RANK_ID)); } } } private string _kozo_rank_id;

        /// <summary>
        /// KUCHOTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_LOGIN_ID { get { return this._kucho_tanto_login_id; } set { if (value != this._kucho_tanto_login_id) { this._kucho_tanto_login_id = value; this.OnPropertyChanged(nameof(KUCHO_TANTO_LOGIN_ID)); } } } private string _kucho_tanto_login_id;

        /// <summary>
        /// KUCHOTANTO名称
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_NM { get { return this._kucho_tanto_nm; } set { if (value != this._kucho_tanto_nm) { this._kucho_tanto_nm = value; this.OnPropertyChanged(nameof(KUCHO_TANTO_NM)); } } } private string _kucho_tanto_nm;

        /// <summary>
        /// KUIKO種別名称
        /// </summary>
        [DataMember]
        public string KUIKO_SHUBETSU_NM { get { return this._kuiko_shubetsu_nm; } set { if (value != this._kuiko_shubetsu_nm) { this._kuiko_shubetsu_nm = value; this.OnPropertyChanged(nameof(KUIKO_SHUBETSU_NM)); } } } private string _kuiko_shubetsu_nm;

        /// <summary>
        /// KYODOKIGYOTAI名称
        /// </summary>
        [DataMember]
        public string KYODO_KIGYOTAI_NM { get { return this._kyodo_kigyotai_nm; } set { if (value != this._kyodo_kigyotai_nm) { this._kyodo_kigyotai_nm = value; this.OnPropertyChanged(nameof(KYODO_KIGYOTAI_NM)); } } } private string _kyodo_kigyotai_nm;

        /// <summary>
        /// KYODOKIGYOTAINo
        /// </summary>
        [DataMember]
        public int? KYODO_KIGYOTAI_NO { get { return this._kyodo_kigyotai_no; } set { if (value != this._kyodo_kigyotai_no) { this._kyodo_kigyotai_no = value; this.OnPropertyChanged(nameof(KYODO_KIGYOTAI_NO)); } } } private int? _kyodo_kigyotai_no;

        /// <summary>
        /// KYOJUJYUSHO
        /// </summary>
        [DataMember]
        public string KYOJU_JYUSHO { get { return this._kyoju_jyusho; } set { if (value != this._kyoju_jyusho) { this._kyoju_jyusho = value; this.OnPropertyChanged(nameof(KYOJU_JYUSHO)); } } } private string _kyoju_jyusho;

        /// <summary>
        /// KYOJUKOA
        /// </summary>
        [DataMember]
        public string KYOJU_KOA { get { return this._kyoju_koa; } set { if (value != this._kyoju_koa) { this._kyoju_koa = value; this.OnPropertyChanged(nameof(KYOJU_KOA)); } } } private string _kyoju_koa;

        /// <summary>
        /// MENBOUKAKOWARIMASHIRT
        /// </summary>
        [DataMember]
        public object MEN_BOUKAKO_WARIMASHI_RT { get { return this._men_boukako_warimashi_rt; } set { if (value != this._men_boukako_warimashi_rt) { this._men_boukako_warimashi_rt = value; this.OnPropertyChanged(nameof(MEN_BOUKAKO_WARIMASHI_RT)); } } } private object _men_boukako_warimashi_rt;

        /// <summary>
        /// MINASHI
        /// </summary>
        [DataMember]
        public string MINASHI { get { return this._minashi; } set { if (value != this._minashi) { this._minashi = value; this.OnPropertyChanged(nameof(MINASHI)); } } } private string _minashi;

        /// <summary>
        /// MITSUMORICODETXT
        /// </summary>
        [DataMember]
        public string MITSUMORICODE_TXT { get { return this._mitsumoricode_txt; } set { if (value != this._mitsumoricode_txt) { this._mitsumoricode_txt = value; this.OnPropertyChanged(nameof(MITSUMORICODE_TXT)); } } } private string _mitsumoricode_txt;

        /// <summary>
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get { return this._mitsumoriki_kbn; } set { if (value != this._mitsumoriki_kbn) { this._mitsumoriki_kbn = value; this.OnPropertyChanged(nameof(MITSUMORIKI_KBN)); } } } private int? _mitsumoriki_kbn;

        /// <summary>
        /// 見積種別名称
        /// </summary>
        [DataMember]
        public string MITSUMORI_SHUBETSU_NM { get { return this._mitsumori_shubetsu_nm; } set { if (value != this._mitsumori_shubetsu_nm) { this._mitsumori_shubetsu_nm = value; this.OnPropertyChanged(nameof(MITSUMORI_SHUBETSU_NM)); } } } private string _mitsumori_shubetsu_nm;

        /// <summary>
        /// NAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string NAIBU_GRADE_NM { get { return this._naibu_grade_nm; } set { if (value != this._naibu_grade_nm) { this._naibu_grade_nm = value; this.OnPropertyChanged(nameof(NAIBU_GRADE_NM)); } } } private string _naibu_grade_nm;

        /// <summary>
        /// NENDO
        /// </summary>
        [DataMember]
        public string NENDO { get { return this._nendo; } set { if (value != this._nendo) { this._nendo = value; this.OnPropertyChanged(nameof(NENDO)); } } } private string _nendo;

        /// <summary>
        /// NENGAPI1
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_1 { get { return this._nengapi_1; } set { if (value != this._nengapi_1) { this._nengapi_1 = value; this.OnPropertyChanged(nameof(NENGAPI_1)); } } } private DateTime? _nengapi_1;

        /// <summary>
        /// NENGAPI2
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_2 { get { return this._nengapi_2; } set { if (value != this._nengapi_2) { this._nengapi_2 = value; this.OnPropertyChanged(nameof(NENGAPI_2)); } } } private DateTime? _nengapi_2;

        /// <summary>
        /// NENGAPI3
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_3 { get { return this._nengapi_3; } set { if (value != this._nengapi_3) { this._nengapi_3 = value; this.OnPropertyChanged(nameof(NENGAPI_3)); } } } private DateTime? _nengapi_3;

        /// <summary>
        /// NENGAPI4
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_4 { get { return this._nengapi_4; } set { if (value != this._nengapi_4) { this._nengapi_4 = value; this.OnPropertyChanged(nameof(NENGAPI_4)); } } } private DateTime? _nengapi_4;

        /// <summary>
        /// NEWTATEMONOMEI
        /// </summary>
        [DataMember]
        public string NEW_TATEMONO_MEI { get { return this._new_tatemono_mei; } set { if (value != this._new_tatemono_mei) { this._new_tatemono_mei = value; this.OnPropertyChanged(nameof(NEW_TATEMONO_MEI)); } } } private string _new_tatemono_mei;

        /// <summary>
        /// NOBEYOSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYOSEKI { get { return this._nobeyoseki; } set { if (value != this._nobeyoseki) { this._nobeyoseki = value; this.OnPropertyChanged(nameof(NOBEYOSEKI)); } } } private decimal? _nobeyoseki;

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI { get { return this._nobeyuka_menseki; } set { if (value != this._nobeyuka_menseki) { this._nobeyuka_menseki = value; this.OnPropertyChanged(nameof(NOBEYUKA_MENSEKI)); } } } private decimal? _nobeyuka_menseki;

        /// <summary>
        /// NOKIDAKA
        /// </summary>
        [DataMember]
        public decimal? NOKIDAKA { get { return this._nokidaka; } set { if (value != this._nokidaka) { this._nokidaka = value; this.OnPropertyChanged(nameof(NOKIDAKA)); } } } private decimal? _nokidaka;

        /// <summary>
        /// NOTENo
        /// </summary>
        [DataMember]
        public int? NOTE_NO { get { return this._note_no; } set { if (value != this._note_no) { this._note_no = value; this.OnPropertyChanged(nameof(NOTE_NO)); } } } private int? _note_no;

        /// <summary>
        /// NYUSATSUHOSHIKI名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_HOSHIKI_NM { get { return this._nyusatsu_hoshiki_nm; } set { if (value != this._nyusatsu_hoshiki_nm) { this._nyusatsu_hoshiki_nm = value; this.OnPropertyChanged(nameof(NYUSATSU_HOSHIKI_NM)); } } } private string _nyusatsu_hoshiki_nm;

        /// <summary>
        /// NYUSATSUKEISHIKI名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_KEISHIKI_NM { get { return this._nyusatsu_keishiki_nm; } set { if (value != this._nyusatsu_keishiki_nm) { this._nyusatsu_keishiki_nm = value; this.OnPropertyChanged(nameof(NYUSATSU_KEISHIKI_NM)); } } } private string _nyusatsu_keishiki_nm;

        /// <summary>
        /// PJERRORYUKO
        /// </summary>
        [DataMember]
        public string PJ_ERROR_YUKO { get { return this._pj_error_yuko; } set { if (value != this._pj_error_yuko) { this._pj_error_yuko = value; this.OnPropertyChanged(nameof(PJ_ERROR_YUKO)); } } } private string _pj_error_yuko;

        /// <summary>
        /// PJINPUTRIYU
        /// </summary>
        [DataMember]
        public string PJ_INPUT_RIYU { get { return this._pj_input_riyu; } set { if (value != this._pj_input_riyu) { this._pj_input_riyu = value; this.OnPropertyChanged(nameof(PJ_INPUT_RIYU)); } } } private string _pj_input_riyu;

        /// <summary>
        /// プロジェクト物件EDITIONNo
        /// </summary>
        [DataMember]
        public string PROJECT_BUKEN_EDITION_NO { get { return this._project_buken_edition_no; } set { if (value != this._project_buken_edition_no) { this._project_buken_edition_no = value; this.OnPropertyChanged(nameof(PROJECT_BUKEN_EDITION_NO)); } } } private string _project_buken_edition_no;

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get { return this._project_no; } set { if (value != this._project_no) { this._project_no = value; this.OnPropertyChanged(nameof(PROJECT_NO)); } } } private int? _project_no;

        /// <summary>
        /// RIKURIGEATOHANDOWATASHI金額
        /// </summary>
        [DataMember]
        public int RIKURIGE_ATO_HANDOWATASHI_KINGAKU { get { return this._rikurige_ato_handowatashi_kingaku; } set { if (value != this._rikurige_ato_handowatashi_kingaku) { this._rikurige_ato_handowatashi_kingaku = value; this.OnPropertyChanged(nameof(RIKURIGE_ATO_HANDOWATASHI_KINGAKU)); } } } private int _rikurige_ato_handowatashi_kingaku;

        /// <summary>
        /// RIKURIGEMAECMGEFEE金額
        /// </summary>
        [DataMember]
        public int RIKURIGE_MAE_CMGE_FEE_KINGAKU { get { return this._rikurige_mae_cmge_fee_kingaku; } set { if (value != this._rikurige_mae_cmge_fee_kingaku) { this._rikurige_mae_cmge_fee_kingaku = value; this.OnPropertyChanged(nameof(RIKURIGE_MAE_CMGE_FEE_KINGAKU)); } } } private int _rikurige_mae_cmge_fee_kingaku;

        /// <summary>
        /// RIKURIGEMAEHANDOWATASHI金額
        /// </summary>
        [DataMember]
        public int RIKURIGE_MAE_HANDOWATASHI_KINGAKU { get { return this._rikurige_mae_handowatashi_kingaku; } set { if (value != this._rikurige_mae_handowatashi_kingaku) { this._rikurige_mae_handowatashi_kingaku = value; this.OnPropertyChanged(nameof(RIKURIGE_MAE_HANDOWATASHI_KINGAKU)); } } } private int _rikurige_mae_handowatashi_kingaku;

        /// <summary>
        /// RIKURIGEMAESONGAIHOSHO金額
        /// </summary>
        [DataMember]
        public int RIKURIGE_MAE_SONGAI_HOSHO_KINGAKU { get { return this._rikurige_mae_songai_hosho_kingaku; } set { if (value != this._rikurige_mae_songai_hosho_kingaku) { this._rikurige_mae_songai_hosho_kingaku = value; this.OnPropertyChanged(nameof(RIKURIGE_MAE_SONGAI_HOSHO_KINGAKU)); } } } private int _rikurige_mae_songai_hosho_kingaku;

        /// <summary>
        /// RYUIKIコード
        /// </summary>
        [DataMember]
        public string RYUIKI_CD { get { return this._ryuiki_cd; } set { if (value != this._ryuiki_cd) { this._ryuiki_cd = value; this.OnPropertyChanged(nameof(RYUIKI_CD)); } } } private string _ryuiki_cd;

        /// <summary>
        /// SAGYOJOKYO区分
        /// </summary>
        [DataMember]
        public int? SAGYOJOKYO_KBN { get { return this._sagyojokyo_kbn; } set { if (value != this._sagyojokyo_kbn) { this._sagyojokyo_kbn = value; this.OnPropertyChanged(nameof(SAGYOJOKYO_KBN)); } } } private int? _sagyojokyo_kbn;

        /// <summary>
        /// SAMSTARGETフラグ
        /// </summary>
        [DataMember]
        public object SAMS_TARGET_FLG { get { return this._sams_target_flg; } set { if (value != this._sams_target_flg) { this._sams_target_flg = value; this.OnPropertyChanged(nameof(SAMS_TARGET_FLG)); } } } private object _sams_target_flg;

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get { return this._sedai_kanri_no; } set { if (value != this._sedai_kanri_no) { this._sedai_kanri_no = value; this.OnPropertyChanged(nameof(SEDAI_KANRI_NO)); } } } private int? _sedai_kanri_no;

        /// <summary>
        /// SEIGAISAN名称
        /// </summary>
        [DataMember]
        public string SEIGAISAN_NM { get { return this._seigaisan_nm; } set { if (value != this._seigaisan_nm) { this._seigaisan_nm = value; this.OnPropertyChanged(nameof(SEIGAISAN_NM)); } } } private string _seigaisan_nm;

        /// <summary>
        /// SEKEIJIMUSHO名称
        /// </summary>
        [DataMember]
        public string SEKEI_JIMUSHO_NM { get { return this._sekei_jimusho_nm; } set { if (value != this._sekei_jimusho_nm) { this._sekei_jimusho_nm = value; this.OnPropertyChanged(nameof(SEKEI_JIMUSHO_NM)); } } } private string _sekei_jimusho_nm;

        /// <summary>
        /// SEKEI区分名称
        /// </summary>
        [DataMember]
        public string SEKEI_KBN_NM { get { return this._sekei_kbn_nm; } set { if (value != this._sekei_kbn_nm) { this._sekei_kbn_nm = value; this.OnPropertyChanged(nameof(SEKEI_KBN_NM)); } } } private string _sekei_kbn_nm;

        /// <summary>
        /// SEKKEIBI
        /// </summary>
        [DataMember]
        public string SEKKEIBI { get { return this._sekkeibi; } set { if (value != this._sekkeibi) { this._sekkeibi = value; this.OnPropertyChanged(nameof(SEKKEIBI)); } } } private string _sekkeibi;

        /// <summary>
        /// SEKOCHEKKU
        /// </summary>
        [DataMember]
        public string SEKO_CHEKKU { get { return this._seko_chekku; } set { if (value != this._seko_chekku) { this._seko_chekku = value; this.OnPropertyChanged(nameof(SEKO_CHEKKU)); } } } private string _seko_chekku;

        /// <summary>
        /// SEKODAYKAISU
        /// </summary>
        [DataMember]
        public string SEKO_DAY_KAISU { get { return this._seko_day_kaisu; } set { if (value != this._seko_day_kaisu) { this._seko_day_kaisu = value; this.OnPropertyChanged(nameof(SEKO_DAY_KAISU)); } } } private string _seko_day_kaisu;

        /// <summary>
        /// SEKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SEKO_MENSEKI { get { return this._seko_menseki; } set { if (value != this._seko_menseki) { this._seko_menseki = value; this.OnPropertyChanged(nameof(SEKO_MENSEKI)); } } } private decimal? _seko_menseki;

        /// <summary>
        /// SETSUBI工事区分名称
        /// </summary>
        [DataMember]
        public string SETSUBI_KOJI_KBN_NM { get { return this._setsubi_koji_kbn_nm; } set { if (value != this._setsubi_koji_kbn_nm) { this._setsubi_koji_kbn_nm = value; this.OnPropertyChanged(nameof(SETSUBI_KOJI_KBN_NM)); } } } private string _setsubi_koji_kbn_nm;

        /// <summary>
        /// SHANAIKANRIHI
        /// </summary>
        [DataMember]
        public string SHANAI_KANRIHI { get { return this._shanai_kanrihi; } set { if (value != this._shanai_kanrihi) { this._shanai_kanrihi = value; this.OnPropertyChanged(nameof(SHANAI_KANRIHI)); } } } private string _shanai_kanrihi;

        /// <summary>
        /// SHIKICHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SHIKICHI_MENSEKI { get { return this._shikichi_menseki; } set { if (value != this._shikichi_menseki) { this._shikichi_menseki = value; this.OnPropertyChanged(nameof(SHIKICHI_MENSEKI)); } } } private decimal? _shikichi_menseki;

        /// <summary>
        /// SHIKOCATEGORY区分
        /// </summary>
        [DataMember]
        public string SHIKO_CATEGORY_KBN { get { return this._shiko_category_kbn; } set { if (value != this._shiko_category_kbn) { this._shiko_category_kbn = value; this.OnPropertyChanged(nameof(SHIKO_CATEGORY_KBN)); } } } private string _shiko_category_kbn;

        /// <summary>
        /// SHIKUGUNID
        /// </summary>
        [DataMember]
        public string SHIKUGUN_ID { get { return this._shikugun_id; } set { if (value != this._shikugun_id) { this._shikugun_id = value; this.OnPropertyChanged(nameof(SHIKUGUN_ID)); } } } private string _shikugun_id;

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get { return this._shiten_cd; } set { if (value != this._shiten_cd) { this._shiten_cd = value; this.OnPropertyChanged(nameof(SHITEN_CD)); } } } private string _shiten_cd;

        /// <summary>
        /// SHOHINBUNRUI1ID
        /// </summary>
        [DataMember]
        public string SHOHIN_BUNRUI1_ID { get { return this._shohin_bunrui1_id; } set { if (value != this._shohin_bunrui1_id) { this._shohin_bunrui1_id = value; this.OnPropertyChanged(nameof(SHOHIN_BUNRUI1_ID)); } } } private string _shohin_bunrui1_id;

        /// <summary>
        /// SHOHINBUNRUI2ID
        /// </summary>
        [DataMember]
        public string SHOHIN_BUNRUI2_ID { get { return this._shohin_bunrui2_id; } set { if (value != this._shohin_bunrui2_id) { this._shohin_bunrui2_id = value; this.OnPropertyChanged(nameof(SHOHIN_BUNRUI2_ID)); } } } private string _shohin_bunrui2_id;

        /// <summary>
        /// SHOHINBUNRUI3ID
        /// </summary>
        [DataMember]
        public string SHOHIN_BUNRUI3_ID { get { return this._shohin_bunrui3_id; } set { if (value != this._shohin_bunrui3_id) { this._shohin_bunrui3_id = value; this.OnPropertyChanged(nameof(SHOHIN_BUNRUI3_ID)); } } } private string _shohin_bunrui3_id;

        /// <summary>
        /// SHOHINGRPNo
        /// </summary>
        [DataMember]
        public int? SHOHIN_GRP_NO { get { return this._shohin_grp_no; } set { if (value != this._shohin_grp_no) { this._shohin_grp_no = value; this.OnPropertyChanged(nameof(SHOHIN_GRP_NO)); } } } private int? _shohin_grp_no;

        /// <summary>
        /// SHOKOKITANTOLOGINID
        /// </summary>
        [DataMember]
        public string SHOKOKI_TANTO_LOGIN_ID { get { return this._shokoki_tanto_login_id; } set { if (value != this._shokoki_tanto_login_id) { this._shokoki_tanto_login_id = value; this.OnPropertyChanged(nameof(SHOKOKI_TANTO_LOGIN_ID)); } } } private string _shokoki_tanto_login_id;

        /// <summary>
        /// SHOKOKITANTO名称
        /// </summary>
        [DataMember]
        public string SHOKOKI_TANTO_NM { get { return this._shokoki_tanto_nm; } set { if (value != this._shokoki_tanto_nm) { this._shokoki_tanto_nm = value; this.OnPropertyChanged(nameof(SHOKOKI_TANTO_NM)); } } } private string _shokoki_tanto_nm;

        /// <summary>
        /// SHONINKANRYO年月日
        /// </summary>
        [DataMember]
        public string SHONIN_KANRYO_YMD { get { return this._shonin_kanryo_ymd; } set { if (value != this._shonin_kanryo_ymd) { this._shonin_kanryo_ymd = value; this.OnPropertyChanged(nameof(SHONIN_KANRYO_YMD)); } } } private string _shonin_kanryo_ymd;

        /// <summary>
        /// SHOUNPANTANTOLOGINID
        /// </summary>
        [DataMember]
        public string SHOUNPAN_TANTO_LOGIN_ID { get { return this._shounpan_tanto_login_id; } set { if (value != this._shounpan_tanto_login_id) { this._shounpan_tanto_login_id = value; this.OnPropertyChanged(nameof(SHOUNPAN_TANTO_LOGIN_ID)); } } } private string _shounpan_tanto_login_id;

        /// <summary>
        /// SHOUNPANTANTO名称
        /// </summary>
        [DataMember]
        public string SHOUNPAN_TANTO_NM { get { return this._shounpan_tanto_nm; } set { if (value != this._shounpan_tanto_nm) { this._shounpan_tanto_nm = value; this.OnPropertyChanged(nameof(SHOUNPAN_TANTO_NM)); } } } private string _shounpan_tanto_nm;

        /// <summary>
        /// SOKATSUARARINYURYOKUZUMIフラグ
        /// </summary>
        [DataMember]
        public bool? SOKATSU_ARARI_NYURYOKUZUMI_FLG { get { return this._sokatsu_arari_nyuryokuzumi_flg; } set { if (value != this._sokatsu_arari_nyuryokuzumi_flg) { this._sokatsu_arari_nyuryokuzumi_flg = value; this.OnPropertyChanged(nameof(SOKATSU_ARARI_NYURYOKUZUMI_FLG)); } } } private bool? _sokatsu_arari_nyuryokuzumi_flg;

        /// <summary>
        /// SOKATSUBETOKOJI
        /// </summary>
        [DataMember]
        public string SOKATSU_BETOKOJI { get { return this._sokatsu_betokoji; } set { if (value != this._sokatsu_betokoji) { this._sokatsu_betokoji = value; this.OnPropertyChanged(nameof(SOKATSU_BETOKOJI)); } } } private string _sokatsu_betokoji;

        /// <summary>
        /// SOKATSUCHAKONENGAPIHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_CHAKO_NENGAPI_HYOGEN_NM { get { return this._sokatsu_chako_nengapi_hyogen_nm; } set { if (value != this._sokatsu_chako_nengapi_hyogen_nm) { this._sokatsu_chako_nengapi_hyogen_nm = value; this.OnPropertyChanged(nameof(SOKATSU_CHAKO_NENGAPI_HYOGEN_NM)); } } } private string _sokatsu_chako_nengapi_hyogen_nm;

        /// <summary>
        /// SOKATSUCHIJOCONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_chijo_concrete_permenseki_1; } set { if (value != this._sokatsu_chijo_concrete_permenseki_1) { this._sokatsu_chijo_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOCONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_chijo_concrete_permenseki_2; } set { if (value != this._sokatsu_chijo_concrete_permenseki_2) { this._sokatsu_chijo_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_chijo_katawaku_perconcrete_1; } set { if (value != this._sokatsu_chijo_katawaku_perconcrete_1) { this._sokatsu_chijo_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_chijo_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_chijo_katawaku_perconcrete_2; } set { if (value != this._sokatsu_chijo_katawaku_perconcrete_2) { this._sokatsu_chijo_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_chijo_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_chijo_katawaku_permenseki_1; } set { if (value != this._sokatsu_chijo_katawaku_permenseki_1) { this._sokatsu_chijo_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_chijo_katawaku_permenseki_2; } set { if (value != this._sokatsu_chijo_katawaku_permenseki_2) { this._sokatsu_chijo_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJO数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_CONCRETE_1 { get { return this._sokatsu_chijo_suryo_concrete_1; } set { if (value != this._sokatsu_chijo_suryo_concrete_1) { this._sokatsu_chijo_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_chijo_suryo_concrete_1;

        /// <summary>
        /// SOKATSUCHIJO数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_CONCRETE_2 { get { return this._sokatsu_chijo_suryo_concrete_2; } set { if (value != this._sokatsu_chijo_suryo_concrete_2) { this._sokatsu_chijo_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_CONCRETE_2)); } } } private decimal? _sokatsu_chijo_suryo_concrete_2;

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_KATAWAKU_1 { get { return this._sokatsu_chijo_suryo_katawaku_1; } set { if (value != this._sokatsu_chijo_suryo_katawaku_1) { this._sokatsu_chijo_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_KATAWAKU_1)); } } } private decimal? _sokatsu_chijo_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_KATAWAKU_2 { get { return this._sokatsu_chijo_suryo_katawaku_2; } set { if (value != this._sokatsu_chijo_suryo_katawaku_2) { this._sokatsu_chijo_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_KATAWAKU_2)); } } } private decimal? _sokatsu_chijo_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKIN_1 { get { return this._sokatsu_chijo_suryo_tekin_1; } set { if (value != this._sokatsu_chijo_suryo_tekin_1) { this._sokatsu_chijo_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKIN_1)); } } } private decimal? _sokatsu_chijo_suryo_tekin_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKIN_2 { get { return this._sokatsu_chijo_suryo_tekin_2; } set { if (value != this._sokatsu_chijo_suryo_tekin_2) { this._sokatsu_chijo_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKIN_2)); } } } private decimal? _sokatsu_chijo_suryo_tekin_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_1 { get { return this._sokatsu_chijo_suryo_tekotsu_1; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_1) { this._sokatsu_chijo_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_1)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_2 { get { return this._sokatsu_chijo_suryo_tekotsu_2; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_2) { this._sokatsu_chijo_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_2)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSUMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1 { get { return this._sokatsu_chijo_suryo_tekotsu_midashi_1; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_midashi_1) { this._sokatsu_chijo_suryo_tekotsu_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_midashi_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSUMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2 { get { return this._sokatsu_chijo_suryo_tekotsu_midashi_2; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_midashi_2) { this._sokatsu_chijo_suryo_tekotsu_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_midashi_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1 { get { return this._sokatsu_chijo_suryo_tekotsu_tani_1; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_tani_1) { this._sokatsu_chijo_suryo_tekotsu_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_tani_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2 { get { return this._sokatsu_chijo_suryo_tekotsu_tani_2; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_tani_2) { this._sokatsu_chijo_suryo_tekotsu_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_tani_2;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_chijo_tekin_perconcrete_1; } set { if (value != this._sokatsu_chijo_tekin_perconcrete_1) { this._sokatsu_chijo_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_chijo_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_chijo_tekin_perconcrete_2; } set { if (value != this._sokatsu_chijo_tekin_perconcrete_2) { this._sokatsu_chijo_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_chijo_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_chijo_tekin_permenseki_1; } set { if (value != this._sokatsu_chijo_tekin_permenseki_1) { this._sokatsu_chijo_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_chijo_tekin_permenseki_2; } set { if (value != this._sokatsu_chijo_tekin_permenseki_2) { this._sokatsu_chijo_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_chijo_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_1) { this._sokatsu_chijo_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1)); } } } private string _sokatsu_chijo_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_chijo_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_2) { this._sokatsu_chijo_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2)); } } } private string _sokatsu_chijo_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1 { get { return this._sokatsu_chijo_tekotsu_perconcrete_tani_1; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_tani_1) { this._sokatsu_chijo_tekotsu_perconcrete_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1)); } } } private string _sokatsu_chijo_tekotsu_perconcrete_tani_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2 { get { return this._sokatsu_chijo_tekotsu_perconcrete_tani_2; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_tani_2) { this._sokatsu_chijo_tekotsu_perconcrete_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2)); } } } private string _sokatsu_chijo_tekotsu_perconcrete_tani_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_chijo_tekotsu_permenseki_1; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_1) { this._sokatsu_chijo_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_chijo_tekotsu_permenseki_2; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_2) { this._sokatsu_chijo_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1 { get { return this._sokatsu_chijo_tekotsu_permenseki_tani_1; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_tani_1) { this._sokatsu_chijo_tekotsu_permenseki_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_tani_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2 { get { return this._sokatsu_chijo_tekotsu_permenseki_tani_2; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_tani_2) { this._sokatsu_chijo_tekotsu_permenseki_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_tani_2;

        /// <summary>
        /// SOKATSUCHIKACONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_chika_concrete_permenseki_1; } set { if (value != this._sokatsu_chika_concrete_permenseki_1) { this._sokatsu_chika_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKACONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_chika_concrete_permenseki_2; } set { if (value != this._sokatsu_chika_concrete_permenseki_2) { this._sokatsu_chika_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_chika_katawaku_perconcrete_1; } set { if (value != this._sokatsu_chika_katawaku_perconcrete_1) { this._sokatsu_chika_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_chika_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_chika_katawaku_perconcrete_2; } set { if (value != this._sokatsu_chika_katawaku_perconcrete_2) { this._sokatsu_chika_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_chika_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_chika_katawaku_permenseki_1; } set { if (value != this._sokatsu_chika_katawaku_permenseki_1) { this._sokatsu_chika_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_chika_katawaku_permenseki_2; } set { if (value != this._sokatsu_chika_katawaku_permenseki_2) { this._sokatsu_chika_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKAMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_MENSEKI { get { return this._sokatsu_chika_menseki; } set { if (value != this._sokatsu_chika_menseki) { this._sokatsu_chika_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_MENSEKI)); } } } private int? _sokatsu_chika_menseki;

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_CONCRETE_1 { get { return this._sokatsu_chika_suryo_concrete_1; } set { if (value != this._sokatsu_chika_suryo_concrete_1) { this._sokatsu_chika_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_chika_suryo_concrete_1;

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_CONCRETE_2 { get { return this._sokatsu_chika_suryo_concrete_2; } set { if (value != this._sokatsu_chika_suryo_concrete_2) { this._sokatsu_chika_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_CONCRETE_2)); } } } private decimal? _sokatsu_chika_suryo_concrete_2;

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_KATAWAKU_1 { get { return this._sokatsu_chika_suryo_katawaku_1; } set { if (value != this._sokatsu_chika_suryo_katawaku_1) { this._sokatsu_chika_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_KATAWAKU_1)); } } } private decimal? _sokatsu_chika_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_KATAWAKU_2 { get { return this._sokatsu_chika_suryo_katawaku_2; } set { if (value != this._sokatsu_chika_suryo_katawaku_2) { this._sokatsu_chika_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_KATAWAKU_2)); } } } private decimal? _sokatsu_chika_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKIN_1 { get { return this._sokatsu_chika_suryo_tekin_1; } set { if (value != this._sokatsu_chika_suryo_tekin_1) { this._sokatsu_chika_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKIN_1)); } } } private decimal? _sokatsu_chika_suryo_tekin_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKIN_2 { get { return this._sokatsu_chika_suryo_tekin_2; } set { if (value != this._sokatsu_chika_suryo_tekin_2) { this._sokatsu_chika_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKIN_2)); } } } private decimal? _sokatsu_chika_suryo_tekin_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_1 { get { return this._sokatsu_chika_suryo_tekotsu_1; } set { if (value != this._sokatsu_chika_suryo_tekotsu_1) { this._sokatsu_chika_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_1)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_2 { get { return this._sokatsu_chika_suryo_tekotsu_2; } set { if (value != this._sokatsu_chika_suryo_tekotsu_2) { this._sokatsu_chika_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_2)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSUMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1 { get { return this._sokatsu_chika_suryo_tekotsu_midashi_1; } set { if (value != this._sokatsu_chika_suryo_tekotsu_midashi_1) { this._sokatsu_chika_suryo_tekotsu_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_midashi_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSUMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2 { get { return this._sokatsu_chika_suryo_tekotsu_midashi_2; } set { if (value != this._sokatsu_chika_suryo_tekotsu_midashi_2) { this._sokatsu_chika_suryo_tekotsu_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_midashi_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1 { get { return this._sokatsu_chika_suryo_tekotsu_tani_1; } set { if (value != this._sokatsu_chika_suryo_tekotsu_tani_1) { this._sokatsu_chika_suryo_tekotsu_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_tani_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2 { get { return this._sokatsu_chika_suryo_tekotsu_tani_2; } set { if (value != this._sokatsu_chika_suryo_tekotsu_tani_2) { this._sokatsu_chika_suryo_tekotsu_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_tani_2;

        /// <summary>
        /// SOKATSUCHIKATEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_chika_tekin_perconcrete_1; } set { if (value != this._sokatsu_chika_tekin_perconcrete_1) { this._sokatsu_chika_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_chika_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKATEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_chika_tekin_perconcrete_2; } set { if (value != this._sokatsu_chika_tekin_perconcrete_2) { this._sokatsu_chika_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_chika_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKATEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_chika_tekin_permenseki_1; } set { if (value != this._sokatsu_chika_tekin_permenseki_1) { this._sokatsu_chika_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKATEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_chika_tekin_permenseki_2; } set { if (value != this._sokatsu_chika_tekin_permenseki_2) { this._sokatsu_chika_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_chika_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_1) { this._sokatsu_chika_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1)); } } } private string _sokatsu_chika_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_chika_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_2) { this._sokatsu_chika_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2)); } } } private string _sokatsu_chika_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1 { get { return this._sokatsu_chika_tekotsu_perconcrete_tani_1; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_tani_1) { this._sokatsu_chika_tekotsu_perconcrete_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1)); } } } private string _sokatsu_chika_tekotsu_perconcrete_tani_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2 { get { return this._sokatsu_chika_tekotsu_perconcrete_tani_2; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_tani_2) { this._sokatsu_chika_tekotsu_perconcrete_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2)); } } } private string _sokatsu_chika_tekotsu_perconcrete_tani_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_chika_tekotsu_permenseki_1; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_1) { this._sokatsu_chika_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_chika_tekotsu_permenseki_2; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_2) { this._sokatsu_chika_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1 { get { return this._sokatsu_chika_tekotsu_permenseki_tani_1; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_tani_1) { this._sokatsu_chika_tekotsu_permenseki_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_tani_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2 { get { return this._sokatsu_chika_tekotsu_permenseki_tani_2; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_tani_2) { this._sokatsu_chika_tekotsu_permenseki_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_tani_2;

        /// <summary>
        /// SOKATSUCHOSAKIJUNKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHOSAKIJUNKAKAKU_KG { get { return this._sokatsu_chosakijunkakaku_kg; } set { if (value != this._sokatsu_chosakijunkakaku_kg) { this._sokatsu_chosakijunkakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_CHOSAKIJUNKAKAKU_KG)); } } } private decimal? _sokatsu_chosakijunkakaku_kg;

        /// <summary>
        /// SOKATSUCONCRETEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_CONCRETE_KOMOKU_1 { get { return this._sokatsu_concrete_komoku_1; } set { if (value != this._sokatsu_concrete_komoku_1) { this._sokatsu_concrete_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_KOMOKU_1)); } } } private string _sokatsu_concrete_komoku_1;

        /// <summary>
        /// SOKATSUCONCRETEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_CONCRETE_KOMOKU_2 { get { return this._sokatsu_concrete_komoku_2; } set { if (value != this._sokatsu_concrete_komoku_2) { this._sokatsu_concrete_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_KOMOKU_2)); } } } private string _sokatsu_concrete_komoku_2;

        /// <summary>
        /// SOKATSUCONCRETE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_1 { get { return this._sokatsu_concrete_tanka_1; } set { if (value != this._sokatsu_concrete_tanka_1) { this._sokatsu_concrete_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_TANKA_1)); } } } private decimal? _sokatsu_concrete_tanka_1;

        /// <summary>
        /// SOKATSUCONCRETE単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_2 { get { return this._sokatsu_concrete_tanka_2; } set { if (value != this._sokatsu_concrete_tanka_2) { this._sokatsu_concrete_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_TANKA_2)); } } } private decimal? _sokatsu_concrete_tanka_2;

        /// <summary>
        /// SOKATSUEIGYOTANTOHONSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_EIGYOTANTO_HONSHA { get { return this._sokatsu_eigyotanto_honsha; } set { if (value != this._sokatsu_eigyotanto_honsha) { this._sokatsu_eigyotanto_honsha = value; this.OnPropertyChanged(nameof(SOKATSU_EIGYOTANTO_HONSHA)); } } } private string _sokatsu_eigyotanto_honsha;

        /// <summary>
        /// SOKATSUEIGYOTANTOSHISHA
        /// </summary>
        [DataMember]
        public string SOKATSU_EIGYOTANTO_SHISHA { get { return this._sokatsu_eigyotanto_shisha; } set { if (value != this._sokatsu_eigyotanto_shisha) { this._sokatsu_eigyotanto_shisha = value; this.OnPropertyChanged(nameof(SOKATSU_EIGYOTANTO_SHISHA)); } } } private string _sokatsu_eigyotanto_shisha;

        /// <summary>
        /// SOKATSUGAIHEKI
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI { get { return this._sokatsu_gaiheki; } set { if (value != this._sokatsu_gaiheki) { this._sokatsu_gaiheki = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI)); } } } private string _sokatsu_gaiheki;

        /// <summary>
        /// SOKATSUGAIHEKIKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI_KOMOKU_1 { get { return this._sokatsu_gaiheki_komoku_1; } set { if (value != this._sokatsu_gaiheki_komoku_1) { this._sokatsu_gaiheki_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_KOMOKU_1)); } } } private string _sokatsu_gaiheki_komoku_1;

        /// <summary>
        /// SOKATSUGAIHEKIKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI_KOMOKU_2 { get { return this._sokatsu_gaiheki_komoku_2; } set { if (value != this._sokatsu_gaiheki_komoku_2) { this._sokatsu_gaiheki_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_KOMOKU_2)); } } } private string _sokatsu_gaiheki_komoku_2;

        /// <summary>
        /// SOKATSUGAIHEKI単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIHEKI_TANKA_1 { get { return this._sokatsu_gaiheki_tanka_1; } set { if (value != this._sokatsu_gaiheki_tanka_1) { this._sokatsu_gaiheki_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_TANKA_1)); } } } private decimal? _sokatsu_gaiheki_tanka_1;

        /// <summary>
        /// SOKATSUGAIHEKI単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIHEKI_TANKA_2 { get { return this._sokatsu_gaiheki_tanka_2; } set { if (value != this._sokatsu_gaiheki_tanka_2) { this._sokatsu_gaiheki_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_TANKA_2)); } } } private decimal? _sokatsu_gaiheki_tanka_2;

        /// <summary>
        /// SOKATSUGAIKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIKO_MENSEKI { get { return this._sokatsu_gaiko_menseki; } set { if (value != this._sokatsu_gaiko_menseki) { this._sokatsu_gaiko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_GAIKO_MENSEKI)); } } } private decimal? _sokatsu_gaiko_menseki;

        /// <summary>
        /// SOKATSUGAIYO備考
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_BIKO { get { return this._sokatsu_gaiyo_biko; } set { if (value != this._sokatsu_gaiyo_biko) { this._sokatsu_gaiyo_biko = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_BIKO)); } } } private string _sokatsu_gaiyo_biko;

        /// <summary>
        /// SOKATSUGAIYOSHIYO
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_SHIYO { get { return this._sokatsu_gaiyo_shiyo; } set { if (value != this._sokatsu_gaiyo_shiyo) { this._sokatsu_gaiyo_shiyo = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_SHIYO)); } } } private string _sokatsu_gaiyo_shiyo;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_1 { get { return this._sokatsu_gaiyo_yobimidashi_1; } set { if (value != this._sokatsu_gaiyo_yobimidashi_1) { this._sokatsu_gaiyo_yobimidashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_1)); } } } private string _sokatsu_gaiyo_yobimidashi_1;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_2 { get { return this._sokatsu_gaiyo_yobimidashi_2; } set { if (value != this._sokatsu_gaiyo_yobimidashi_2) { this._sokatsu_gaiyo_yobimidashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_2)); } } } private string _sokatsu_gaiyo_yobimidashi_2;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_3 { get { return this._sokatsu_gaiyo_yobimidashi_3; } set { if (value != this._sokatsu_gaiyo_yobimidashi_3) { this._sokatsu_gaiyo_yobimidashi_3 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_3)); } } } private string _sokatsu_gaiyo_yobimidashi_3;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_4 { get { return this._sokatsu_gaiyo_yobimidashi_4; } set { if (value != this._sokatsu_gaiyo_yobimidashi_4) { this._sokatsu_gaiyo_yobimidashi_4 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_4)); } } } private string _sokatsu_gaiyo_yobimidashi_4;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_5 { get { return this._sokatsu_gaiyo_yobimidashi_5; } set { if (value != this._sokatsu_gaiyo_yobimidashi_5) { this._sokatsu_gaiyo_yobimidashi_5 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_5)); } } } private string _sokatsu_gaiyo_yobimidashi_5;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI6
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_6 { get { return this._sokatsu_gaiyo_yobimidashi_6; } set { if (value != this._sokatsu_gaiyo_yobimidashi_6) { this._sokatsu_gaiyo_yobimidashi_6 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_6)); } } } private string _sokatsu_gaiyo_yobimidashi_6;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI7
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_7 { get { return this._sokatsu_gaiyo_yobimidashi_7; } set { if (value != this._sokatsu_gaiyo_yobimidashi_7) { this._sokatsu_gaiyo_yobimidashi_7 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_7)); } } } private string _sokatsu_gaiyo_yobimidashi_7;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI8
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_8 { get { return this._sokatsu_gaiyo_yobimidashi_8; } set { if (value != this._sokatsu_gaiyo_yobimidashi_8) { this._sokatsu_gaiyo_yobimidashi_8 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_8)); } } } private string _sokatsu_gaiyo_yobimidashi_8;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI9
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_9 { get { return this._sokatsu_gaiyo_yobimidashi_9; } set { if (value != this._sokatsu_gaiyo_yobimidashi_9) { this._sokatsu_gaiyo_yobimidashi_9 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_9)); } } } private string _sokatsu_gaiyo_yobimidashi_9;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_1 { get { return this._sokatsu_gaiyo_yobinaiyo_1; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_1) { this._sokatsu_gaiyo_yobinaiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_1)); } } } private string _sokatsu_gaiyo_yobinaiyo_1;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_2 { get { return this._sokatsu_gaiyo_yobinaiyo_2; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_2) { this._sokatsu_gaiyo_yobinaiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_2)); } } } private string _sokatsu_gaiyo_yobinaiyo_2;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_3 { get { return this._sokatsu_gaiyo_yobinaiyo_3; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_3) { this._sokatsu_gaiyo_yobinaiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_3)); } } } private string _sokatsu_gaiyo_yobinaiyo_3;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_4 { get { return this._sokatsu_gaiyo_yobinaiyo_4; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_4) { this._sokatsu_gaiyo_yobinaiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_4)); } } } private string _sokatsu_gaiyo_yobinaiyo_4;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_5 { get { return this._sokatsu_gaiyo_yobinaiyo_5; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_5) { this._sokatsu_gaiyo_yobinaiyo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_5)); } } } private string _sokatsu_gaiyo_yobinaiyo_5;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO6
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_6 { get { return this._sokatsu_gaiyo_yobinaiyo_6; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_6) { this._sokatsu_gaiyo_yobinaiyo_6 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_6)); } } } private string _sokatsu_gaiyo_yobinaiyo_6;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO7
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_7 { get { return this._sokatsu_gaiyo_yobinaiyo_7; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_7) { this._sokatsu_gaiyo_yobinaiyo_7 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_7)); } } } private string _sokatsu_gaiyo_yobinaiyo_7;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO8
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_8 { get { return this._sokatsu_gaiyo_yobinaiyo_8; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_8) { this._sokatsu_gaiyo_yobinaiyo_8 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_8)); } } } private string _sokatsu_gaiyo_yobinaiyo_8;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO9
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_9 { get { return this._sokatsu_gaiyo_yobinaiyo_9; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_9) { this._sokatsu_gaiyo_yobinaiyo_9 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_9)); } } } private string _sokatsu_gaiyo_yobinaiyo_9;

        /// <summary>
        /// SOKATSUHARISHITAMAX
        /// </summary>
        [DataMember]
        public string SOKATSU_HARISHITA_MAX { get { return this._sokatsu_harishita_max; } set { if (value != this._sokatsu_harishita_max) { this._sokatsu_harishita_max = value; this.OnPropertyChanged(nameof(SOKATSU_HARISHITA_MAX)); } } } private string _sokatsu_harishita_max;

        /// <summary>
        /// SOKATSUHARISHITAMIN
        /// </summary>
        [DataMember]
        public string SOKATSU_HARISHITA_MIN { get { return this._sokatsu_harishita_min; } set { if (value != this._sokatsu_harishita_min) { this._sokatsu_harishita_min = value; this.OnPropertyChanged(nameof(SOKATSU_HARISHITA_MIN)); } } } private string _sokatsu_harishita_min;

        /// <summary>
        /// SOKATSUJIGYOSHUTAI
        /// </summary>
        [DataMember]
        public string SOKATSU_JIGYOSHUTAI { get { return this._sokatsu_jigyoshutai; } set { if (value != this._sokatsu_jigyoshutai) { this._sokatsu_jigyoshutai = value; this.OnPropertyChanged(nameof(SOKATSU_JIGYOSHUTAI)); } } } private string _sokatsu_jigyoshutai;

        /// <summary>
        /// SOKATSUJIMUBENJOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JIMUBENJO_MENSEKI { get { return this._sokatsu_jimubenjo_menseki; } set { if (value != this._sokatsu_jimubenjo_menseki) { this._sokatsu_jimubenjo_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_JIMUBENJO_MENSEKI)); } } } private decimal? _sokatsu_jimubenjo_menseki;

        /// <summary>
        /// SOKATSUJIMUSOKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_JIMUSOKO_RT { get { return this._sokatsu_jimusoko_rt; } set { if (value != this._sokatsu_jimusoko_rt) { this._sokatsu_jimusoko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_JIMUSOKO_RT)); } } } private string _sokatsu_jimusoko_rt;

        /// <summary>
        /// SOKATSUJVRT
        /// </summary>
        [DataMember]
        public string SOKATSU_JV_RT { get { return this._sokatsu_jv_rt; } set { if (value != this._sokatsu_jv_rt) { this._sokatsu_jv_rt = value; this.OnPropertyChanged(nameof(SOKATSU_JV_RT)); } } } private string _sokatsu_jv_rt;

        /// <summary>
        /// SOKATSUKAIDAKA名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KAIDAKA_NM { get { return this._sokatsu_kaidaka_nm; } set { if (value != this._sokatsu_kaidaka_nm) { this._sokatsu_kaidaka_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KAIDAKA_NM)); } } } private string _sokatsu_kaidaka_nm;

        /// <summary>
        /// SOKATSUKAISHUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KAISHU_MENSEKI { get { return this._sokatsu_kaishu_menseki; } set { if (value != this._sokatsu_kaishu_menseki) { this._sokatsu_kaishu_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KAISHU_MENSEKI)); } } } private decimal? _sokatsu_kaishu_menseki;

        /// <summary>
        /// SOKATSUKAITAIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KAITAI_MENSEKI { get { return this._sokatsu_kaitai_menseki; } set { if (value != this._sokatsu_kaitai_menseki) { this._sokatsu_kaitai_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KAITAI_MENSEKI)); } } } private decimal? _sokatsu_kaitai_menseki;

        /// <summary>
        /// SOKATSUKANMIN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KANMIN_NM { get { return this._sokatsu_kanmin_nm; } set { if (value != this._sokatsu_kanmin_nm) { this._sokatsu_kanmin_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KANMIN_NM)); } } } private string _sokatsu_kanmin_nm;

        /// <summary>
        /// SOKATSUKANSEINENGAPIHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KANSEI_NENGAPI_HYOGEN_NM { get { return this._sokatsu_kansei_nengapi_hyogen_nm; } set { if (value != this._sokatsu_kansei_nengapi_hyogen_nm) { this._sokatsu_kansei_nengapi_hyogen_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KANSEI_NENGAPI_HYOGEN_NM)); } } } private string _sokatsu_kansei_nengapi_hyogen_nm;

        /// <summary>
        /// SOKATSUKASETSUTANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KASETSU_TANTO_NM { get { return this._sokatsu_kasetsu_tanto_nm; } set { if (value != this._sokatsu_kasetsu_tanto_nm) { this._sokatsu_kasetsu_tanto_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KASETSU_TANTO_NM)); } } } private string _sokatsu_kasetsu_tanto_nm;

        /// <summary>
        /// SOKATSUKASHIYUKAYUKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_KASHIYUKAYUKO_RT { get { return this._sokatsu_kashiyukayuko_rt; } set { if (value != this._sokatsu_kashiyukayuko_rt) { this._sokatsu_kashiyukayuko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_KASHIYUKAYUKO_RT)); } } } private string _sokatsu_kashiyukayuko_rt;

        /// <summary>
        /// SOKATSUKASHIYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KASHIYUKA_MENSEKI { get { return this._sokatsu_kashiyuka_menseki; } set { if (value != this._sokatsu_kashiyuka_menseki) { this._sokatsu_kashiyuka_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KASHIYUKA_MENSEKI)); } } } private decimal? _sokatsu_kashiyuka_menseki;

        /// <summary>
        /// SOKATSUKATAWAKUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_KATAWAKU_KOMOKU_1 { get { return this._sokatsu_katawaku_komoku_1; } set { if (value != this._sokatsu_katawaku_komoku_1) { this._sokatsu_katawaku_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_KOMOKU_1)); } } } private string _sokatsu_katawaku_komoku_1;

        /// <summary>
        /// SOKATSUKATAWAKUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_KATAWAKU_KOMOKU_2 { get { return this._sokatsu_katawaku_komoku_2; } set { if (value != this._sokatsu_katawaku_komoku_2) { this._sokatsu_katawaku_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_KOMOKU_2)); } } } private string _sokatsu_katawaku_komoku_2;

        /// <summary>
        /// SOKATSUKATAWAKU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_1 { get { return this._sokatsu_katawaku_tanka_1; } set { if (value != this._sokatsu_katawaku_tanka_1) { this._sokatsu_katawaku_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_TANKA_1)); } } } private decimal? _sokatsu_katawaku_tanka_1;

        /// <summary>
        /// SOKATSUKATAWAKU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_2 { get { return this._sokatsu_katawaku_tanka_2; } set { if (value != this._sokatsu_katawaku_tanka_2) { this._sokatsu_katawaku_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_TANKA_2)); } } } private decimal? _sokatsu_katawaku_tanka_2;

        /// <summary>
        /// SOKATSUKEISANCHIJOMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIJOMENSEKI_1 { get { return this._sokatsu_keisanchijomenseki_1; } set { if (value != this._sokatsu_keisanchijomenseki_1) { this._sokatsu_keisanchijomenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIJOMENSEKI_1)); } } } private decimal? _sokatsu_keisanchijomenseki_1;

        /// <summary>
        /// SOKATSUKEISANCHIJOMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIJOMENSEKI_2 { get { return this._sokatsu_keisanchijomenseki_2; } set { if (value != this._sokatsu_keisanchijomenseki_2) { this._sokatsu_keisanchijomenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIJOMENSEKI_2)); } } } private decimal? _sokatsu_keisanchijomenseki_2;

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIKAMENSEKI_1 { get { return this._sokatsu_keisanchikamenseki_1; } set { if (value != this._sokatsu_keisanchikamenseki_1) { this._sokatsu_keisanchikamenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIKAMENSEKI_1)); } } } private decimal? _sokatsu_keisanchikamenseki_1;

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIKAMENSEKI_2 { get { return this._sokatsu_keisanchikamenseki_2; } set { if (value != this._sokatsu_keisanchikamenseki_2) { this._sokatsu_keisanchikamenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIKAMENSEKI_2)); } } } private decimal? _sokatsu_keisanchikamenseki_2;

        /// <summary>
        /// SOKATSUKEISANMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANMENSEKI_1 { get { return this._sokatsu_keisanmenseki_1; } set { if (value != this._sokatsu_keisanmenseki_1) { this._sokatsu_keisanmenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANMENSEKI_1)); } } } private decimal? _sokatsu_keisanmenseki_1;

        /// <summary>
        /// SOKATSUKEISANMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANMENSEKI_2 { get { return this._sokatsu_keisanmenseki_2; } set { if (value != this._sokatsu_keisanmenseki_2) { this._sokatsu_keisanmenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANMENSEKI_2)); } } } private decimal? _sokatsu_keisanmenseki_2;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1 { get { return this._sokatsu_keisanyobimenseki_midashi_1; } set { if (value != this._sokatsu_keisanyobimenseki_midashi_1) { this._sokatsu_keisanyobimenseki_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1)); } } } private decimal? _sokatsu_keisanyobimenseki_midashi_1;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2 { get { return this._sokatsu_keisanyobimenseki_midashi_2; } set { if (value != this._sokatsu_keisanyobimenseki_midashi_2) { this._sokatsu_keisanyobimenseki_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2)); } } } private decimal? _sokatsu_keisanyobimenseki_midashi_2;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_TANI_1 { get { return this._sokatsu_keisanyobimenseki_tani_1; } set { if (value != this._sokatsu_keisanyobimenseki_tani_1) { this._sokatsu_keisanyobimenseki_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_TANI_1)); } } } private decimal? _sokatsu_keisanyobimenseki_tani_1;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_TANI_2 { get { return this._sokatsu_keisanyobimenseki_tani_2; } set { if (value != this._sokatsu_keisanyobimenseki_tani_2) { this._sokatsu_keisanyobimenseki_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_TANI_2)); } } } private decimal? _sokatsu_keisanyobimenseki_tani_2;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIVALUE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_VALUE_1 { get { return this._sokatsu_keisanyobimenseki_value_1; } set { if (value != this._sokatsu_keisanyobimenseki_value_1) { this._sokatsu_keisanyobimenseki_value_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_VALUE_1)); } } } private decimal? _sokatsu_keisanyobimenseki_value_1;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIVALUE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_VALUE_2 { get { return this._sokatsu_keisanyobimenseki_value_2; } set { if (value != this._sokatsu_keisanyobimenseki_value_2) { this._sokatsu_keisanyobimenseki_value_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_VALUE_2)); } } } private decimal? _sokatsu_keisanyobimenseki_value_2;

        /// <summary>
        /// SOKATSUKENCHIKURAMPMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KENCHIKURAMP_MENSEKI { get { return this._sokatsu_kenchikuramp_menseki; } set { if (value != this._sokatsu_kenchikuramp_menseki) { this._sokatsu_kenchikuramp_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KENCHIKURAMP_MENSEKI)); } } } private decimal? _sokatsu_kenchikuramp_menseki;

        /// <summary>
        /// SOKATSUKENCHIKUSOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KENCHIKUSOKO_MENSEKI { get { return this._sokatsu_kenchikusoko_menseki; } set { if (value != this._sokatsu_kenchikusoko_menseki) { this._sokatsu_kenchikusoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KENCHIKUSOKO_MENSEKI)); } } } private decimal? _sokatsu_kenchikusoko_menseki;

        /// <summary>
        /// SOKATSUKEYTENANT
        /// </summary>
        [DataMember]
        public string SOKATSU_KEYTENANT { get { return this._sokatsu_keytenant; } set { if (value != this._sokatsu_keytenant) { this._sokatsu_keytenant = value; this.OnPropertyChanged(nameof(SOKATSU_KEYTENANT)); } } } private string _sokatsu_keytenant;

        /// <summary>
        /// SOKATSUKIKAICHUSHAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KIKAICHUSHA_MENSEKI { get { return this._sokatsu_kikaichusha_menseki; } set { if (value != this._sokatsu_kikaichusha_menseki) { this._sokatsu_kikaichusha_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KIKAICHUSHA_MENSEKI)); } } } private decimal? _sokatsu_kikaichusha_menseki;

        /// <summary>
        /// SOKATSUKOJIKAKAKUNYURYOKU区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_KOJIKAKAKU_NYURYOKU_KBN { get { return this._sokatsu_kojikakaku_nyuryoku_kbn; } set { if (value != this._sokatsu_kojikakaku_nyuryoku_kbn) { this._sokatsu_kojikakaku_nyuryoku_kbn = value; this.OnPropertyChanged(nameof(SOKATSU_KOJIKAKAKU_NYURYOKU_KBN)); } } } private int? _sokatsu_kojikakaku_nyuryoku_kbn;

        /// <summary>
        /// SOKATSUKOKIKIKANTSUKIDEC
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KOKI_KIKAN_TSUKI_DEC { get { return this._sokatsu_koki_kikan_tsuki_dec; } set { if (value != this._sokatsu_koki_kikan_tsuki_dec) { this._sokatsu_koki_kikan_tsuki_dec = value; this.OnPropertyChanged(nameof(SOKATSU_KOKI_KIKAN_TSUKI_DEC)); } } } private decimal? _sokatsu_koki_kikan_tsuki_dec;

        /// <summary>
        /// SOKATSUKOZOHOSHIKI名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KOZOHOSHIKI_NM { get { return this._sokatsu_kozohoshiki_nm; } set { if (value != this._sokatsu_kozohoshiki_nm) { this._sokatsu_kozohoshiki_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KOZOHOSHIKI_NM)); } } } private string _sokatsu_kozohoshiki_nm;

        /// <summary>
        /// SOKATSUKUIFUKASAFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_FROM { get { return this._sokatsu_kuifukasa_from; } set { if (value != this._sokatsu_kuifukasa_from) { this._sokatsu_kuifukasa_from = value; this.OnPropertyChanged(nameof(SOKATSU_KUIFUKASA_FROM)); } } } private string _sokatsu_kuifukasa_from;

        /// <summary>
        /// SOKATSUKUIFUKASAHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_HYOGEN_NM { get { return this._sokatsu_kuifukasa_hyogen_nm; } set { if (value != this._sokatsu_kuifukasa_hyogen_nm) { this._sokatsu_kuifukasa_hyogen_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KUIFUKASA_HYOGEN_NM)); } } } private string _sokatsu_kuifukasa_hyogen_nm;

        /// <summary>
        /// SOKATSUKUIFUKASATO
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_TO { get { return this._sokatsu_kuifukasa_to; } set { if (value != this._sokatsu_kuifukasa_to) { this._sokatsu_kuifukasa_to = value; this.OnPropertyChanged(nameof(SOKATSU_KUIFUKASA_TO)); } } } private string _sokatsu_kuifukasa_to;

        /// <summary>
        /// SOKATSUKUIHONSHU
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIHONSHU { get { return this._sokatsu_kuihonshu; } set { if (value != this._sokatsu_kuihonshu) { this._sokatsu_kuihonshu = value; this.OnPropertyChanged(nameof(SOKATSU_KUIHONSHU)); } } } private string _sokatsu_kuihonshu;

        /// <summary>
        /// SOKATSUKUIKEIFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIKEI_FROM { get { return this._sokatsu_kuikei_from; } set { if (value != this._sokatsu_kuikei_from) { this._sokatsu_kuikei_from = value; this.OnPropertyChanged(nameof(SOKATSU_KUIKEI_FROM)); } } } private string _sokatsu_kuikei_from;

        /// <summary>
        /// SOKATSUKUIKEITO
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIKEI_TO { get { return this._sokatsu_kuikei_to; } set { if (value != this._sokatsu_kuikei_to) { this._sokatsu_kuikei_to = value; this.OnPropertyChanged(nameof(SOKATSU_KUIKEI_TO)); } } } private string _sokatsu_kuikei_to;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_1 { get { return this._sokatsu_kutaiyobi_midashi_1; } set { if (value != this._sokatsu_kutaiyobi_midashi_1) { this._sokatsu_kutaiyobi_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_1)); } } } private string _sokatsu_kutaiyobi_midashi_1;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_2 { get { return this._sokatsu_kutaiyobi_midashi_2; } set { if (value != this._sokatsu_kutaiyobi_midashi_2) { this._sokatsu_kutaiyobi_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_2)); } } } private string _sokatsu_kutaiyobi_midashi_2;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_3 { get { return this._sokatsu_kutaiyobi_midashi_3; } set { if (value != this._sokatsu_kutaiyobi_midashi_3) { this._sokatsu_kutaiyobi_midashi_3 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_3)); } } } private string _sokatsu_kutaiyobi_midashi_3;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_4 { get { return this._sokatsu_kutaiyobi_midashi_4; } set { if (value != this._sokatsu_kutaiyobi_midashi_4) { this._sokatsu_kutaiyobi_midashi_4 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_4)); } } } private string _sokatsu_kutaiyobi_midashi_4;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_5 { get { return this._sokatsu_kutaiyobi_midashi_5; } set { if (value != this._sokatsu_kutaiyobi_midashi_5) { this._sokatsu_kutaiyobi_midashi_5 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_5)); } } } private string _sokatsu_kutaiyobi_midashi_5;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_1 { get { return this._sokatsu_kutaiyobi_naiyo_1; } set { if (value != this._sokatsu_kutaiyobi_naiyo_1) { this._sokatsu_kutaiyobi_naiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_1)); } } } private string _sokatsu_kutaiyobi_naiyo_1;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_2 { get { return this._sokatsu_kutaiyobi_naiyo_2; } set { if (value != this._sokatsu_kutaiyobi_naiyo_2) { this._sokatsu_kutaiyobi_naiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_2)); } } } private string _sokatsu_kutaiyobi_naiyo_2;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_3 { get { return this._sokatsu_kutaiyobi_naiyo_3; } set { if (value != this._sokatsu_kutaiyobi_naiyo_3) { this._sokatsu_kutaiyobi_naiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_3)); } } } private string _sokatsu_kutaiyobi_naiyo_3;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_4 { get { return this._sokatsu_kutaiyobi_naiyo_4; } set { if (value != this._sokatsu_kutaiyobi_naiyo_4) { this._sokatsu_kutaiyobi_naiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_4)); } } } private string _sokatsu_kutaiyobi_naiyo_4;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_5 { get { return this._sokatsu_kutaiyobi_naiyo_5; } set { if (value != this._sokatsu_kutaiyobi_naiyo_5) { this._sokatsu_kutaiyobi_naiyo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_5)); } } } private string _sokatsu_kutaiyobi_naiyo_5;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_1 { get { return this._sokatsu_kutaiyobi_nani_1; } set { if (value != this._sokatsu_kutaiyobi_nani_1) { this._sokatsu_kutaiyobi_nani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_1)); } } } private string _sokatsu_kutaiyobi_nani_1;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_2 { get { return this._sokatsu_kutaiyobi_nani_2; } set { if (value != this._sokatsu_kutaiyobi_nani_2) { this._sokatsu_kutaiyobi_nani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_2)); } } } private string _sokatsu_kutaiyobi_nani_2;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_3 { get { return this._sokatsu_kutaiyobi_nani_3; } set { if (value != this._sokatsu_kutaiyobi_nani_3) { this._sokatsu_kutaiyobi_nani_3 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_3)); } } } private string _sokatsu_kutaiyobi_nani_3;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_4 { get { return this._sokatsu_kutaiyobi_nani_4; } set { if (value != this._sokatsu_kutaiyobi_nani_4) { this._sokatsu_kutaiyobi_nani_4 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_4)); } } } private string _sokatsu_kutaiyobi_nani_4;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_5 { get { return this._sokatsu_kutaiyobi_nani_5; } set { if (value != this._sokatsu_kutaiyobi_nani_5) { this._sokatsu_kutaiyobi_nani_5 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_5)); } } } private string _sokatsu_kutaiyobi_nani_5;

        /// <summary>
        /// SOKATSUMAJIKIRISHIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_MAJIKIRISHIYO_1 { get { return this._sokatsu_majikirishiyo_1; } set { if (value != this._sokatsu_majikirishiyo_1) { this._sokatsu_majikirishiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_MAJIKIRISHIYO_1)); } } } private string _sokatsu_majikirishiyo_1;

        /// <summary>
        /// SOKATSUMAJIKIRISHIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_MAJIKIRISHIYO_2 { get { return this._sokatsu_majikirishiyo_2; } set { if (value != this._sokatsu_majikirishiyo_2) { this._sokatsu_majikirishiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_MAJIKIRISHIYO_2)); } } } private string _sokatsu_majikirishiyo_2;

        /// <summary>
        /// SOKATSUMAXSPANFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_MAXSPAN_FROM { get { return this._sokatsu_maxspan_from; } set { if (value != this._sokatsu_maxspan_from) { this._sokatsu_maxspan_from = value; this.OnPropertyChanged(nameof(SOKATSU_MAXSPAN_FROM)); } } } private string _sokatsu_maxspan_from;

        /// <summary>
        /// SOKATSUMAXSPANTO
        /// </summary>
        [DataMember]
        public string SOKATSU_MAXSPAN_TO { get { return this._sokatsu_maxspan_to; } set { if (value != this._sokatsu_maxspan_to) { this._sokatsu_maxspan_to = value; this.OnPropertyChanged(nameof(SOKATSU_MAXSPAN_TO)); } } } private string _sokatsu_maxspan_to;

        /// <summary>
        /// SOKATSUモード区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_MODE_KBN { get { return this._sokatsu_mode_kbn; } set { if (value != this._sokatsu_mode_kbn) { this._sokatsu_mode_kbn = value; this.OnPropertyChanged(nameof(SOKATSU_MODE_KBN)); } } } private int? _sokatsu_mode_kbn;

        /// <summary>
        /// SOKATSUMOKUHYOARARIKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MOKUHYOARARI_KG { get { return this._sokatsu_mokuhyoarari_kg; } set { if (value != this._sokatsu_mokuhyoarari_kg) { this._sokatsu_mokuhyoarari_kg = value; this.OnPropertyChanged(nameof(SOKATSU_MOKUHYOARARI_KG)); } } } private decimal? _sokatsu_mokuhyoarari_kg;

        /// <summary>
        /// SOKATSUMOKUHYOARARIRT
        /// </summary>
        [DataMember]
        public string SOKATSU_MOKUHYOARARI_RT { get { return this._sokatsu_mokuhyoarari_rt; } set { if (value != this._sokatsu_mokuhyoarari_rt) { this._sokatsu_mokuhyoarari_rt = value; this.OnPropertyChanged(nameof(SOKATSU_MOKUHYOARARI_RT)); } } } private string _sokatsu_mokuhyoarari_rt;

        /// <summary>
        /// SOKATSUNINKUHAKEN
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_HAKEN { get { return this._sokatsu_ninku_haken; } set { if (value != this._sokatsu_ninku_haken) { this._sokatsu_ninku_haken = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_HAKEN)); } } } private decimal? _sokatsu_ninku_haken;

        /// <summary>
        /// SOKATSUNINKUSETSUBI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_SETSUBI { get { return this._sokatsu_ninku_setsubi; } set { if (value != this._sokatsu_ninku_setsubi) { this._sokatsu_ninku_setsubi = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_SETSUBI)); } } } private decimal? _sokatsu_ninku_setsubi;

        /// <summary>
        /// SOKATSUNINKUTATEMONO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_TATEMONO { get { return this._sokatsu_ninku_tatemono; } set { if (value != this._sokatsu_ninku_tatemono) { this._sokatsu_ninku_tatemono = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_TATEMONO)); } } } private decimal? _sokatsu_ninku_tatemono;

        /// <summary>
        /// SOKATSUNINKUYOBIMIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_NINKU_YOBI_MIDASHI { get { return this._sokatsu_ninku_yobi_midashi; } set { if (value != this._sokatsu_ninku_yobi_midashi) { this._sokatsu_ninku_yobi_midashi = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_YOBI_MIDASHI)); } } } private string _sokatsu_ninku_yobi_midashi;

        /// <summary>
        /// SOKATSUNINKUYOBI単位
        /// </summary>
        [DataMember]
        public string SOKATSU_NINKU_YOBI_TANI { get { return this._sokatsu_ninku_yobi_tani; } set { if (value != this._sokatsu_ninku_yobi_tani) { this._sokatsu_ninku_yobi_tani = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_YOBI_TANI)); } } } private string _sokatsu_ninku_yobi_tani;

        /// <summary>
        /// SOKATSUNINKUYOBIVALUE
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_YOBI_VALUE { get { return this._sokatsu_ninku_yobi_value; } set { if (value != this._sokatsu_ninku_yobi_value) { this._sokatsu_ninku_yobi_value = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_YOBI_VALUE)); } } } private decimal? _sokatsu_ninku_yobi_value;

        /// <summary>
        /// SOKATSUNOBEYUKASOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NOBEYUKASOKO_MENSEKI { get { return this._sokatsu_nobeyukasoko_menseki; } set { if (value != this._sokatsu_nobeyukasoko_menseki) { this._sokatsu_nobeyukasoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_NOBEYUKASOKO_MENSEKI)); } } } private decimal? _sokatsu_nobeyukasoko_menseki;

        /// <summary>
        /// SOKATSUNOTXT
        /// </summary>
        [DataMember]
        public string SOKATSU_NOTXT { get { return this._sokatsu_notxt; } set { if (value != this._sokatsu_notxt) { this._sokatsu_notxt = value; this.OnPropertyChanged(nameof(SOKATSU_NOTXT)); } } } private string _sokatsu_notxt;

        /// <summary>
        /// SOKATSUNYUSATSUMEMBER
        /// </summary>
        [DataMember]
        public string SOKATSU_NYUSATSU_MEMBER { get { return this._sokatsu_nyusatsu_member; } set { if (value != this._sokatsu_nyusatsu_member) { this._sokatsu_nyusatsu_member = value; this.OnPropertyChanged(nameof(SOKATSU_NYUSATSU_MEMBER)); } } } private string _sokatsu_nyusatsu_member;

        /// <summary>
        /// SOKATSUNYUSATSU名称
        /// </summary>
        [DataMember]
        public string SOKATSU_NYUSATSU_NM { get { return this._sokatsu_nyusatsu_nm; } set { if (value != this._sokatsu_nyusatsu_nm) { this._sokatsu_nyusatsu_nm = value; this.OnPropertyChanged(nameof(SOKATSU_NYUSATSU_NM)); } } } private string _sokatsu_nyusatsu_nm;

        /// <summary>
        /// SOKATSUOKUJOCHUSHACHUGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_CHUGATA { get { return this._sokatsu_okujochusha_chugata; } set { if (value != this._sokatsu_okujochusha_chugata) { this._sokatsu_okujochusha_chugata = value; this.OnPropertyChanged(nameof(SOKATSU_OKUJOCHUSHA_CHUGATA)); } } } private string _sokatsu_okujochusha_chugata;

        /// <summary>
        /// SOKATSUOKUJOCHUSHAKOGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_KOGATA { get { return this._sokatsu_okujochusha_kogata; } set { if (value != this._sokatsu_okujochusha_kogata) { this._sokatsu_okujochusha_kogata = value; this.OnPropertyChanged(nameof(SOKATSU_OKUJOCHUSHA_KOGATA)); } } } private string _sokatsu_okujochusha_kogata;

        /// <summary>
        /// SOKATSUOKUJOCHUSHAOGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_OGATA { get { return this._sokatsu_okujochusha_ogata; } set { if (value != this._sokatsu_okujochusha_ogata) { this._sokatsu_okujochusha_ogata = value; this.OnPropertyChanged(nameof(SOKATSU_OKUJOCHUSHA_OGATA)); } } } private string _sokatsu_okujochusha_ogata;

        /// <summary>
        /// SOKATSUOKUJOCHUSHAUMU名称
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_UMU_NM { get { return this._sokatsu_okujochusha_umu_nm; } set { if (value != this._sokatsu_okujochusha_umu_nm) { this._sokatsu_okujochusha_umu_nm = value; this.OnPropertyChanged(nameof(SOKATSU_OKUJOCHUSHA_UMU_NM)); } } } private string _sokatsu_okujochusha_umu_nm;

        /// <summary>
        /// SOKATSUOOHISASHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_OOHISASHI_MENSEKI { get { return this._sokatsu_oohisashi_menseki; } set { if (value != this._sokatsu_oohisashi_menseki) { this._sokatsu_oohisashi_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_OOHISASHI_MENSEKI)); } } } private decimal? _sokatsu_oohisashi_menseki;

        /// <summary>
        /// SOKATSURAKUSATSUGYOSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_RAKUSATSUGYOSHA { get { return this._sokatsu_rakusatsugyosha; } set { if (value != this._sokatsu_rakusatsugyosha) { this._sokatsu_rakusatsugyosha = value; this.OnPropertyChanged(nameof(SOKATSU_RAKUSATSUGYOSHA)); } } } private string _sokatsu_rakusatsugyosha;

        /// <summary>
        /// SOKATSURAKUSATSUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAKUSATSU_KG { get { return this._sokatsu_rakusatsu_kg; } set { if (value != this._sokatsu_rakusatsu_kg) { this._sokatsu_rakusatsu_kg = value; this.OnPropertyChanged(nameof(SOKATSU_RAKUSATSU_KG)); } } } private decimal? _sokatsu_rakusatsu_kg;

        /// <summary>
        /// SOKATSURAMPDAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_DAISU { get { return this._sokatsu_ramp_daisu; } set { if (value != this._sokatsu_ramp_daisu) { this._sokatsu_ramp_daisu = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_DAISU)); } } } private string _sokatsu_ramp_daisu;

        /// <summary>
        /// SOKATSURAMPKAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_KAISU { get { return this._sokatsu_ramp_kaisu; } set { if (value != this._sokatsu_ramp_kaisu) { this._sokatsu_ramp_kaisu = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_KAISU)); } } } private string _sokatsu_ramp_kaisu;

        /// <summary>
        /// SOKATSURAMPKOZO
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_KOZO { get { return this._sokatsu_ramp_kozo; } set { if (value != this._sokatsu_ramp_kozo) { this._sokatsu_ramp_kozo = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_KOZO)); } } } private string _sokatsu_ramp_kozo;

        /// <summary>
        /// SOKATSURAMPMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAMP_MENSEKI { get { return this._sokatsu_ramp_menseki; } set { if (value != this._sokatsu_ramp_menseki) { this._sokatsu_ramp_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_MENSEKI)); } } } private decimal? _sokatsu_ramp_menseki;

        /// <summary>
        /// SOKATSUSAGAKUINJI区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_SAGAKU_INJI_KBN { get { return this._sokatsu_sagaku_inji_kbn; } set { if (value != this._sokatsu_sagaku_inji_kbn) { this._sokatsu_sagaku_inji_kbn = value; this.OnPropertyChanged(nameof(SOKATSU_SAGAKU_INJI_KBN)); } } } private int? _sokatsu_sagaku_inji_kbn;

        /// <summary>
        /// SOKATSUSAITEISEIGENKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SAITEISEIGENKAKAKU_KG { get { return this._sokatsu_saiteiseigenkakaku_kg; } set { if (value != this._sokatsu_saiteiseigenkakaku_kg) { this._sokatsu_saiteiseigenkakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_SAITEISEIGENKAKAKU_KG)); } } } private decimal? _sokatsu_saiteiseigenkakaku_kg;

        /// <summary>
        /// SOKATSU作成DT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_SAKUSEI_DT { get { return this._sokatsu_sakusei_dt; } set { if (value != this._sokatsu_sakusei_dt) { this._sokatsu_sakusei_dt = value; this.OnPropertyChanged(nameof(SOKATSU_SAKUSEI_DT)); } } } private DateTime? _sokatsu_sakusei_dt;

        /// <summary>
        /// SOKATSUSATETANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SATE_TANTO_NM { get { return this._sokatsu_sate_tanto_nm; } set { if (value != this._sokatsu_sate_tanto_nm) { this._sokatsu_sate_tanto_nm = value; this.OnPropertyChanged(nameof(SOKATSU_SATE_TANTO_NM)); } } } private string _sokatsu_sate_tanto_nm;

        /// <summary>
        /// SOKATSUSEKEIKANRI
        /// </summary>
        [DataMember]
        public string SOKATSU_SEKEIKANRI { get { return this._sokatsu_sekeikanri; } set { if (value != this._sokatsu_sekeikanri) { this._sokatsu_sekeikanri = value; this.OnPropertyChanged(nameof(SOKATSU_SEKEIKANRI)); } } } private string _sokatsu_sekeikanri;

        /// <summary>
        /// SOKATSUSEKOSOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SEKOSOKO_MENSEKI { get { return this._sokatsu_sekosoko_menseki; } set { if (value != this._sokatsu_sekosoko_menseki) { this._sokatsu_sekosoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_SEKOSOKO_MENSEKI)); } } } private decimal? _sokatsu_sekosoko_menseki;

        /// <summary>
        /// SOKATSUSENYUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SENYU_MENSEKI { get { return this._sokatsu_senyu_menseki; } set { if (value != this._sokatsu_senyu_menseki) { this._sokatsu_senyu_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_SENYU_MENSEKI)); } } } private decimal? _sokatsu_senyu_menseki;

        /// <summary>
        /// SOKATSUSHIHARAIJOKEN
        /// </summary>
        [DataMember]
        public string SOKATSU_SHIHARAIJOKEN { get { return this._sokatsu_shiharaijoken; } set { if (value != this._sokatsu_shiharaijoken) { this._sokatsu_shiharaijoken = value; this.OnPropertyChanged(nameof(SOKATSU_SHIHARAIJOKEN)); } } } private string _sokatsu_shiharaijoken;

        /// <summary>
        /// SOKATSUSHISHA名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SHISHA_NM { get { return this._sokatsu_shisha_nm; } set { if (value != this._sokatsu_shisha_nm) { this._sokatsu_shisha_nm = value; this.OnPropertyChanged(nameof(SOKATSU_SHISHA_NM)); } } } private string _sokatsu_shisha_nm;

        /// <summary>
        /// SOKATSU支店名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SHITEN_NM { get { return this._sokatsu_shiten_nm; } set { if (value != this._sokatsu_shiten_nm) { this._sokatsu_shiten_nm = value; this.OnPropertyChanged(nameof(SOKATSU_SHITEN_NM)); } } } private string _sokatsu_shiten_nm;

        /// <summary>
        /// SOKATSUSHOKOKIHANSOKI
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_HANSOKI { get { return this._sokatsu_shokoki_hansoki; } set { if (value != this._sokatsu_shokoki_hansoki) { this._sokatsu_shokoki_hansoki = value; this.OnPropertyChanged(nameof(SOKATSU_SHOKOKI_HANSOKI)); } } } private string _sokatsu_shokoki_hansoki;

        /// <summary>
        /// SOKATSUSHOKOKIJINKA
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_JINKA { get { return this._sokatsu_shokoki_jinka; } set { if (value != this._sokatsu_shokoki_jinka) { this._sokatsu_shokoki_jinka = value; this.OnPropertyChanged(nameof(SOKATSU_SHOKOKI_JINKA)); } } } private string _sokatsu_shokoki_jinka;

        /// <summary>
        /// SOKATSUSHOKOKIJOYOSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_JOYOSHA { get { return this._sokatsu_shokoki_joyosha; } set { if (value != this._sokatsu_shokoki_joyosha) { this._sokatsu_shokoki_joyosha = value; this.OnPropertyChanged(nameof(SOKATSU_SHOKOKI_JOYOSHA)); } } } private string _sokatsu_shokoki_joyosha;

        /// <summary>
        /// SOKATSUSLABKEISHIKI名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABKEISHIKI_NM { get { return this._sokatsu_slabkeishiki_nm; } set { if (value != this._sokatsu_slabkeishiki_nm) { this._sokatsu_slabkeishiki_nm = value; this.OnPropertyChanged(nameof(SOKATSU_SLABKEISHIKI_NM)); } } } private string _sokatsu_slabkeishiki_nm;

        /// <summary>
        /// SOKATSUSLABNAIYO
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABNAIYO { get { return this._sokatsu_slabnaiyo; } set { if (value != this._sokatsu_slabnaiyo) { this._sokatsu_slabnaiyo = value; this.OnPropertyChanged(nameof(SOKATSU_SLABNAIYO)); } } } private string _sokatsu_slabnaiyo;

        /// <summary>
        /// SOKATSUSLABSECHIKAI
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABSECHIKAI { get { return this._sokatsu_slabsechikai; } set { if (value != this._sokatsu_slabsechikai) { this._sokatsu_slabsechikai = value; this.OnPropertyChanged(nameof(SOKATSU_SLABSECHIKAI)); } } } private string _sokatsu_slabsechikai;

        /// <summary>
        /// SOKATSUSLOPEDAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_DAISU { get { return this._sokatsu_slope_daisu; } set { if (value != this._sokatsu_slope_daisu) { this._sokatsu_slope_daisu = value; this.OnPropertyChanged(nameof(SOKATSU_SLOPE_DAISU)); } } } private string _sokatsu_slope_daisu;

        /// <summary>
        /// SOKATSUSLOPEKAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_KAISU { get { return this._sokatsu_slope_kaisu; } set { if (value != this._sokatsu_slope_kaisu) { this._sokatsu_slope_kaisu = value; this.OnPropertyChanged(nameof(SOKATSU_SLOPE_KAISU)); } } } private string _sokatsu_slope_kaisu;

        /// <summary>
        /// SOKATSUSLOPEKOZO
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_KOZO { get { return this._sokatsu_slope_kozo; } set { if (value != this._sokatsu_slope_kozo) { this._sokatsu_slope_kozo = value; this.OnPropertyChanged(nameof(SOKATSU_SLOPE_KOZO)); } } } private string _sokatsu_slope_kozo;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_1 { get { return this._sokatsu_sonota_yobi_midashi_1; } set { if (value != this._sokatsu_sonota_yobi_midashi_1) { this._sokatsu_sonota_yobi_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_1)); } } } private string _sokatsu_sonota_yobi_midashi_1;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_2 { get { return this._sokatsu_sonota_yobi_midashi_2; } set { if (value != this._sokatsu_sonota_yobi_midashi_2) { this._sokatsu_sonota_yobi_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_2)); } } } private string _sokatsu_sonota_yobi_midashi_2;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_3 { get { return this._sokatsu_sonota_yobi_midashi_3; } set { if (value != this._sokatsu_sonota_yobi_midashi_3) { this._sokatsu_sonota_yobi_midashi_3 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_3)); } } } private string _sokatsu_sonota_yobi_midashi_3;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_4 { get { return this._sokatsu_sonota_yobi_midashi_4; } set { if (value != this._sokatsu_sonota_yobi_midashi_4) { this._sokatsu_sonota_yobi_midashi_4 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_4)); } } } private string _sokatsu_sonota_yobi_midashi_4;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_5 { get { return this._sokatsu_sonota_yobi_midashi_5; } set { if (value != this._sokatsu_sonota_yobi_midashi_5) { this._sokatsu_sonota_yobi_midashi_5 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_5)); } } } private string _sokatsu_sonota_yobi_midashi_5;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_1 { get { return this._sokatsu_sonota_yobi_naiyo_1; } set { if (value != this._sokatsu_sonota_yobi_naiyo_1) { this._sokatsu_sonota_yobi_naiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_1)); } } } private string _sokatsu_sonota_yobi_naiyo_1;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_2 { get { return this._sokatsu_sonota_yobi_naiyo_2; } set { if (value != this._sokatsu_sonota_yobi_naiyo_2) { this._sokatsu_sonota_yobi_naiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_2)); } } } private string _sokatsu_sonota_yobi_naiyo_2;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_3 { get { return this._sokatsu_sonota_yobi_naiyo_3; } set { if (value != this._sokatsu_sonota_yobi_naiyo_3) { this._sokatsu_sonota_yobi_naiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_3)); } } } private string _sokatsu_sonota_yobi_naiyo_3;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_4 { get { return this._sokatsu_sonota_yobi_naiyo_4; } set { if (value != this._sokatsu_sonota_yobi_naiyo_4) { this._sokatsu_sonota_yobi_naiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_4)); } } } private string _sokatsu_sonota_yobi_naiyo_4;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_5 { get { return this._sokatsu_sonota_yobi_naiyo_5; } set { if (value != this._sokatsu_sonota_yobi_naiyo_5) { this._sokatsu_sonota_yobi_naiyo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_5)); } } } private string _sokatsu_sonota_yobi_naiyo_5;

        /// <summary>
        /// SOKATSUSPANFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_SPAN_FROM { get { return this._sokatsu_span_from; } set { if (value != this._sokatsu_span_from) { this._sokatsu_span_from = value; this.OnPropertyChanged(nameof(SOKATSU_SPAN_FROM)); } } } private string _sokatsu_span_from;

        /// <summary>
        /// SOKATSUSPANTO
        /// </summary>
        [DataMember]
        public string SOKATSU_SPAN_TO { get { return this._sokatsu_span_to; } set { if (value != this._sokatsu_span_to) { this._sokatsu_span_to = value; this.OnPropertyChanged(nameof(SOKATSU_SPAN_TO)); } } } private string _sokatsu_span_to;

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_1 { get { return this._sokatsu_tateguyobi_midashi_1; } set { if (value != this._sokatsu_tateguyobi_midashi_1) { this._sokatsu_tateguyobi_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_MIDASHI_1)); } } } private string _sokatsu_tateguyobi_midashi_1;

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_2 { get { return this._sokatsu_tateguyobi_midashi_2; } set { if (value != this._sokatsu_tateguyobi_midashi_2) { this._sokatsu_tateguyobi_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_MIDASHI_2)); } } } private string _sokatsu_tateguyobi_midashi_2;

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_3 { get { return this._sokatsu_tateguyobi_midashi_3; } set { if (value != this._sokatsu_tateguyobi_midashi_3) { this._sokatsu_tateguyobi_midashi_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_MIDASHI_3)); } } } private string _sokatsu_tateguyobi_midashi_3;

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_4 { get { return this._sokatsu_tateguyobi_midashi_4; } set { if (value != this._sokatsu_tateguyobi_midashi_4) { this._sokatsu_tateguyobi_midashi_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_MIDASHI_4)); } } } private string _sokatsu_tateguyobi_midashi_4;

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_1 { get { return this._sokatsu_tateguyobi_naiyo_1; } set { if (value != this._sokatsu_tateguyobi_naiyo_1) { this._sokatsu_tateguyobi_naiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_NAIYO_1)); } } } private string _sokatsu_tateguyobi_naiyo_1;

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_2 { get { return this._sokatsu_tateguyobi_naiyo_2; } set { if (value != this._sokatsu_tateguyobi_naiyo_2) { this._sokatsu_tateguyobi_naiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_NAIYO_2)); } } } private string _sokatsu_tateguyobi_naiyo_2;

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_3 { get { return this._sokatsu_tateguyobi_naiyo_3; } set { if (value != this._sokatsu_tateguyobi_naiyo_3) { this._sokatsu_tateguyobi_naiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_NAIYO_3)); } } } private string _sokatsu_tateguyobi_naiyo_3;

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_4 { get { return this._sokatsu_tateguyobi_naiyo_4; } set { if (value != this._sokatsu_tateguyobi_naiyo_4) { this._sokatsu_tateguyobi_naiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_NAIYO_4)); } } } private string _sokatsu_tateguyobi_naiyo_4;

        /// <summary>
        /// SOKATSUTATEGUYOBI単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_1 { get { return this._sokatsu_tateguyobi_tani_1; } set { if (value != this._sokatsu_tateguyobi_tani_1) { this._sokatsu_tateguyobi_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_TANI_1)); } } } private string _sokatsu_tateguyobi_tani_1;

        /// <summary>
        /// SOKATSUTATEGUYOBI単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_2 { get { return this._sokatsu_tateguyobi_tani_2; } set { if (value != this._sokatsu_tateguyobi_tani_2) { this._sokatsu_tateguyobi_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_TANI_2)); } } } private string _sokatsu_tateguyobi_tani_2;

        /// <summary>
        /// SOKATSUTATEGUYOBI単位3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_3 { get { return this._sokatsu_tateguyobi_tani_3; } set { if (value != this._sokatsu_tateguyobi_tani_3) { this._sokatsu_tateguyobi_tani_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_TANI_3)); } } } private string _sokatsu_tateguyobi_tani_3;

        /// <summary>
        /// SOKATSUTATEGUYOBI単位4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_4 { get { return this._sokatsu_tateguyobi_tani_4; } set { if (value != this._sokatsu_tateguyobi_tani_4) { this._sokatsu_tateguyobi_tani_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_TANI_4)); } } } private string _sokatsu_tateguyobi_tani_4;

        /// <summary>
        /// SOKATSUTATEGUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGU_KOMOKU_1 { get { return this._sokatsu_tategu_komoku_1; } set { if (value != this._sokatsu_tategu_komoku_1) { this._sokatsu_tategu_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_KOMOKU_1)); } } } private string _sokatsu_tategu_komoku_1;

        /// <summary>
        /// SOKATSUTATEGUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGU_KOMOKU_2 { get { return this._sokatsu_tategu_komoku_2; } set { if (value != this._sokatsu_tategu_komoku_2) { this._sokatsu_tategu_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_KOMOKU_2)); } } } private string _sokatsu_tategu_komoku_2;

        /// <summary>
        /// SOKATSUTATEGU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TATEGU_TANKA_1 { get { return this._sokatsu_tategu_tanka_1; } set { if (value != this._sokatsu_tategu_tanka_1) { this._sokatsu_tategu_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_TANKA_1)); } } } private decimal? _sokatsu_tategu_tanka_1;

        /// <summary>
        /// SOKATSUTATEGU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TATEGU_TANKA_2 { get { return this._sokatsu_tategu_tanka_2; } set { if (value != this._sokatsu_tategu_tanka_2) { this._sokatsu_tategu_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_TANKA_2)); } } } private decimal? _sokatsu_tategu_tanka_2;

        /// <summary>
        /// SOKATSUTEISHUTSUDT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_DT { get { return this._sokatsu_teishutsu_dt; } set { if (value != this._sokatsu_teishutsu_dt) { this._sokatsu_teishutsu_dt = value; this.OnPropertyChanged(nameof(SOKATSU_TEISHUTSU_DT)); } } } private DateTime? _sokatsu_teishutsu_dt;

        /// <summary>
        /// SOKATSUTEISHUTSUTM
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_TM { get { return this._sokatsu_teishutsu_tm; } set { if (value != this._sokatsu_teishutsu_tm) { this._sokatsu_teishutsu_tm = value; this.OnPropertyChanged(nameof(SOKATSU_TEISHUTSU_TM)); } } } private DateTime? _sokatsu_teishutsu_tm;

        /// <summary>
        /// SOKATSUTEKINKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKIN_KOMOKU_1 { get { return this._sokatsu_tekin_komoku_1; } set { if (value != this._sokatsu_tekin_komoku_1) { this._sokatsu_tekin_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_KOMOKU_1)); } } } private string _sokatsu_tekin_komoku_1;

        /// <summary>
        /// SOKATSUTEKINKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKIN_KOMOKU_2 { get { return this._sokatsu_tekin_komoku_2; } set { if (value != this._sokatsu_tekin_komoku_2) { this._sokatsu_tekin_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_KOMOKU_2)); } } } private string _sokatsu_tekin_komoku_2;

        /// <summary>
        /// SOKATSUTEKIN単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_1 { get { return this._sokatsu_tekin_tanka_1; } set { if (value != this._sokatsu_tekin_tanka_1) { this._sokatsu_tekin_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_TANKA_1)); } } } private decimal? _sokatsu_tekin_tanka_1;

        /// <summary>
        /// SOKATSUTEKIN単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_2 { get { return this._sokatsu_tekin_tanka_2; } set { if (value != this._sokatsu_tekin_tanka_2) { this._sokatsu_tekin_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_TANKA_2)); } } } private decimal? _sokatsu_tekin_tanka_2;

        /// <summary>
        /// SOKATSUTEKOTSUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKOTSU_KOMOKU_1 { get { return this._sokatsu_tekotsu_komoku_1; } set { if (value != this._sokatsu_tekotsu_komoku_1) { this._sokatsu_tekotsu_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_KOMOKU_1)); } } } private string _sokatsu_tekotsu_komoku_1;

        /// <summary>
        /// SOKATSUTEKOTSUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKOTSU_KOMOKU_2 { get { return this._sokatsu_tekotsu_komoku_2; } set { if (value != this._sokatsu_tekotsu_komoku_2) { this._sokatsu_tekotsu_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_KOMOKU_2)); } } } private string _sokatsu_tekotsu_komoku_2;

        /// <summary>
        /// SOKATSUTEKOTSU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKOTSU_TANKA_1 { get { return this._sokatsu_tekotsu_tanka_1; } set { if (value != this._sokatsu_tekotsu_tanka_1) { this._sokatsu_tekotsu_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_TANKA_1)); } } } private decimal? _sokatsu_tekotsu_tanka_1;

        /// <summary>
        /// SOKATSUTEKOTSU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKOTSU_TANKA_2 { get { return this._sokatsu_tekotsu_tanka_2; } set { if (value != this._sokatsu_tekotsu_tanka_2) { this._sokatsu_tekotsu_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_TANKA_2)); } } } private decimal? _sokatsu_tekotsu_tanka_2;

        /// <summary>
        /// SOKATSUTOBETSUARARIフラグ
        /// </summary>
        [DataMember]
        public bool? SOKATSU_TOBETSU_ARARI_FLG { get { return this._sokatsu_tobetsu_arari_flg; } set { if (value != this._sokatsu_tobetsu_arari_flg) { this._sokatsu_tobetsu_arari_flg = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_ARARI_FLG)); } } } private bool? _sokatsu_tobetsu_arari_flg;

        /// <summary>
        /// SOKATSUTOBETSUKAISU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_1 { get { return this._sokatsu_tobetsu_kaisu_1; } set { if (value != this._sokatsu_tobetsu_kaisu_1) { this._sokatsu_tobetsu_kaisu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_1)); } } } private string _sokatsu_tobetsu_kaisu_1;

        /// <summary>
        /// SOKATSUTOBETSUKAISU10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_10 { get { return this._sokatsu_tobetsu_kaisu_10; } set { if (value != this._sokatsu_tobetsu_kaisu_10) { this._sokatsu_tobetsu_kaisu_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_10)); } } } private string _sokatsu_tobetsu_kaisu_10;

        /// <summary>
        /// SOKATSUTOBETSUKAISU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_2 { get { return this._sokatsu_tobetsu_kaisu_2; } set { if (value != this._sokatsu_tobetsu_kaisu_2) { this._sokatsu_tobetsu_kaisu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_2)); } } } private string _sokatsu_tobetsu_kaisu_2;

        /// <summary>
        /// SOKATSUTOBETSUKAISU3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_3 { get { return this._sokatsu_tobetsu_kaisu_3; } set { if (value != this._sokatsu_tobetsu_kaisu_3) { this._sokatsu_tobetsu_kaisu_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_3)); } } } private string _sokatsu_tobetsu_kaisu_3;

        /// <summary>
        /// SOKATSUTOBETSUKAISU4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_4 { get { return this._sokatsu_tobetsu_kaisu_4; } set { if (value != this._sokatsu_tobetsu_kaisu_4) { this._sokatsu_tobetsu_kaisu_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_4)); } } } private string _sokatsu_tobetsu_kaisu_4;

        /// <summary>
        /// SOKATSUTOBETSUKAISU5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_5 { get { return this._sokatsu_tobetsu_kaisu_5; } set { if (value != this._sokatsu_tobetsu_kaisu_5) { this._sokatsu_tobetsu_kaisu_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_5)); } } } private string _sokatsu_tobetsu_kaisu_5;

        /// <summary>
        /// SOKATSUTOBETSUKAISU6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_6 { get { return this._sokatsu_tobetsu_kaisu_6; } set { if (value != this._sokatsu_tobetsu_kaisu_6) { this._sokatsu_tobetsu_kaisu_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_6)); } } } private string _sokatsu_tobetsu_kaisu_6;

        /// <summary>
        /// SOKATSUTOBETSUKAISU7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_7 { get { return this._sokatsu_tobetsu_kaisu_7; } set { if (value != this._sokatsu_tobetsu_kaisu_7) { this._sokatsu_tobetsu_kaisu_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_7)); } } } private string _sokatsu_tobetsu_kaisu_7;

        /// <summary>
        /// SOKATSUTOBETSUKAISU8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_8 { get { return this._sokatsu_tobetsu_kaisu_8; } set { if (value != this._sokatsu_tobetsu_kaisu_8) { this._sokatsu_tobetsu_kaisu_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_8)); } } } private string _sokatsu_tobetsu_kaisu_8;

        /// <summary>
        /// SOKATSUTOBETSUKAISU9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_9 { get { return this._sokatsu_tobetsu_kaisu_9; } set { if (value != this._sokatsu_tobetsu_kaisu_9) { this._sokatsu_tobetsu_kaisu_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_9)); } } } private string _sokatsu_tobetsu_kaisu_9;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_1 { get { return this._sokatsu_tobetsu_kenchiku_1; } set { if (value != this._sokatsu_tobetsu_kenchiku_1) { this._sokatsu_tobetsu_kenchiku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_1)); } } } private decimal? _sokatsu_tobetsu_kenchiku_1;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_10 { get { return this._sokatsu_tobetsu_kenchiku_10; } set { if (value != this._sokatsu_tobetsu_kenchiku_10) { this._sokatsu_tobetsu_kenchiku_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_10)); } } } private decimal? _sokatsu_tobetsu_kenchiku_10;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_2 { get { return this._sokatsu_tobetsu_kenchiku_2; } set { if (value != this._sokatsu_tobetsu_kenchiku_2) { this._sokatsu_tobetsu_kenchiku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_2)); } } } private decimal? _sokatsu_tobetsu_kenchiku_2;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_3 { get { return this._sokatsu_tobetsu_kenchiku_3; } set { if (value != this._sokatsu_tobetsu_kenchiku_3) { this._sokatsu_tobetsu_kenchiku_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_3)); } } } private decimal? _sokatsu_tobetsu_kenchiku_3;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_4 { get { return this._sokatsu_tobetsu_kenchiku_4; } set { if (value != this._sokatsu_tobetsu_kenchiku_4) { this._sokatsu_tobetsu_kenchiku_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_4)); } } } private decimal? _sokatsu_tobetsu_kenchiku_4;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_5 { get { return this._sokatsu_tobetsu_kenchiku_5; } set { if (value != this._sokatsu_tobetsu_kenchiku_5) { this._sokatsu_tobetsu_kenchiku_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_5)); } } } private decimal? _sokatsu_tobetsu_kenchiku_5;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_6 { get { return this._sokatsu_tobetsu_kenchiku_6; } set { if (value != this._sokatsu_tobetsu_kenchiku_6) { this._sokatsu_tobetsu_kenchiku_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_6)); } } } private decimal? _sokatsu_tobetsu_kenchiku_6;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_7 { get { return this._sokatsu_tobetsu_kenchiku_7; } set { if (value != this._sokatsu_tobetsu_kenchiku_7) { this._sokatsu_tobetsu_kenchiku_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_7)); } } } private decimal? _sokatsu_tobetsu_kenchiku_7;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_8 { get { return this._sokatsu_tobetsu_kenchiku_8; } set { if (value != this._sokatsu_tobetsu_kenchiku_8) { this._sokatsu_tobetsu_kenchiku_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_8)); } } } private decimal? _sokatsu_tobetsu_kenchiku_8;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_9 { get { return this._sokatsu_tobetsu_kenchiku_9; } set { if (value != this._sokatsu_tobetsu_kenchiku_9) { this._sokatsu_tobetsu_kenchiku_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_9)); } } } private decimal? _sokatsu_tobetsu_kenchiku_9;

        /// <summary>
        /// SOKATSUTOBETSUKOZO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_1 { get { return this._sokatsu_tobetsu_kozo_1; } set { if (value != this._sokatsu_tobetsu_kozo_1) { this._sokatsu_tobetsu_kozo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_1)); } } } private string _sokatsu_tobetsu_kozo_1;

        /// <summary>
        /// SOKATSUTOBETSUKOZO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_10 { get { return this._sokatsu_tobetsu_kozo_10; } set { if (value != this._sokatsu_tobetsu_kozo_10) { this._sokatsu_tobetsu_kozo_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_10)); } } } private string _sokatsu_tobetsu_kozo_10;

        /// <summary>
        /// SOKATSUTOBETSUKOZO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_2 { get { return this._sokatsu_tobetsu_kozo_2; } set { if (value != this._sokatsu_tobetsu_kozo_2) { this._sokatsu_tobetsu_kozo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_2)); } } } private string _sokatsu_tobetsu_kozo_2;

        /// <summary>
        /// SOKATSUTOBETSUKOZO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_3 { get { return this._sokatsu_tobetsu_kozo_3; } set { if (value != this._sokatsu_tobetsu_kozo_3) { this._sokatsu_tobetsu_kozo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_3)); } } } private string _sokatsu_tobetsu_kozo_3;

        /// <summary>
        /// SOKATSUTOBETSUKOZO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_4 { get { return this._sokatsu_tobetsu_kozo_4; } set { if (value != this._sokatsu_tobetsu_kozo_4) { this._sokatsu_tobetsu_kozo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_4)); } } } private string _sokatsu_tobetsu_kozo_4;

        /// <summary>
        /// SOKATSUTOBETSUKOZO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_5 { get { return this._sokatsu_tobetsu_kozo_5; } set { if (value != this._sokatsu_tobetsu_kozo_5) { this._sokatsu_tobetsu_kozo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_5)); } } } private string _sokatsu_tobetsu_kozo_5;

        /// <summary>
        /// SOKATSUTOBETSUKOZO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_6 { get { return this._sokatsu_tobetsu_kozo_6; } set { if (value != this._sokatsu_tobetsu_kozo_6) { this._sokatsu_tobetsu_kozo_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_6)); } } } private string _sokatsu_tobetsu_kozo_6;

        /// <summary>
        /// SOKATSUTOBETSUKOZO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_7 { get { return this._sokatsu_tobetsu_kozo_7; } set { if (value != this._sokatsu_tobetsu_kozo_7) { this._sokatsu_tobetsu_kozo_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_7)); } } } private string _sokatsu_tobetsu_kozo_7;

        /// <summary>
        /// SOKATSUTOBETSUKOZO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_8 { get { return this._sokatsu_tobetsu_kozo_8; } set { if (value != this._sokatsu_tobetsu_kozo_8) { this._sokatsu_tobetsu_kozo_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_8)); } } } private string _sokatsu_tobetsu_kozo_8;

        /// <summary>
        /// SOKATSUTOBETSUKOZO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_9 { get { return this._sokatsu_tobetsu_kozo_9; } set { if (value != this._sokatsu_tobetsu_kozo_9) { this._sokatsu_tobetsu_kozo_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_9)); } } } private string _sokatsu_tobetsu_kozo_9;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_1 { get { return this._sokatsu_tobetsu_kuishiyo_1; } set { if (value != this._sokatsu_tobetsu_kuishiyo_1) { this._sokatsu_tobetsu_kuishiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_1)); } } } private string _sokatsu_tobetsu_kuishiyo_1;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_10 { get { return this._sokatsu_tobetsu_kuishiyo_10; } set { if (value != this._sokatsu_tobetsu_kuishiyo_10) { this._sokatsu_tobetsu_kuishiyo_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_10)); } } } private string _sokatsu_tobetsu_kuishiyo_10;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_2 { get { return this._sokatsu_tobetsu_kuishiyo_2; } set { if (value != this._sokatsu_tobetsu_kuishiyo_2) { this._sokatsu_tobetsu_kuishiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_2)); } } } private string _sokatsu_tobetsu_kuishiyo_2;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_3 { get { return this._sokatsu_tobetsu_kuishiyo_3; } set { if (value != this._sokatsu_tobetsu_kuishiyo_3) { this._sokatsu_tobetsu_kuishiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_3)); } } } private string _sokatsu_tobetsu_kuishiyo_3;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_4 { get { return this._sokatsu_tobetsu_kuishiyo_4; } set { if (value != this._sokatsu_tobetsu_kuishiyo_4) { this._sokatsu_tobetsu_kuishiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_4)); } } } private string _sokatsu_tobetsu_kuishiyo_4;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_5 { get { return this._sokatsu_tobetsu_kuishiyo_5; } set { if (value != this._sokatsu_tobetsu_kuishiyo_5) { this._sokatsu_tobetsu_kuishiyo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_5)); } } } private string _sokatsu_tobetsu_kuishiyo_5;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_6 { get { return this._sokatsu_tobetsu_kuishiyo_6; } set { if (value != this._sokatsu_tobetsu_kuishiyo_6) { this._sokatsu_tobetsu_kuishiyo_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_6)); } } } private string _sokatsu_tobetsu_kuishiyo_6;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_7 { get { return this._sokatsu_tobetsu_kuishiyo_7; } set { if (value != this._sokatsu_tobetsu_kuishiyo_7) { this._sokatsu_tobetsu_kuishiyo_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_7)); } } } private string _sokatsu_tobetsu_kuishiyo_7;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_8 { get { return this._sokatsu_tobetsu_kuishiyo_8; } set { if (value != this._sokatsu_tobetsu_kuishiyo_8) { this._sokatsu_tobetsu_kuishiyo_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_8)); } } } private string _sokatsu_tobetsu_kuishiyo_8;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_9 { get { return this._sokatsu_tobetsu_kuishiyo_9; } set { if (value != this._sokatsu_tobetsu_kuishiyo_9) { this._sokatsu_tobetsu_kuishiyo_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_9)); } } } private string _sokatsu_tobetsu_kuishiyo_9;

        /// <summary>
        /// SOKATSUTOBETSUMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOBETSU_MOTO_TEI_KBN { get { return this._sokatsu_tobetsu_moto_tei_kbn; } set { if (value != this._sokatsu_tobetsu_moto_tei_kbn) { this._sokatsu_tobetsu_moto_tei_kbn = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_MOTO_TEI_KBN)); } } } private int? _sokatsu_tobetsu_moto_tei_kbn;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_1 { get { return this._sokatsu_tobetsu_nobeyuka_1; } set { if (value != this._sokatsu_tobetsu_nobeyuka_1) { this._sokatsu_tobetsu_nobeyuka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_1)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_1;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_10 { get { return this._sokatsu_tobetsu_nobeyuka_10; } set { if (value != this._sokatsu_tobetsu_nobeyuka_10) { this._sokatsu_tobetsu_nobeyuka_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_10)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_10;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_2 { get { return this._sokatsu_tobetsu_nobeyuka_2; } set { if (value != this._sokatsu_tobetsu_nobeyuka_2) { this._sokatsu_tobetsu_nobeyuka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_2)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_2;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_3 { get { return this._sokatsu_tobetsu_nobeyuka_3; } set { if (value != this._sokatsu_tobetsu_nobeyuka_3) { this._sokatsu_tobetsu_nobeyuka_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_3)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_3;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_4 { get { return this._sokatsu_tobetsu_nobeyuka_4; } set { if (value != this._sokatsu_tobetsu_nobeyuka_4) { this._sokatsu_tobetsu_nobeyuka_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_4)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_4;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_5 { get { return this._sokatsu_tobetsu_nobeyuka_5; } set { if (value != this._sokatsu_tobetsu_nobeyuka_5) { this._sokatsu_tobetsu_nobeyuka_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_5)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_5;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_6 { get { return this._sokatsu_tobetsu_nobeyuka_6; } set { if (value != this._sokatsu_tobetsu_nobeyuka_6) { this._sokatsu_tobetsu_nobeyuka_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_6)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_6;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_7 { get { return this._sokatsu_tobetsu_nobeyuka_7; } set { if (value != this._sokatsu_tobetsu_nobeyuka_7) { this._sokatsu_tobetsu_nobeyuka_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_7)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_7;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_8 { get { return this._sokatsu_tobetsu_nobeyuka_8; } set { if (value != this._sokatsu_tobetsu_nobeyuka_8) { this._sokatsu_tobetsu_nobeyuka_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_8)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_8;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_9 { get { return this._sokatsu_tobetsu_nobeyuka_9; } set { if (value != this._sokatsu_tobetsu_nobeyuka_9) { this._sokatsu_tobetsu_nobeyuka_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_9)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_9;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_1 { get { return this._sokatsu_tobetsu_sekoyuka_1; } set { if (value != this._sokatsu_tobetsu_sekoyuka_1) { this._sokatsu_tobetsu_sekoyuka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_1)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_1;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_10 { get { return this._sokatsu_tobetsu_sekoyuka_10; } set { if (value != this._sokatsu_tobetsu_sekoyuka_10) { this._sokatsu_tobetsu_sekoyuka_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_10)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_10;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_2 { get { return this._sokatsu_tobetsu_sekoyuka_2; } set { if (value != this._sokatsu_tobetsu_sekoyuka_2) { this._sokatsu_tobetsu_sekoyuka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_2)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_2;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_3 { get { return this._sokatsu_tobetsu_sekoyuka_3; } set { if (value != this._sokatsu_tobetsu_sekoyuka_3) { this._sokatsu_tobetsu_sekoyuka_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_3)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_3;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_4 { get { return this._sokatsu_tobetsu_sekoyuka_4; } set { if (value != this._sokatsu_tobetsu_sekoyuka_4) { this._sokatsu_tobetsu_sekoyuka_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_4)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_4;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_5 { get { return this._sokatsu_tobetsu_sekoyuka_5; } set { if (value != this._sokatsu_tobetsu_sekoyuka_5) { this._sokatsu_tobetsu_sekoyuka_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_5)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_5;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_6 { get { return this._sokatsu_tobetsu_sekoyuka_6; } set { if (value != this._sokatsu_tobetsu_sekoyuka_6) { this._sokatsu_tobetsu_sekoyuka_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_6)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_6;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_7 { get { return this._sokatsu_tobetsu_sekoyuka_7; } set { if (value != this._sokatsu_tobetsu_sekoyuka_7) { this._sokatsu_tobetsu_sekoyuka_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_7)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_7;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_8 { get { return this._sokatsu_tobetsu_sekoyuka_8; } set { if (value != this._sokatsu_tobetsu_sekoyuka_8) { this._sokatsu_tobetsu_sekoyuka_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_8)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_8;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_9 { get { return this._sokatsu_tobetsu_sekoyuka_9; } set { if (value != this._sokatsu_tobetsu_sekoyuka_9) { this._sokatsu_tobetsu_sekoyuka_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_9)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_9;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_1 { get { return this._sokatsu_tobetsu_tomei_1; } set { if (value != this._sokatsu_tobetsu_tomei_1) { this._sokatsu_tobetsu_tomei_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_1)); } } } private string _sokatsu_tobetsu_tomei_1;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_10 { get { return this._sokatsu_tobetsu_tomei_10; } set { if (value != this._sokatsu_tobetsu_tomei_10) { this._sokatsu_tobetsu_tomei_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_10)); } } } private string _sokatsu_tobetsu_tomei_10;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_2 { get { return this._sokatsu_tobetsu_tomei_2; } set { if (value != this._sokatsu_tobetsu_tomei_2) { this._sokatsu_tobetsu_tomei_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_2)); } } } private string _sokatsu_tobetsu_tomei_2;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_3 { get { return this._sokatsu_tobetsu_tomei_3; } set { if (value != this._sokatsu_tobetsu_tomei_3) { this._sokatsu_tobetsu_tomei_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_3)); } } } private string _sokatsu_tobetsu_tomei_3;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_4 { get { return this._sokatsu_tobetsu_tomei_4; } set { if (value != this._sokatsu_tobetsu_tomei_4) { this._sokatsu_tobetsu_tomei_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_4)); } } } private string _sokatsu_tobetsu_tomei_4;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_5 { get { return this._sokatsu_tobetsu_tomei_5; } set { if (value != this._sokatsu_tobetsu_tomei_5) { this._sokatsu_tobetsu_tomei_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_5)); } } } private string _sokatsu_tobetsu_tomei_5;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_6 { get { return this._sokatsu_tobetsu_tomei_6; } set { if (value != this._sokatsu_tobetsu_tomei_6) { this._sokatsu_tobetsu_tomei_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_6)); } } } private string _sokatsu_tobetsu_tomei_6;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_7 { get { return this._sokatsu_tobetsu_tomei_7; } set { if (value != this._sokatsu_tobetsu_tomei_7) { this._sokatsu_tobetsu_tomei_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_7)); } } } private string _sokatsu_tobetsu_tomei_7;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_8 { get { return this._sokatsu_tobetsu_tomei_8; } set { if (value != this._sokatsu_tobetsu_tomei_8) { this._sokatsu_tobetsu_tomei_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_8)); } } } private string _sokatsu_tobetsu_tomei_8;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_9 { get { return this._sokatsu_tobetsu_tomei_9; } set { if (value != this._sokatsu_tobetsu_tomei_9) { this._sokatsu_tobetsu_tomei_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_9)); } } } private string _sokatsu_tobetsu_tomei_9;

        /// <summary>
        /// SOKATSUTOBETSUYOBI11
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_1 { get { return this._sokatsu_tobetsu_yobi1_1; } set { if (value != this._sokatsu_tobetsu_yobi1_1) { this._sokatsu_tobetsu_yobi1_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_1)); } } } private string _sokatsu_tobetsu_yobi1_1;

        /// <summary>
        /// SOKATSUTOBETSUYOBI110
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_10 { get { return this._sokatsu_tobetsu_yobi1_10; } set { if (value != this._sokatsu_tobetsu_yobi1_10) { this._sokatsu_tobetsu_yobi1_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_10)); } } } private string _sokatsu_tobetsu_yobi1_10;

        /// <summary>
        /// SOKATSUTOBETSUYOBI12
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_2 { get { return this._sokatsu_tobetsu_yobi1_2; } set { if (value != this._sokatsu_tobetsu_yobi1_2) { this._sokatsu_tobetsu_yobi1_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_2)); } } } private string _sokatsu_tobetsu_yobi1_2;

        /// <summary>
        /// SOKATSUTOBETSUYOBI13
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_3 { get { return this._sokatsu_tobetsu_yobi1_3; } set { if (value != this._sokatsu_tobetsu_yobi1_3) { this._sokatsu_tobetsu_yobi1_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_3)); } } } private string _sokatsu_tobetsu_yobi1_3;

        /// <summary>
        /// SOKATSUTOBETSUYOBI14
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_4 { get { return this._sokatsu_tobetsu_yobi1_4; } set { if (value != this._sokatsu_tobetsu_yobi1_4) { this._sokatsu_tobetsu_yobi1_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_4)); } } } private string _sokatsu_tobetsu_yobi1_4;

        /// <summary>
        /// SOKATSUTOBETSUYOBI15
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_5 { get { return this._sokatsu_tobetsu_yobi1_5; } set { if (value != this._sokatsu_tobetsu_yobi1_5) { this._sokatsu_tobetsu_yobi1_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_5)); } } } private string _sokatsu_tobetsu_yobi1_5;

        /// <summary>
        /// SOKATSUTOBETSUYOBI16
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_6 { get { return this._sokatsu_tobetsu_yobi1_6; } set { if (value != this._sokatsu_tobetsu_yobi1_6) { this._sokatsu_tobetsu_yobi1_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_6)); } } } private string _sokatsu_tobetsu_yobi1_6;

        /// <summary>
        /// SOKATSUTOBETSUYOBI17
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_7 { get { return this._sokatsu_tobetsu_yobi1_7; } set { if (value != this._sokatsu_tobetsu_yobi1_7) { this._sokatsu_tobetsu_yobi1_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_7)); } } } private string _sokatsu_tobetsu_yobi1_7;

        /// <summary>
        /// SOKATSUTOBETSUYOBI18
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_8 { get { return this._sokatsu_tobetsu_yobi1_8; } set { if (value != this._sokatsu_tobetsu_yobi1_8) { this._sokatsu_tobetsu_yobi1_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_8)); } } } private string _sokatsu_tobetsu_yobi1_8;

        /// <summary>
        /// SOKATSUTOBETSUYOBI19
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_9 { get { return this._sokatsu_tobetsu_yobi1_9; } set { if (value != this._sokatsu_tobetsu_yobi1_9) { this._sokatsu_tobetsu_yobi1_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_9)); } } } private string _sokatsu_tobetsu_yobi1_9;

        /// <summary>
        /// SOKATSUTOBETSUYOBI1MIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_MIDASHI { get { return this._sokatsu_tobetsu_yobi1_midashi; } set { if (value != this._sokatsu_tobetsu_yobi1_midashi) { this._sokatsu_tobetsu_yobi1_midashi = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_MIDASHI)); } } } private string _sokatsu_tobetsu_yobi1_midashi;

        /// <summary>
        /// SOKATSUTOBETSUYOBI21
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_1 { get { return this._sokatsu_tobetsu_yobi2_1; } set { if (value != this._sokatsu_tobetsu_yobi2_1) { this._sokatsu_tobetsu_yobi2_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_1)); } } } private string _sokatsu_tobetsu_yobi2_1;

        /// <summary>
        /// SOKATSUTOBETSUYOBI210
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_10 { get { return this._sokatsu_tobetsu_yobi2_10; } set { if (value != this._sokatsu_tobetsu_yobi2_10) { this._sokatsu_tobetsu_yobi2_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_10)); } } } private string _sokatsu_tobetsu_yobi2_10;

        /// <summary>
        /// SOKATSUTOBETSUYOBI22
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_2 { get { return this._sokatsu_tobetsu_yobi2_2; } set { if (value != this._sokatsu_tobetsu_yobi2_2) { this._sokatsu_tobetsu_yobi2_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_2)); } } } private string _sokatsu_tobetsu_yobi2_2;

        /// <summary>
        /// SOKATSUTOBETSUYOBI23
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_3 { get { return this._sokatsu_tobetsu_yobi2_3; } set { if (value != this._sokatsu_tobetsu_yobi2_3) { this._sokatsu_tobetsu_yobi2_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_3)); } } } private string _sokatsu_tobetsu_yobi2_3;

        /// <summary>
        /// SOKATSUTOBETSUYOBI24
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_4 { get { return this._sokatsu_tobetsu_yobi2_4; } set { if (value != this._sokatsu_tobetsu_yobi2_4) { this._sokatsu_tobetsu_yobi2_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_4)); } } } private string _sokatsu_tobetsu_yobi2_4;

        /// <summary>
        /// SOKATSUTOBETSUYOBI25
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_5 { get { return this._sokatsu_tobetsu_yobi2_5; } set { if (value != this._sokatsu_tobetsu_yobi2_5) { this._sokatsu_tobetsu_yobi2_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_5)); } } } private string _sokatsu_tobetsu_yobi2_5;

        /// <summary>
        /// SOKATSUTOBETSUYOBI26
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_6 { get { return this._sokatsu_tobetsu_yobi2_6; } set { if (value != this._sokatsu_tobetsu_yobi2_6) { this._sokatsu_tobetsu_yobi2_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_6)); } } } private string _sokatsu_tobetsu_yobi2_6;

        /// <summary>
        /// SOKATSUTOBETSUYOBI27
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_7 { get { return this._sokatsu_tobetsu_yobi2_7; } set { if (value != this._sokatsu_tobetsu_yobi2_7) { this._sokatsu_tobetsu_yobi2_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_7)); } } } private string _sokatsu_tobetsu_yobi2_7;

        /// <summary>
        /// SOKATSUTOBETSUYOBI28
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_8 { get { return this._sokatsu_tobetsu_yobi2_8; } set { if (value != this._sokatsu_tobetsu_yobi2_8) { this._sokatsu_tobetsu_yobi2_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_8)); } } } private string _sokatsu_tobetsu_yobi2_8;

        /// <summary>
        /// SOKATSUTOBETSUYOBI29
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_9 { get { return this._sokatsu_tobetsu_yobi2_9; } set { if (value != this._sokatsu_tobetsu_yobi2_9) { this._sokatsu_tobetsu_yobi2_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_9)); } } } private string _sokatsu_tobetsu_yobi2_9;

        /// <summary>
        /// SOKATSUTOBETSUYOBI2MIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_MIDASHI { get { return this._sokatsu_tobetsu_yobi2_midashi; } set { if (value != this._sokatsu_tobetsu_yobi2_midashi) { this._sokatsu_tobetsu_yobi2_midashi = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_MIDASHI)); } } } private string _sokatsu_tobetsu_yobi2_midashi;

        /// <summary>
        /// SOKATSUTOBETSUYOTO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_1 { get { return this._sokatsu_tobetsu_yoto_1; } set { if (value != this._sokatsu_tobetsu_yoto_1) { this._sokatsu_tobetsu_yoto_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_1)); } } } private string _sokatsu_tobetsu_yoto_1;

        /// <summary>
        /// SOKATSUTOBETSUYOTO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_10 { get { return this._sokatsu_tobetsu_yoto_10; } set { if (value != this._sokatsu_tobetsu_yoto_10) { this._sokatsu_tobetsu_yoto_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_10)); } } } private string _sokatsu_tobetsu_yoto_10;

        /// <summary>
        /// SOKATSUTOBETSUYOTO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_2 { get { return this._sokatsu_tobetsu_yoto_2; } set { if (value != this._sokatsu_tobetsu_yoto_2) { this._sokatsu_tobetsu_yoto_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_2)); } } } private string _sokatsu_tobetsu_yoto_2;

        /// <summary>
        /// SOKATSUTOBETSUYOTO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_3 { get { return this._sokatsu_tobetsu_yoto_3; } set { if (value != this._sokatsu_tobetsu_yoto_3) { this._sokatsu_tobetsu_yoto_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_3)); } } } private string _sokatsu_tobetsu_yoto_3;

        /// <summary>
        /// SOKATSUTOBETSUYOTO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_4 { get { return this._sokatsu_tobetsu_yoto_4; } set { if (value != this._sokatsu_tobetsu_yoto_4) { this._sokatsu_tobetsu_yoto_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_4)); } } } private string _sokatsu_tobetsu_yoto_4;

        /// <summary>
        /// SOKATSUTOBETSUYOTO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_5 { get { return this._sokatsu_tobetsu_yoto_5; } set { if (value != this._sokatsu_tobetsu_yoto_5) { this._sokatsu_tobetsu_yoto_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_5)); } } } private string _sokatsu_tobetsu_yoto_5;

        /// <summary>
        /// SOKATSUTOBETSUYOTO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_6 { get { return this._sokatsu_tobetsu_yoto_6; } set { if (value != this._sokatsu_tobetsu_yoto_6) { this._sokatsu_tobetsu_yoto_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_6)); } } } private string _sokatsu_tobetsu_yoto_6;

        /// <summary>
        /// SOKATSUTOBETSUYOTO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_7 { get { return this._sokatsu_tobetsu_yoto_7; } set { if (value != this._sokatsu_tobetsu_yoto_7) { this._sokatsu_tobetsu_yoto_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_7)); } } } private string _sokatsu_tobetsu_yoto_7;

        /// <summary>
        /// SOKATSUTOBETSUYOTO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_8 { get { return this._sokatsu_tobetsu_yoto_8; } set { if (value != this._sokatsu_tobetsu_yoto_8) { this._sokatsu_tobetsu_yoto_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_8)); } } } private string _sokatsu_tobetsu_yoto_8;

        /// <summary>
        /// SOKATSUTOBETSUYOTO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_9 { get { return this._sokatsu_tobetsu_yoto_9; } set { if (value != this._sokatsu_tobetsu_yoto_9) { this._sokatsu_tobetsu_yoto_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_9)); } } } private string _sokatsu_tobetsu_yoto_9;

        /// <summary>
        /// SOKATSUTOJOHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOJOHI { get { return this._sokatsu_tojohi; } set { if (value != this._sokatsu_tojohi) { this._sokatsu_tojohi = value; this.OnPropertyChanged(nameof(SOKATSU_TOJOHI)); } } } private string _sokatsu_tojohi;

        /// <summary>
        /// SOKATSUTOKUSHUKOJI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOKUSHUKOJI_1 { get { return this._sokatsu_tokushukoji_1; } set { if (value != this._sokatsu_tokushukoji_1) { this._sokatsu_tokushukoji_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOKUSHUKOJI_1)); } } } private string _sokatsu_tokushukoji_1;

        /// <summary>
        /// SOKATSUTOKUSHUKOJI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOKUSHUKOJI_2 { get { return this._sokatsu_tokushukoji_2; } set { if (value != this._sokatsu_tokushukoji_2) { this._sokatsu_tokushukoji_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOKUSHUKOJI_2)); } } } private string _sokatsu_tokushukoji_2;

        /// <summary>
        /// SOKATSUYAMADOMEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_KOMOKU_1 { get { return this._sokatsu_yamadome_komoku_1; } set { if (value != this._sokatsu_yamadome_komoku_1) { this._sokatsu_yamadome_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_KOMOKU_1)); } } } private string _sokatsu_yamadome_komoku_1;

        /// <summary>
        /// SOKATSUYAMADOMEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_KOMOKU_2 { get { return this._sokatsu_yamadome_komoku_2; } set { if (value != this._sokatsu_yamadome_komoku_2) { this._sokatsu_yamadome_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_KOMOKU_2)); } } } private string _sokatsu_yamadome_komoku_2;

        /// <summary>
        /// SOKATSUYAMADOME単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YAMADOME_TANKA_1 { get { return this._sokatsu_yamadome_tanka_1; } set { if (value != this._sokatsu_yamadome_tanka_1) { this._sokatsu_yamadome_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_TANKA_1)); } } } private decimal? _sokatsu_yamadome_tanka_1;

        /// <summary>
        /// SOKATSUYAMADOME単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YAMADOME_TANKA_2 { get { return this._sokatsu_yamadome_tanka_2; } set { if (value != this._sokatsu_yamadome_tanka_2) { this._sokatsu_yamadome_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_TANKA_2)); } } } private decimal? _sokatsu_yamadome_tanka_2;

        /// <summary>
        /// SOKATSUYAMADOMETANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_TANTO_NM { get { return this._sokatsu_yamadome_tanto_nm; } set { if (value != this._sokatsu_yamadome_tanto_nm) { this._sokatsu_yamadome_tanto_nm = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_TANTO_NM)); } } } private string _sokatsu_yamadome_tanto_nm;

        /// <summary>
        /// SOKATSUYANE
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE { get { return this._sokatsu_yane; } set { if (value != this._sokatsu_yane) { this._sokatsu_yane = value; this.OnPropertyChanged(nameof(SOKATSU_YANE)); } } } private string _sokatsu_yane;

        /// <summary>
        /// SOKATSUYANEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE_KOMOKU_1 { get { return this._sokatsu_yane_komoku_1; } set { if (value != this._sokatsu_yane_komoku_1) { this._sokatsu_yane_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_KOMOKU_1)); } } } private string _sokatsu_yane_komoku_1;

        /// <summary>
        /// SOKATSUYANEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE_KOMOKU_2 { get { return this._sokatsu_yane_komoku_2; } set { if (value != this._sokatsu_yane_komoku_2) { this._sokatsu_yane_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_KOMOKU_2)); } } } private string _sokatsu_yane_komoku_2;

        /// <summary>
        /// SOKATSUYANE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YANE_TANKA_1 { get { return this._sokatsu_yane_tanka_1; } set { if (value != this._sokatsu_yane_tanka_1) { this._sokatsu_yane_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_TANKA_1)); } } } private decimal? _sokatsu_yane_tanka_1;

        /// <summary>
        /// SOKATSUYANE単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YANE_TANKA_2 { get { return this._sokatsu_yane_tanka_2; } set { if (value != this._sokatsu_yane_tanka_2) { this._sokatsu_yane_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_TANKA_2)); } } } private decimal? _sokatsu_yane_tanka_2;

        /// <summary>
        /// SOKATSUYOTEIKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YOTEIKAKAKU_KG { get { return this._sokatsu_yoteikakaku_kg; } set { if (value != this._sokatsu_yoteikakaku_kg) { this._sokatsu_yoteikakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_YOTEIKAKAKU_KG)); } } } private decimal? _sokatsu_yoteikakaku_kg;

        /// <summary>
        /// SOKATSUYUKAKAJUSHAROVALUE
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJUSHARO_VALUE { get { return this._sokatsu_yukakajusharo_value; } set { if (value != this._sokatsu_yukakajusharo_value) { this._sokatsu_yukakajusharo_value = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJUSHARO_VALUE)); } } } private string _sokatsu_yukakajusharo_value;

        /// <summary>
        /// SOKATSUYUKAKAJUKAI1
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_1 { get { return this._sokatsu_yukakaju_kai_1; } set { if (value != this._sokatsu_yukakaju_kai_1) { this._sokatsu_yukakaju_kai_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_KAI_1)); } } } private string _sokatsu_yukakaju_kai_1;

        /// <summary>
        /// SOKATSUYUKAKAJUKAI2
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_2 { get { return this._sokatsu_yukakaju_kai_2; } set { if (value != this._sokatsu_yukakaju_kai_2) { this._sokatsu_yukakaju_kai_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_KAI_2)); } } } private string _sokatsu_yukakaju_kai_2;

        /// <summary>
        /// SOKATSUYUKAKAJUKAI3
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_3 { get { return this._sokatsu_yukakaju_kai_3; } set { if (value != this._sokatsu_yukakaju_kai_3) { this._sokatsu_yukakaju_kai_3 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_KAI_3)); } } } private string _sokatsu_yukakaju_kai_3;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE1
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_1 { get { return this._sokatsu_yukakaju_value_1; } set { if (value != this._sokatsu_yukakaju_value_1) { this._sokatsu_yukakaju_value_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_1)); } } } private string _sokatsu_yukakaju_value_1;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE2
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_2 { get { return this._sokatsu_yukakaju_value_2; } set { if (value != this._sokatsu_yukakaju_value_2) { this._sokatsu_yukakaju_value_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_2)); } } } private string _sokatsu_yukakaju_value_2;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE3
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_3 { get { return this._sokatsu_yukakaju_value_3; } set { if (value != this._sokatsu_yukakaju_value_3) { this._sokatsu_yukakaju_value_3 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_3)); } } } private string _sokatsu_yukakaju_value_3;

        /// <summary>
        /// SOKATSUYUKOYUKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKOYUKO_RT { get { return this._sokatsu_yukoyuko_rt; } set { if (value != this._sokatsu_yukoyuko_rt) { this._sokatsu_yukoyuko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_YUKOYUKO_RT)); } } } private string _sokatsu_yukoyuko_rt;

        /// <summary>
        /// SOKATSUYUKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKO_MENSEKI { get { return this._sokatsu_yuko_menseki; } set { if (value != this._sokatsu_yuko_menseki) { this._sokatsu_yuko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_YUKO_MENSEKI)); } } } private decimal? _sokatsu_yuko_menseki;

        /// <summary>
        /// SOKATSUZENTAICONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_zentai_concrete_permenseki_1; } set { if (value != this._sokatsu_zentai_concrete_permenseki_1) { this._sokatsu_zentai_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAICONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_zentai_concrete_permenseki_2; } set { if (value != this._sokatsu_zentai_concrete_permenseki_2) { this._sokatsu_zentai_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_zentai_katawaku_perconcrete_1; } set { if (value != this._sokatsu_zentai_katawaku_perconcrete_1) { this._sokatsu_zentai_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_zentai_katawaku_perconcrete_2; } set { if (value != this._sokatsu_zentai_katawaku_perconcrete_2) { this._sokatsu_zentai_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_zentai_katawaku_permenseki_1; } set { if (value != this._sokatsu_zentai_katawaku_permenseki_1) { this._sokatsu_zentai_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_zentai_katawaku_permenseki_2; } set { if (value != this._sokatsu_zentai_katawaku_permenseki_2) { this._sokatsu_zentai_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAI数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_CONCRETE_1 { get { return this._sokatsu_zentai_suryo_concrete_1; } set { if (value != this._sokatsu_zentai_suryo_concrete_1) { this._sokatsu_zentai_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_zentai_suryo_concrete_1;

        /// <summary>
        /// SOKATSUZENTAI数量CONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_CONCRETE_2 { get { return this._sokatsu_zentai_suryo_concrete_2; } set { if (value != this._sokatsu_zentai_suryo_concrete_2) { this._sokatsu_zentai_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_CONCRETE_2)); } } } private decimal? _sokatsu_zentai_suryo_concrete_2;

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_KATAWAKU_1 { get { return this._sokatsu_zentai_suryo_katawaku_1; } set { if (value != this._sokatsu_zentai_suryo_katawaku_1) { this._sokatsu_zentai_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_KATAWAKU_1)); } } } private decimal? _sokatsu_zentai_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_KATAWAKU_2 { get { return this._sokatsu_zentai_suryo_katawaku_2; } set { if (value != this._sokatsu_zentai_suryo_katawaku_2) { this._sokatsu_zentai_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_KATAWAKU_2)); } } } private decimal? _sokatsu_zentai_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUZENTAI数量NEGIRI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_NEGIRI_1 { get { return this._sokatsu_zentai_suryo_negiri_1; } set { if (value != this._sokatsu_zentai_suryo_negiri_1) { this._sokatsu_zentai_suryo_negiri_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_NEGIRI_1)); } } } private decimal? _sokatsu_zentai_suryo_negiri_1;

        /// <summary>
        /// SOKATSUZENTAI数量NEGIRI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_NEGIRI_2 { get { return this._sokatsu_zentai_suryo_negiri_2; } set { if (value != this._sokatsu_zentai_suryo_negiri_2) { this._sokatsu_zentai_suryo_negiri_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_NEGIRI_2)); } } } private decimal? _sokatsu_zentai_suryo_negiri_2;

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKIN_1 { get { return this._sokatsu_zentai_suryo_tekin_1; } set { if (value != this._sokatsu_zentai_suryo_tekin_1) { this._sokatsu_zentai_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKIN_1)); } } } private decimal? _sokatsu_zentai_suryo_tekin_1;

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKIN_2 { get { return this._sokatsu_zentai_suryo_tekin_2; } set { if (value != this._sokatsu_zentai_suryo_tekin_2) { this._sokatsu_zentai_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKIN_2)); } } } private decimal? _sokatsu_zentai_suryo_tekin_2;

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKOTSU_1 { get { return this._sokatsu_zentai_suryo_tekotsu_1; } set { if (value != this._sokatsu_zentai_suryo_tekotsu_1) { this._sokatsu_zentai_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKOTSU_1)); } } } private decimal? _sokatsu_zentai_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_TEKOTSU_2 { get { return this._sokatsu_zentai_suryo_tekotsu_2; } set { if (value != this._sokatsu_zentai_suryo_tekotsu_2) { this._sokatsu_zentai_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKOTSU_2)); } } } private decimal? _sokatsu_zentai_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUZENTAITEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_zentai_tekin_perconcrete_1; } set { if (value != this._sokatsu_zentai_tekin_perconcrete_1) { this._sokatsu_zentai_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAITEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_zentai_tekin_perconcrete_2; } set { if (value != this._sokatsu_zentai_tekin_perconcrete_2) { this._sokatsu_zentai_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAITEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_zentai_tekin_permenseki_1; } set { if (value != this._sokatsu_zentai_tekin_permenseki_1) { this._sokatsu_zentai_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAITEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_zentai_tekin_permenseki_2; } set { if (value != this._sokatsu_zentai_tekin_permenseki_2) { this._sokatsu_zentai_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_zentai_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_zentai_tekotsu_perconcrete_1) { this._sokatsu_zentai_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_zentai_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_zentai_tekotsu_perconcrete_2) { this._sokatsu_zentai_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_zentai_tekotsu_permenseki_1; } set { if (value != this._sokatsu_zentai_tekotsu_permenseki_1) { this._sokatsu_zentai_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_zentai_tekotsu_permenseki_2; } set { if (value != this._sokatsu_zentai_tekotsu_permenseki_2) { this._sokatsu_zentai_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_tekotsu_permenseki_2;

        /// <summary>
        /// SONOTAHIYO
        /// </summary>
        [DataMember]
        public string SONOTA_HIYO { get { return this._sonota_hiyo; } set { if (value != this._sonota_hiyo) { this._sonota_hiyo = value; this.OnPropertyChanged(nameof(SONOTA_HIYO)); } } } private string _sonota_hiyo;

        /// <summary>
        /// SONOTATANTOLOGINID
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_LOGIN_ID { get { return this._sonota_tanto_login_id; } set { if (value != this._sonota_tanto_login_id) { this._sonota_tanto_login_id = value; this.OnPropertyChanged(nameof(SONOTA_TANTO_LOGIN_ID)); } } } private string _sonota_tanto_login_id;

        /// <summary>
        /// SONOTATANTO名称
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_NM { get { return this._sonota_tanto_nm; } set { if (value != this._sonota_tanto_nm) { this._sonota_tanto_nm = value; this.OnPropertyChanged(nameof(SONOTA_TANTO_NM)); } } } private string _sonota_tanto_nm;

        /// <summary>
        /// 数量SETTEI更新KB
        /// </summary>
        [DataMember]
        public object SURYO_SETTEI_KOSHIN_KB { get { return this._suryo_settei_koshin_kb; } set { if (value != this._suryo_settei_koshin_kb) { this._suryo_settei_koshin_kb = value; this.OnPropertyChanged(nameof(SURYO_SETTEI_KOSHIN_KB)); } } } private object _suryo_settei_koshin_kb;

        /// <summary>
        /// SYSTEMUPDATEYMDHMS
        /// </summary>
        [DataMember]
        public string SYSTEM_UPDATE_YMDHMS { get { return this._system_update_ymdhms; } set { if (value != this._system_update_ymdhms) { this._system_update_ymdhms = value; this.OnPropertyChanged(nameof(SYSTEM_UPDATE_YMDHMS)); } } } private string _system_update_ymdhms;

        /// <summary>
        /// 単価CHECK
        /// </summary>
        [DataMember]
        public DateTime TANKA_CHECK { get { return this._tanka_check; } set { if (value != this._tanka_check) { this._tanka_check = value; this.OnPropertyChanged(nameof(TANKA_CHECK)); } } } private DateTime _tanka_check;

        /// <summary>
        /// 単価GENGAKURNK
        /// </summary>
        [DataMember]
        public object TANKA_GENGAKU_RNK { get { return this._tanka_gengaku_rnk; } set { if (value != this._tanka_gengaku_rnk) { this._tanka_gengaku_rnk = value; this.OnPropertyChanged(nameof(TANKA_GENGAKU_RNK)); } } } private object _tanka_gengaku_rnk;

        /// <summary>
        /// 単価GENGAKURT
        /// </summary>
        [DataMember]
        public object TANKA_GENGAKU_RT { get { return this._tanka_gengaku_rt; } set { if (value != this._tanka_gengaku_rt) { this._tanka_gengaku_rt = value; this.OnPropertyChanged(nameof(TANKA_GENGAKU_RT)); } } } private object _tanka_gengaku_rt;

        /// <summary>
        /// 単価GENGAKUTEIGAKUHOSHO
        /// </summary>
        [DataMember]
        public object TANKA_GENGAKU_TEIGAKU_HOSHO { get { return this._tanka_gengaku_teigaku_hosho; } set { if (value != this._tanka_gengaku_teigaku_hosho) { this._tanka_gengaku_teigaku_hosho = value; this.OnPropertyChanged(nameof(TANKA_GENGAKU_TEIGAKU_HOSHO)); } } } private object _tanka_gengaku_teigaku_hosho;

        /// <summary>
        /// 単価端数SHORIKB
        /// </summary>
        [DataMember]
        public object TANKA_HASU_SHORI_KB { get { return this._tanka_hasu_shori_kb; } set { if (value != this._tanka_hasu_shori_kb) { this._tanka_hasu_shori_kb = value; this.OnPropertyChanged(nameof(TANKA_HASU_SHORI_KB)); } } } private object _tanka_hasu_shori_kb;

        /// <summary>
        /// 単価端数SHORIKETA
        /// </summary>
        [DataMember]
        public object TANKA_HASU_SHORI_KETA { get { return this._tanka_hasu_shori_keta; } set { if (value != this._tanka_hasu_shori_keta) { this._tanka_hasu_shori_keta = value; this.OnPropertyChanged(nameof(TANKA_HASU_SHORI_KETA)); } } } private object _tanka_hasu_shori_keta;

        /// <summary>
        /// 単価端数SHORIZERO
        /// </summary>
        [DataMember]
        public object TANKA_HASU_SHORI_ZERO { get { return this._tanka_hasu_shori_zero; } set { if (value != this._tanka_hasu_shori_zero) { this._tanka_hasu_shori_zero = value; this.OnPropertyChanged(nameof(TANKA_HASU_SHORI_ZERO)); } } } private object _tanka_hasu_shori_zero;

        /// <summary>
        /// TATEMONOKATAID
        /// </summary>
        [DataMember]
        public string TATEMONO_KATA_ID { get { return this._tatemono_kata_id; } set { if (value != this._tatemono_kata_id) { this._tatemono_kata_id = value; this.OnPropertyChanged(nameof(TATEMONO_KATA_ID)); } } } private string _tatemono_kata_id;

        /// <summary>
        /// TATEMONOYOTO区分1
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_1 { get { return this._tatemono_yoto_kbn_1; } set { if (value != this._tatemono_yoto_kbn_1) { this._tatemono_yoto_kbn_1 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_KBN_1)); } } } private object _tatemono_yoto_kbn_1;

        /// <summary>
        /// TATEMONOYOTO区分2
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_2 { get { return this._tatemono_yoto_kbn_2; } set { if (value != this._tatemono_yoto_kbn_2) { this._tatemono_yoto_kbn_2 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_KBN_2)); } } } private object _tatemono_yoto_kbn_2;

        /// <summary>
        /// TATEMONOYOTO区分3
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_3 { get { return this._tatemono_yoto_kbn_3; } set { if (value != this._tatemono_yoto_kbn_3) { this._tatemono_yoto_kbn_3 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_KBN_3)); } } } private object _tatemono_yoto_kbn_3;

        /// <summary>
        /// TATEMONOYOTO名称1
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_1 { get { return this._tatemono_yoto_nm_1; } set { if (value != this._tatemono_yoto_nm_1) { this._tatemono_yoto_nm_1 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_NM_1)); } } } private string _tatemono_yoto_nm_1;

        /// <summary>
        /// TATEMONOYOTO名称2
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_2 { get { return this._tatemono_yoto_nm_2; } set { if (value != this._tatemono_yoto_nm_2) { this._tatemono_yoto_nm_2 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_NM_2)); } } } private string _tatemono_yoto_nm_2;

        /// <summary>
        /// TATEMONOYOTO名称3
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_3 { get { return this._tatemono_yoto_nm_3; } set { if (value != this._tatemono_yoto_nm_3) { this._tatemono_yoto_nm_3 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_NM_3)); } } } private string _tatemono_yoto_nm_3;

        /// <summary>
        /// TATOフラグ
        /// </summary>
        [DataMember]
        public int? TATO_FLG { get { return this._tato_flg; } set { if (value != this._tato_flg) { this._tato_flg = value; this.OnPropertyChanged(nameof(TATO_FLG)); } } } private int? _tato_flg;

        /// <summary>
        /// TDFKID
        /// </summary>
        [DataMember]
        public string TDFK_ID { get { return this._tdfk_id; } set { if (value != this._tdfk_id) { this._tdfk_id = value; this.OnPropertyChanged(nameof(TDFK_ID)); } } } private string _tdfk_id;

        /// <summary>
        /// TEISHUTSUSHOKEIHI
        /// </summary>
        [DataMember]
        public string TEISHUTSU_SHOKEIHI { get { return this._teishutsu_shokeihi; } set { if (value != this._teishutsu_shokeihi) { this._teishutsu_shokeihi = value; this.OnPropertyChanged(nameof(TEISHUTSU_SHOKEIHI)); } } } private string _teishutsu_shokeihi;

        /// <summary>
        /// TEI掛率世代No
        /// </summary>
        [DataMember]
        public int? TEI_KAKERITSU_SEDAI_NO { get { return this._tei_kakeritsu_sedai_no; } set { if (value != this._tei_kakeritsu_sedai_no) { this._tei_kakeritsu_sedai_no = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_SEDAI_NO)); } } } private int? _tei_kakeritsu_sedai_no;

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
        /// TOYAKAISU
        /// </summary>
        [DataMember]
        public decimal? TOYA_KAI_SU { get { return this._toya_kai_su; } set { if (value != this._toya_kai_su) { this._toya_kai_su = value; this.OnPropertyChanged(nameof(TOYA_KAI_SU)); } } } private decimal? _toya_kai_su;

        /// <summary>
        /// TOSU
        /// </summary>
        [DataMember]
        public decimal? TO_SU { get { return this._to_su; } set { if (value != this._to_su) { this._to_su = value; this.OnPropertyChanged(nameof(TO_SU)); } } } private decimal? _to_su;

        /// <summary>
        /// UPDATEBUKKENNo
        /// </summary>
        [DataMember]
        public int? UPDATE_BUKKEN_NO { get { return this._update_bukken_no; } set { if (value != this._update_bukken_no) { this._update_bukken_no = value; this.OnPropertyChanged(nameof(UPDATE_BUKKEN_NO)); } } } private int? _update_bukken_no;

        /// <summary>
        /// UPDATEBUKKENSEQ
        /// </summary>
        [DataMember]
        public int? UPDATE_BUKKEN_SEQ { get { return this._update_bukken_seq; } set { if (value != this._update_bukken_seq) { this._update_bukken_seq = value; this.OnPropertyChanged(nameof(UPDATE_BUKKEN_SEQ)); } } } private int? _update_bukken_seq;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private DateTime? _update_dt;

        /// <summary>
        /// UPDATEKENSETSUGYOHOコード
        /// </summary>
        [DataMember]
        public string UPDATE_KENSETSU_GYOHO_CD { get { return this._update_kensetsu_gyoho_cd; } set { if (value != this._update_kensetsu_gyoho_cd) { this._update_kensetsu_gyoho_cd = value; this.OnPropertyChanged(nameof(UPDATE_KENSETSU_GYOHO_CD)); } } } private string _update_kensetsu_gyoho_cd;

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
        /// UPDATEユーザーID
        /// </summary>
        [DataMember]
        public string UPDATE_USER_ID { get { return this._update_user_id; } set { if (value != this._update_user_id) { this._update_user_id = value; this.OnPropertyChanged(nameof(UPDATE_USER_ID)); } } } private string _update_user_id;

        /// <summary>
        /// UPDATEYMDHMS
        /// </summary>
        [DataMember]
        public string UPDATE_YMDHMS { get { return this._update_ymdhms; } set { if (value != this._update_ymdhms) { this._update_ymdhms = value; this.OnPropertyChanged(nameof(UPDATE_YMDHMS)); } } } private string _update_ymdhms;

        /// <summary>
        /// URIAGE金額
        /// </summary>
        [DataMember]
        public decimal? URIAGE_KINGAKU { get { return this._uriage_kingaku; } set { if (value != this._uriage_kingaku) { this._uriage_kingaku = value; this.OnPropertyChanged(nameof(URIAGE_KINGAKU)); } } } private decimal? _uriage_kingaku;

        /// <summary>
        /// USE
        /// </summary>
        [DataMember]
        public string USE { get { return this._use; } set { if (value != this._use) { this._use = value; this.OnPropertyChanged(nameof(USE)); } } } private string _use;

        /// <summary>
        /// USE区分
        /// </summary>
        [DataMember]
        public string USE_KBN { get { return this._use_kbn; } set { if (value != this._use_kbn) { this._use_kbn = value; this.OnPropertyChanged(nameof(USE_KBN)); } } } private string _use_kbn;

        /// <summary>
        /// VERSIONNo
        /// </summary>
        [DataMember]
        public int? VERSION_NO { get { return this._version_no; } set { if (value != this._version_no) { this._version_no = value; this.OnPropertyChanged(nameof(VERSION_NO)); } } } private int? _version_no;

        /// <summary>
        /// WAKEBIKIKB
        /// </summary>
        [DataMember]
        public object WAKEBIKI_KB { get { return this._wakebiki_kb; } set { if (value != this._wakebiki_kb) { this._wakebiki_kb = value; this.OnPropertyChanged(nameof(WAKEBIKI_KB)); } } } private object _wakebiki_kb;

        /// <summary>
        /// WKSEKOKEIKAKUSHO区分
        /// </summary>
        [DataMember]
        public int WK_SEKOKEIKAKUSHO_KBN { get { return this._wk_sekokeikakusho_kbn; } set { if (value != this._wk_sekokeikakusho_kbn) { this._wk_sekokeikakusho_kbn = value; this.OnPropertyChanged(nameof(WK_SEKOKEIKAKUSHO_KBN)); } } } private int _wk_sekokeikakusho_kbn;

        /// <summary>
        /// 予算CLOSE年月日
        /// </summary>
        [DataMember]
        public string YOSAN_CLOSE_YMD { get { return this._yosan_close_ymd; } set { if (value != this._yosan_close_ymd) { this._yosan_close_ymd = value; this.OnPropertyChanged(nameof(YOSAN_CLOSE_YMD)); } } } private string _yosan_close_ymd;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtBukenInf()
        {
        }

        /// <summary>
        /// 他の物件・プロジェクト情報から同名の項目をコピーするコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtBukenInf(object source)
        {
            // With a null source, no copy is attempted and the instance keeps its field defaults.
            // That means null for strings, object and nullable fields, false for the plain bool
            // fields, 0 for the plain int fields, and DateTime's default for TANKA_CHECK.
            if (source != null)
            {
                // The source object goes first and this new instance second, matching the doc
                // comment's naming of the source as the copy origin. Any property the source does
                // not supply keeps the default described above.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
