/*
 * Holds one 内訳 row as a serializable data contract. Every property is a [DataMember] backed by a
 * private field, and its setter stores the new value and calls OnPropertyChanged with the
 * property's own name only when the value differs from the stored one, so assigning an equal value
 * raises nothing. Strings and nullable numbers are compared by value. TEKIYO_LIST, DETAIL_LIST and
 * MitsumoriShousaiDetail are compared by reference, so changing items inside the same collection
 * raises no notification, while assigning a different collection object always does. Instances
 * start empty, can be filled from another object through DataObjectProperty, and can be updated
 * one column at a time by name through SetPropertyValue.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeInf : KUserDataTypeBase
    {
        /// <summary>
        /// 販売価格
        /// </summary>
        [DataMember]
        public decimal? HANBAI_KAKAKU { get { return this._hanbai_kakaku; } set { if (value != this._hanbai_kakaku) { this._hanbai_kakaku = value; this.OnPropertyChanged(nameof(HANBAI_KAKAKU)); } } } private decimal? _hanbai_kakaku;

        /// <summary>
        /// 仕入先発注No
        /// </summary>
        [DataMember]
        public string SIIRESAKI_ORDER_NO { get { return this._siiresaki_order_no; } set { if (value != this._siiresaki_order_no) { this._siiresaki_order_no = value; this.OnPropertyChanged(nameof(SIIRESAKI_ORDER_NO)); } } } private string _siiresaki_order_no;

        /// <summary>
        /// 様式区分
        /// </summary>
        [DataMember]
        public int? YOUSHIKI_KBN { get { return this._youshiki_kbn; } set { if (value != this._youshiki_kbn) { this._youshiki_kbn = value; this.OnPropertyChanged(nameof(YOUSHIKI_KBN)); } } } private int? _youshiki_kbn;

        /// <summary>
        /// 明細フラグ (明細タイプの内訳)
        /// </summary>
        [DataMember]
        public bool MEISAI_FLG { get { return this._meisai_flg; } set { if (value != this._meisai_flg) { this._meisai_flg = value; this.OnPropertyChanged(nameof(MEISAI_FLG)); } } } private bool _meisai_flg;

        /// <summary>
        /// 内訳摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeTekiyo> TEKIYO_LIST { get { return this._tekiyo_list; } set { if (value != this._tekiyo_list) { this._tekiyo_list = value; this.OnPropertyChanged(nameof(TEKIYO_LIST)); } } } private IEnumerable<UdtIOUchiwakeTekiyo> _tekiyo_list;

        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> DETAIL_LIST { get { return this._detail_list; } set { if (value != this._detail_list) { this._detail_list = value; this.OnPropertyChanged(nameof(DETAIL_LIST)); } } } private IEnumerable<UdtIOUchiwakeDetail> _detail_list;

        /// <summary>
        /// 地区コード
        /// </summary>
        [DataMember]
        public string AREA_CD { get { return this._area_cd; } set { if (value != this._area_cd) { this._area_cd = value; this.OnPropertyChanged(nameof(AREA_CD)); } } } private string _area_cd;

        /// <summary>
        /// 内訳ヘッドコード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_HEAD_CD { get { return this._uchiwake_head_cd; } set { if (value != this._uchiwake_head_cd) { this._uchiwake_head_cd = value; this.OnPropertyChanged(nameof(UCHIWAKE_HEAD_CD)); } } } private string _uchiwake_head_cd;

        /// <summary>
        /// 内訳ボディコード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BODY_CD { get { return this._uchiwake_body_cd; } set { if (value != this._uchiwake_body_cd) { this._uchiwake_body_cd = value; this.OnPropertyChanged(nameof(UCHIWAKE_BODY_CD)); } } } private string _uchiwake_body_cd;

        /// <summary>
        /// 内訳ボディ枝番コード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BODY_EDA_CD { get { return this._uchiwake_body_eda_cd; } set { if (value != this._uchiwake_body_eda_cd) { this._uchiwake_body_eda_cd = value; this.OnPropertyChanged(nameof(UCHIWAKE_BODY_EDA_CD)); } } } private string _uchiwake_body_eda_cd;

        /// <summary>
        /// BEFORE仮内訳No
        /// </summary>
        [DataMember]
        public int? BEFORE_KARI_UCHIWAKE_NO { get { return this._before_kari_uchiwake_no; } set { if (value != this._before_kari_uchiwake_no) { this._before_kari_uchiwake_no = value; this.OnPropertyChanged(nameof(BEFORE_KARI_UCHIWAKE_NO)); } } } private int? _before_kari_uchiwake_no;

        /// <summary>
        /// BEFORE内訳No
        /// </summary>
        [DataMember]
        public int? BEFORE_UCHIWAKE_NO { get { return this._before_uchiwake_no; } set { if (value != this._before_uchiwake_no) { this._before_uchiwake_no = value; this.OnPropertyChanged(nameof(BEFORE_UCHIWAKE_NO)); } } } private int? _before_uchiwake_no;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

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
        /// DENPYOID
        /// </summary>
        [DataMember]
        public string DENPYO_ID { get { return this._denpyo_id; } set { if (value != this._denpyo_id) { this._denpyo_id = value; this.OnPropertyChanged(nameof(DENPYO_ID)); } } } private string _denpyo_id;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// GAICHUフラグ
        /// </summary>
        [DataMember]
        public bool? GAICHU_FLG { get { return this._gaichu_flg; } set { if (value != this._gaichu_flg) { this._gaichu_flg = value; this.OnPropertyChanged(nameof(GAICHU_FLG)); } } } private bool? _gaichu_flg;

        /// <summary>
        /// GUIDSEQNo
        /// </summary>
        [DataMember]
        public int? GUID_SEQ_NO { get { return this._guid_seq_no; } set { if (value != this._guid_seq_no) { this._guid_seq_no = value; this.OnPropertyChanged(nameof(GUID_SEQ_NO)); } } } private int? _guid_seq_no;

        /// <summary>
        /// HOKYURTUMUフラグ
        /// </summary>
        [DataMember]
        public bool? HOKYU_RT_UMU_FLG { get { return this._hokyu_rt_umu_flg; } set { if (value != this._hokyu_rt_umu_flg) { this._hokyu_rt_umu_flg = value; this.OnPropertyChanged(nameof(HOKYU_RT_UMU_FLG)); } } } private bool? _hokyu_rt_umu_flg;

        /// <summary>
        /// KAHENキーURIAGEID
        /// </summary>
        [DataMember]
        public string KAHEN_KEY_URIAGE_ID { get { return this._kahen_key_uriage_id; } set { if (value != this._kahen_key_uriage_id) { this._kahen_key_uriage_id = value; this.OnPropertyChanged(nameof(KAHEN_KEY_URIAGE_ID)); } } } private string _kahen_key_uriage_id;

        /// <summary>
        /// KAIPAGEフラグ
        /// </summary>
        [DataMember]
        public bool? KAIPAGE_FLG { get { return this._kaipage_flg; } set { if (value != this._kaipage_flg) { this._kaipage_flg = value; this.OnPropertyChanged(nameof(KAIPAGE_FLG)); } } } private bool? _kaipage_flg;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get { return this._kamoku_nm; } set { if (value != this._kamoku_nm) { this._kamoku_nm = value; this.OnPropertyChanged(nameof(KAMOKU_NM)); } } } private string _kamoku_nm;

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool KANKEIGIRI_FLG { get { return this._kankeigiri_flg; } set { if (value != this._kankeigiri_flg) { this._kankeigiri_flg = value; this.OnPropertyChanged(nameof(KANKEIGIRI_FLG)); } } } private bool _kankeigiri_flg;

        /// <summary>
        /// KARAGYOフラグ
        /// </summary>
        [DataMember]
        public bool? KARAGYO_FLG { get { return this._karagyo_flg; } set { if (value != this._karagyo_flg) { this._karagyo_flg = value; this.OnPropertyChanged(nameof(KARAGYO_FLG)); } } } private bool? _karagyo_flg;

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

        /// <summary>
        /// KEISAN経費区分
        /// </summary>
        [DataMember]
        public int? KEISAN_KEIHI_KBN { get { return this._keisan_keihi_kbn; } set { if (value != this._keisan_keihi_kbn) { this._keisan_keihi_kbn = value; this.OnPropertyChanged(nameof(KEISAN_KEIHI_KBN)); } } } private int? _keisan_keihi_kbn;

        /// <summary>
        /// 計コード
        /// </summary>
        [DataMember]
        public string KEI_CD { get { return this._kei_cd; } set { if (value != this._kei_cd) { this._kei_cd = value; this.OnPropertyChanged(nameof(KEI_CD)); } } } private string _kei_cd;

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get { return this._kei_kbn; } set { if (value != this._kei_kbn) { this._kei_kbn = value; this.OnPropertyChanged(nameof(KEI_KBN)); } } } private int? _kei_kbn;

        /// <summary>
        /// 計区分名称
        /// </summary>
        [DataMember]
        public string KEI_KBN_NM { get { return this._kei_kbn_nm; } set { if (value != this._kei_kbn_nm) { this._kei_kbn_nm = value; this.OnPropertyChanged(nameof(KEI_KBN_NM)); } } } private string _kei_kbn_nm;

        /// <summary>
        /// KIJUNSU
        /// </summary>
        [DataMember]
        public string KIJUN_SU { get { return this._kijun_su; } set { if (value != this._kijun_su) { this._kijun_su = value; this.OnPropertyChanged(nameof(KIJUN_SU)); } } } private string _kijun_su;

        /// <summary>
        /// KIJUNSU表示フラグ
        /// </summary>
        [DataMember]
        public bool KIJUN_SU_DISP_FLG { get { return this._kijun_su_disp_flg; } set { if (value != this._kijun_su_disp_flg) { this._kijun_su_disp_flg = value; this.OnPropertyChanged(nameof(KIJUN_SU_DISP_FLG)); } } } private bool _kijun_su_disp_flg;

        /// <summary>
        /// KIJUNSU単位コード
        /// </summary>
        [DataMember]
        public string KIJUN_SU_TANI_CD { get { return this._kijun_su_tani_cd; } set { if (value != this._kijun_su_tani_cd) { this._kijun_su_tani_cd = value; this.OnPropertyChanged(nameof(KIJUN_SU_TANI_CD)); } } } private string _kijun_su_tani_cd;

        /// <summary>
        /// KIJUNSU単位名称
        /// </summary>
        [DataMember]
        public string KIJUN_SU_TANI_NM { get { return this._kijun_su_tani_nm; } set { if (value != this._kijun_su_tani_nm) { this._kijun_su_tani_nm = value; this.OnPropertyChanged(nameof(KIJUN_SU_TANI_NM)); } } } private string _kijun_su_tani_nm;

        /// <summary>
        /// 金額FMF
        /// </summary>
        [DataMember]
        public string KINGAKU_FM_F { get { return this._kingaku_fm_f; } set { if (value != this._kingaku_fm_f) { this._kingaku_fm_f = value; this.OnPropertyChanged(nameof(KINGAKU_FM_F)); } } } private string _kingaku_fm_f;

        /// <summary>
        /// 金額FMF区分
        /// </summary>
        [DataMember]
        public string KINGAKU_FM_F_KBN { get { return this._kingaku_fm_f_kbn; } set { if (value != this._kingaku_fm_f_kbn) { this._kingaku_fm_f_kbn = value; this.OnPropertyChanged(nameof(KINGAKU_FM_F_KBN)); } } } private string _kingaku_fm_f_kbn;

        /// <summary>
        /// 金額FMI区分
        /// </summary>
        [DataMember]
        public string KINGAKU_FM_I_KBN { get { return this._kingaku_fm_i_kbn; } set { if (value != this._kingaku_fm_i_kbn) { this._kingaku_fm_i_kbn = value; this.OnPropertyChanged(nameof(KINGAKU_FM_I_KBN)); } } } private string _kingaku_fm_i_kbn;

        /// <summary>
        /// 金額FMU区分
        /// </summary>
        [DataMember]
        public string KINGAKU_FM_U_KBN { get { return this._kingaku_fm_u_kbn; } set { if (value != this._kingaku_fm_u_kbn) { this._kingaku_fm_u_kbn = value; this.OnPropertyChanged(nameof(KINGAKU_FM_U_KBN)); } } } private string _kingaku_fm_u_kbn;

        /// <summary>
        /// KYOURYOKUGYOUSHA名称
        /// </summary>
        [DataMember]
        public string KYOURYOKU_GYOUSHA_NM { get { return this._kyouryoku_gyousha_nm; } set { if (value != this._kyouryoku_gyousha_nm) { this._kyouryoku_gyousha_nm = value; this.OnPropertyChanged(nameof(KYOURYOKU_GYOUSHA_NM)); } } } private string _kyouryoku_gyousha_nm;

        /// <summary>
        /// KYOURYOKUGYOUSHANo
        /// </summary>
        [DataMember]
        public int? KYOURYOKU_GYOUSHA_NO { get { return this._kyouryoku_gyousha_no; } set { if (value != this._kyouryoku_gyousha_no) { this._kyouryoku_gyousha_no = value; this.OnPropertyChanged(nameof(KYOURYOKU_GYOUSHA_NO)); } } } private int? _kyouryoku_gyousha_no;

        /// <summary>
        /// レベルNo
        /// </summary>
        [DataMember]
        public int LEVEL_NO { get { return this._level_no; } set { if (value != this._level_no) { this._level_no = value; this.OnPropertyChanged(nameof(LEVEL_NO)); } } } private int _level_no;

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get { return this._login_id; } set { if (value != this._login_id) { this._login_id = value; this.OnPropertyChanged(nameof(LOGIN_ID)); } } } private string _login_id;

        /// <summary>
        /// 明細ID
        /// </summary>
        [DataMember]
        public string MEISAI_ID { get { return this._meisai_id; } set { if (value != this._meisai_id) { this._meisai_id = value; this.OnPropertyChanged(nameof(MEISAI_ID)); } } } private string _meisai_id;

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get { return this._meisai_no; } set { if (value != this._meisai_no) { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); } } } private long? _meisai_no;

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public string MITSUMORI_NO { get { return this._mitsumori_no; } set { if (value != this._mitsumori_no) { this._mitsumori_no = value; this.OnPropertyChanged(nameof(MITSUMORI_NO)); } } } private string _mitsumori_no;

        /// <summary>
        /// 見積種別
        /// </summary>
        [DataMember]
        public string MITSUMORI_SHUBETSU { get { return this._mitsumori_shubetsu; } set { if (value != this._mitsumori_shubetsu) { this._mitsumori_shubetsu = value; this.OnPropertyChanged(nameof(MITSUMORI_SHUBETSU)); } } } private string _mitsumori_shubetsu;

        /// <summary>
        /// MOTO
        /// </summary>
        [DataMember]
        public int MOTO { get { return this._moto; } set { if (value != this._moto) { this._moto = value; this.OnPropertyChanged(nameof(MOTO)); } } } private int _moto;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// MainChuKomoku一覧
        /// </summary>
        [DataMember]
        public string MainChuKomokuList { get { return this._mainChuKomokuList; } set { if (value != this._mainChuKomokuList) { this._mainChuKomokuList = value; this.OnPropertyChanged(nameof(MainChuKomokuList)); } } } private string _mainChuKomokuList;

        /// <summary>
        /// 見積ShousaiDetail
        /// </summary>
        [DataMember]
        public List<DObjMitsumoriShousaiDetail> MitsumoriShousaiDetail { get { return this._mitsumoriShousaiDetail; } set { if (value != this._mitsumoriShousaiDetail) { this._mitsumoriShousaiDetail = value; this.OnPropertyChanged(nameof(MitsumoriShousaiDetail)); } } } private List<DObjMitsumoriShousaiDetail> _mitsumoriShousaiDetail;

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI { get { return this._nobeyuka_menseki; } set { if (value != this._nobeyuka_menseki) { this._nobeyuka_menseki = value; this.OnPropertyChanged(nameof(NOBEYUKA_MENSEKI)); } } } private decimal? _nobeyuka_menseki;

        /// <summary>
        /// OYAKAMOKUSARYO
        /// </summary>
        [DataMember]
        public string OYAKAMOKU_SARYO { get { return this._oyakamoku_saryo; } set { if (value != this._oyakamoku_saryo) { this._oyakamoku_saryo = value; this.OnPropertyChanged(nameof(OYAKAMOKU_SARYO)); } } } private string _oyakamoku_saryo;

        /// <summary>
        /// 親仮内訳No
        /// </summary>
        [DataMember]
        public long? OYA_KARI_UCHIWAKE_NO { get { return this._oya_kari_uchiwake_no; } set { if (value != this._oya_kari_uchiwake_no) { this._oya_kari_uchiwake_no = value; this.OnPropertyChanged(nameof(OYA_KARI_UCHIWAKE_NO)); } } } private long? _oya_kari_uchiwake_no;

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get { return this._oya_uchiwake_no; } set { if (value != this._oya_uchiwake_no) { this._oya_uchiwake_no = value; this.OnPropertyChanged(nameof(OYA_UCHIWAKE_NO)); } } } private long? _oya_uchiwake_no;

        /// <summary>
        /// PRINTAUTOKIGOSKIPフラグ
        /// </summary>
        [DataMember]
        public bool? PRINT_AUTOKIGO_SKIP_FLG { get { return this._print_autokigo_skip_flg; } set { if (value != this._print_autokigo_skip_flg) { this._print_autokigo_skip_flg = value; this.OnPropertyChanged(nameof(PRINT_AUTOKIGO_SKIP_FLG)); } } } private bool? _print_autokigo_skip_flg;

        /// <summary>
        /// PRTKINTOWARI区分
        /// </summary>
        [DataMember]
        public string PRT_KINTOWARI_KBN { get { return this._prt_kintowari_kbn; } set { if (value != this._prt_kintowari_kbn) { this._prt_kintowari_kbn = value; this.OnPropertyChanged(nameof(PRT_KINTOWARI_KBN)); } } } private string _prt_kintowari_kbn;

        /// <summary>
        /// REMARK摘要
        /// </summary>
        [DataMember]
        public string REMARK_TEKIYO { get { return this._remark_tekiyo; } set { if (value != this._remark_tekiyo) { this._remark_tekiyo = value; this.OnPropertyChanged(nameof(REMARK_TEKIYO)); } } } private string _remark_tekiyo;

        /// <summary>
        /// 労務単価RT
        /// </summary>
        [DataMember]
        public decimal? ROMU_TANKA_RT { get { return this._romu_tanka_rt; } set { if (value != this._romu_tanka_rt) { this._romu_tanka_rt = value; this.OnPropertyChanged(nameof(ROMU_TANKA_RT)); } } } private decimal? _romu_tanka_rt;

        /// <summary>
        /// 労務TEHAI区分
        /// </summary>
        [DataMember]
        public string ROMU_TEHAI_KBN { get { return this._romu_tehai_kbn; } set { if (value != this._romu_tehai_kbn) { this._romu_tehai_kbn = value; this.OnPropertyChanged(nameof(ROMU_TEHAI_KBN)); } } } private string _romu_tehai_kbn;

        /// <summary>
        /// SAGAKU
        /// </summary>
        [DataMember]
        public decimal? SAGAKU { get { return this._sagaku; } set { if (value != this._sagaku) { this._sagaku = value; this.OnPropertyChanged(nameof(SAGAKU)); } } } private decimal? _sagaku;

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get { return this._saimoku_cd; } set { if (value != this._saimoku_cd) { this._saimoku_cd = value; this.OnPropertyChanged(nameof(SAIMOKU_CD)); } } } private string _saimoku_cd;

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_NM { get { return this._saimoku_nm; } set { if (value != this._saimoku_nm) { this._saimoku_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_NM)); } } } private string _saimoku_nm;

        /// <summary>
        /// SAIHIHYOJIフラグ
        /// </summary>
        [DataMember]
        public bool? SAI_HIHYOJI_FLG { get { return this._sai_hihyoji_flg; } set { if (value != this._sai_hihyoji_flg) { this._sai_hihyoji_flg = value; this.OnPropertyChanged(nameof(SAI_HIHYOJI_FLG)); } } } private bool? _sai_hihyoji_flg;

        /// <summary>
        /// SEKOOPコード
        /// </summary>
        [DataMember]
        public string SEKO_OP_CD { get { return this._seko_op_cd; } set { if (value != this._seko_op_cd) { this._seko_op_cd = value; this.OnPropertyChanged(nameof(SEKO_OP_CD)); } } } private string _seko_op_cd;

        /// <summary>
        /// SHOHIZEIフラグ
        /// </summary>
        [DataMember]
        public bool? SHOHIZEI_FLG { get { return this._shohizei_flg; } set { if (value != this._shohizei_flg) { this._shohizei_flg = value; this.OnPropertyChanged(nameof(SHOHIZEI_FLG)); } } } private bool? _shohizei_flg;

        /// <summary>
        /// 集計範囲
        /// </summary>
        [DataMember]
        public string SHUKEI_HANI { get { return this._shukei_hani; } set { if (value != this._shukei_hani) { this._shukei_hani = value; this.OnPropertyChanged(nameof(SHUKEI_HANI)); } } } private string _shukei_hani;

        /// <summary>
        /// 集計区分
        /// </summary>
        [DataMember]
        public string SHUKEI_KBN { get { return this._shukei_kbn; } set { if (value != this._shukei_kbn) { this._shukei_kbn = value; this.OnPropertyChanged(nameof(SHUKEI_KBN)); } } } private string _shukei_kbn;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM { get { return this._shumoku_nm; } set { if (value != this._shumoku_nm) { this._shumoku_nm = value; this.OnPropertyChanged(nameof(SHUMOKU_NM)); } } } private string _shumoku_nm;

        /// <summary>
        /// SLEEVEUMUフラグ
        /// </summary>
        [DataMember]
        public bool? SLEEVE_UMU_FLG { get { return this._sleeve_umu_flg; } set { if (value != this._sleeve_umu_flg) { this._sleeve_umu_flg = value; this.OnPropertyChanged(nameof(SLEEVE_UMU_FLG)); } } } private bool? _sleeve_umu_flg;

        /// <summary>
        /// SUCHI1
        /// </summary>
        [DataMember]
        public decimal? SUCHI_1 { get { return this._suchi_1; } set { if (value != this._suchi_1) { this._suchi_1 = value; this.OnPropertyChanged(nameof(SUCHI_1)); } } } private decimal? _suchi_1;

        /// <summary>
        /// SUCHI2
        /// </summary>
        [DataMember]
        public decimal? SUCHI_2 { get { return this._suchi_2; } set { if (value != this._suchi_2) { this._suchi_2 = value; this.OnPropertyChanged(nameof(SUCHI_2)); } } } private decimal? _suchi_2;

        /// <summary>
        /// SUCHI3
        /// </summary>
        [DataMember]
        public decimal? SUCHI_3 { get { return this._suchi_3; } set { if (value != this._suchi_3) { this._suchi_3 = value; this.OnPropertyChanged(nameof(SUCHI_3)); } } } private decimal? _suchi_3;

        /// <summary>
        /// SUCHI4
        /// </summary>
        [DataMember]
        public decimal? SUCHI_4 { get { return this._suchi_4; } set { if (value != this._suchi_4) { this._suchi_4 = value; this.OnPropertyChanged(nameof(SUCHI_4)); } } } private decimal? _suchi_4;

        /// <summary>
        /// SUCHI5
        /// </summary>
        [DataMember]
        public decimal? SUCHI_5 { get { return this._suchi_5; } set { if (value != this._suchi_5) { this._suchi_5 = value; this.OnPropertyChanged(nameof(SUCHI_5)); } } } private decimal? _suchi_5;

        /// <summary>
        /// 数量KETA区分
        /// </summary>
        [DataMember]
        public int? SURYO_KETA_KBN { get { return this._suryo_keta_kbn; } set { if (value != this._suryo_keta_kbn) { this._suryo_keta_kbn = value; this.OnPropertyChanged(nameof(SURYO_KETA_KBN)); } } } private int? _suryo_keta_kbn;

        /// <summary>
        /// SYOKEI区分
        /// </summary>
        [DataMember]
        public int? SYOKEI_KBN { get { return this._syokei_kbn; } set { if (value != this._syokei_kbn) { this._syokei_kbn = value; this.OnPropertyChanged(nameof(SYOKEI_KBN)); } } } private int? _syokei_kbn;

        /// <summary>
        /// Seq
        /// </summary>
        [DataMember]
        public string Seq { get { return this._seq; } set { if (value != this._seq) { this._seq = value; this.OnPropertyChanged(nameof(Seq)); } } } private string _seq;

        /// <summary>
        /// SynoMex
        /// </summary>
        [DataMember]
        public string SynoMex { get { return this._synoMex; } set { if (value != this._synoMex) { this._synoMex = value; this.OnPropertyChanged(nameof(SynoMex)); } } } private string _synoMex;

        /// <summary>
        /// 単価SEQ
        /// </summary>
        [DataMember]
        public decimal? TANKA_SEQ { get { return this._tanka_seq; } set { if (value != this._tanka_seq) { this._tanka_seq = value; this.OnPropertyChanged(nameof(TANKA_SEQ)); } } } private decimal? _tanka_seq;

        /// <summary>
        /// 内訳BANGO
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BANGO { get { return this._uchiwake_bango; } set { if (value != this._uchiwake_bango) { this._uchiwake_bango = value; this.OnPropertyChanged(nameof(UCHIWAKE_BANGO)); } } } private string _uchiwake_bango;

        /// <summary>
        /// 内訳COMMENT
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT { get { return this._uchiwake_comment; } set { if (value != this._uchiwake_comment) { this._uchiwake_comment = value; this.OnPropertyChanged(nameof(UCHIWAKE_COMMENT)); } } } private string _uchiwake_comment;

        /// <summary>
        /// 内訳COMMENT2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT_2 { get { return this._uchiwake_comment_2; } set { if (value != this._uchiwake_comment_2) { this._uchiwake_comment_2 = value; this.OnPropertyChanged(nameof(UCHIWAKE_COMMENT_2)); } } } private string _uchiwake_comment_2;

        /// <summary>
        /// 内訳COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_COMMENT_COLOR { get { return this._uchiwake_comment_color; } set { if (value != this._uchiwake_comment_color) { this._uchiwake_comment_color = value; this.OnPropertyChanged(nameof(UCHIWAKE_COMMENT_COLOR)); } } } private int? _uchiwake_comment_color;

        /// <summary>
        /// 内訳COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_COMMENT_COLOR_2 { get { return this._uchiwake_comment_color_2; } set { if (value != this._uchiwake_comment_color_2) { this._uchiwake_comment_color_2 = value; this.OnPropertyChanged(nameof(UCHIWAKE_COMMENT_COLOR_2)); } } } private int? _uchiwake_comment_color_2;

        /// <summary>
        /// 内訳ID
        /// </summary>
        [DataMember]
        public string UCHIWAKE_ID { get { return this._uchiwake_id; } set { if (value != this._uchiwake_id) { this._uchiwake_id = value; this.OnPropertyChanged(nameof(UCHIWAKE_ID)); } } } private string _uchiwake_id;

        /// <summary>
        /// 内訳KEISAN区分
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KEISAN_KBN { get { return this._uchiwake_keisan_kbn; } set { if (value != this._uchiwake_keisan_kbn) { this._uchiwake_keisan_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_KEISAN_KBN)); } } } private string _uchiwake_keisan_kbn;

        /// <summary>
        /// 内訳KIN端数調整コード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KIN_HASU_CHOSEI_CD { get { return this._uchiwake_kin_hasu_chosei_cd; } set { if (value != this._uchiwake_kin_hasu_chosei_cd) { this._uchiwake_kin_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(UCHIWAKE_KIN_HASU_CHOSEI_CD)); } } } private string _uchiwake_kin_hasu_chosei_cd;

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get { return this._uchiwake_nm; } set { if (value != this._uchiwake_nm) { this._uchiwake_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM)); } } } private string _uchiwake_nm;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// 内訳SEQ
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SEQ { get { return this._uchiwake_seq; } set { if (value != this._uchiwake_seq) { this._uchiwake_seq = value; this.OnPropertyChanged(nameof(UCHIWAKE_SEQ)); } } } private int? _uchiwake_seq;

        /// <summary>
        /// 内訳SHIWAKE1
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHIWAKE_1 { get { return this._uchiwake_shiwake_1; } set { if (value != this._uchiwake_shiwake_1) { this._uchiwake_shiwake_1 = value; this.OnPropertyChanged(nameof(UCHIWAKE_SHIWAKE_1)); } } } private string _uchiwake_shiwake_1;

        /// <summary>
        /// 内訳SHIWAKE2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHIWAKE_2 { get { return this._uchiwake_shiwake_2; } set { if (value != this._uchiwake_shiwake_2) { this._uchiwake_shiwake_2 = value; this.OnPropertyChanged(nameof(UCHIWAKE_SHIWAKE_2)); } } } private string _uchiwake_shiwake_2;

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SHUBETSU_KBN { get { return this._uchiwake_shubetsu_kbn; } set { if (value != this._uchiwake_shubetsu_kbn) { this._uchiwake_shubetsu_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SHUBETSU_KBN)); } } } private int? _uchiwake_shubetsu_kbn;

        /// <summary>
        /// 内訳種別区分名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHUBETSU_KBN_NM { get { return this._uchiwake_shubetsu_kbn_nm; } set { if (value != this._uchiwake_shubetsu_kbn_nm) { this._uchiwake_shubetsu_kbn_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_SHUBETSU_KBN_NM)); } } } private string _uchiwake_shubetsu_kbn_nm;

        /// <summary>
        /// 内訳SUMARUME区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_MARUME_KBN { get { return this._uchiwake_su_marume_kbn; } set { if (value != this._uchiwake_su_marume_kbn) { this._uchiwake_su_marume_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_MARUME_KBN)); } } } private int? _uchiwake_su_marume_kbn;

        /// <summary>
        /// 内訳SUMARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN { get { return this._uchiwake_su_marume_shosu_keta_kbn; } set { if (value != this._uchiwake_su_marume_shosu_keta_kbn) { this._uchiwake_su_marume_shosu_keta_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN)); } } } private int? _uchiwake_su_marume_shosu_keta_kbn;

        /// <summary>
        /// 内訳TN端数調整コード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_HASU_CHOSEI_CD { get { return this._uchiwake_tn_hasu_chosei_cd; } set { if (value != this._uchiwake_tn_hasu_chosei_cd) { this._uchiwake_tn_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN_HASU_CHOSEI_CD)); } } } private string _uchiwake_tn_hasu_chosei_cd;

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_ZOKUSEI_KBN { get { return this._uchiwake_zokusei_kbn; } set { if (value != this._uchiwake_zokusei_kbn) { this._uchiwake_zokusei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_ZOKUSEI_KBN)); } } } private int? _uchiwake_zokusei_kbn;

        /// <summary>
        /// 内訳ZOKUSEI区分名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_ZOKUSEI_KBN_NM { get { return this._uchiwake_zokusei_kbn_nm; } set { if (value != this._uchiwake_zokusei_kbn_nm) { this._uchiwake_zokusei_kbn_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_ZOKUSEI_KBN_NM)); } } } private string _uchiwake_zokusei_kbn_nm;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private string _update_dt;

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
        /// ユーザーCODE1TXT
        /// </summary>
        [DataMember]
        public string USER_CODE1_TXT { get { return this._user_code1_txt; } set { if (value != this._user_code1_txt) { this._user_code1_txt = value; this.OnPropertyChanged(nameof(USER_CODE1_TXT)); } } } private string _user_code1_txt;

        /// <summary>
        /// ユーザーCODE2TXT
        /// </summary>
        [DataMember]
        public string USER_CODE2_TXT { get { return this._user_code2_txt; } set { if (value != this._user_code2_txt) { this._user_code2_txt = value; this.OnPropertyChanged(nameof(USER_CODE2_TXT)); } } } private string _user_code2_txt;

        /// <summary>
        /// ユーザーCODE3TXT
        /// </summary>
        [DataMember]
        public string USER_CODE3_TXT { get { return this._user_code3_txt; } set { if (value != this._user_code3_txt) { this._user_code3_txt = value; this.OnPropertyChanged(nameof(USER_CODE3_TXT)); } } } private string _user_code3_txt;

        /// <summary>
        /// ユーザーCODE4TXT
        /// </summary>
        [DataMember]
        public string USER_CODE4_TXT { get { return this._user_code4_txt; } set { if (value != this._user_code4_txt) { this._user_code4_txt = value; this.OnPropertyChanged(nameof(USER_CODE4_TXT)); } } } private string _user_code4_txt;

        /// <summary>
        /// ユーザーCODE5TXT
        /// </summary>
        [DataMember]
        public string USER_CODE5_TXT { get { return this._user_code5_txt; } set { if (value != this._user_code5_txt) { this._user_code5_txt = value; this.OnPropertyChanged(nameof(USER_CODE5_TXT)); } } } private string _user_code5_txt;

        /// <summary>
        /// 内訳DetailEdit
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail UchiwakeDetailEdit { get { return this._uchiwakeDetailEdit; } set { if (value != this._uchiwakeDetailEdit) { this._uchiwakeDetailEdit = value; this.OnPropertyChanged(nameof(UchiwakeDetailEdit)); } } } private UdtIOUchiwakeDetail _uchiwakeDetailEdit;

        /// <summary>
        /// 内訳Information
        /// </summary>
        [DataMember]
        public DObjUchiwakeRec UchiwakeInformation { get { return this._uchiwakeInformation; } set { if (value != this._uchiwakeInformation) { this._uchiwakeInformation = value; this.OnPropertyChanged(nameof(UchiwakeInformation)); } } } private DObjUchiwakeRec _uchiwakeInformation;

        /// <summary>
        /// VIRTUAL行フラグ
        /// </summary>
        [DataMember]
        public bool? VIRTUAL_ROW_FLG { get { return this._virtual_row_flg; } set { if (value != this._virtual_row_flg) { this._virtual_row_flg = value; this.OnPropertyChanged(nameof(VIRTUAL_ROW_FLG)); } } } private bool? _virtual_row_flg;

        /// <summary>
        /// YOBI2
        /// </summary>
        [DataMember]
        public string YOBI_2 { get { return this._yobi_2; } set { if (value != this._yobi_2) { this._yobi_2 = value; this.OnPropertyChanged(nameof(YOBI_2)); } } } private string _yobi_2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOUchiwakeInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeInf(object source)
        {
            // A null source is skipped without error. The object then stays exactly as the
            // parameterless constructor leaves it: reference and nullable properties are null,
            // MEISAI_FLG, KANKEIGIRI_FLG and KIJUN_SU_DISP_FLG are false, and LEVEL_NO and MOTO
            // are zero, since no field has an initializer.
            if (source != null)
            {
                // Source is passed first and this second, so this instance is the one written to.
                // Because source is typed as object, any object can be handed in, and which of its
                // members reach this instance is decided inside DataObjectProperty.CopyProperties.
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 名前で示すプロパティに入力値を設定します。
        /// </summary>
        /// <param name="propertyName">プロパティ名（列名）</param>
        /// <param name="value">入力値</param>
        /// <returns>設定前の値の文字列</returns>
        public string SetPropertyValue(string propertyName, string value)
        {
            // The property is chosen by name at run time and value arrives as raw text. Finding
            // the property, turning the text into that property's type and assigning it all happen
            // inside DataObjectProperty.SetValue, and whatever that call returns is kept as
            // before.
            object before = DataObjectProperty.SetValue(this, propertyName, value);
            // A null previous value is returned as null rather than an empty string, so an unset
            // field stays distinguishable from one holding empty text. Any other value goes
            // through its own ToString, so a previous LEVEL_NO of 3 comes back as "3" and a
            // previous MEISAI_FLG of true comes back as "True".
            return before == null ? null : before.ToString();
        }
    }
}
