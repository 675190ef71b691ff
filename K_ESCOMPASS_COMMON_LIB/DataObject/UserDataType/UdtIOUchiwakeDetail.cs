/*
 * Holds one detail row as a serializable data contract, split over partial declarations that add
 * the rank, state-name, memo, monitoring and attribute members. Each property keeps a private
 * backing field, and its setter stores the value and calls OnPropertyChanged with the property
 * name only when `!=` reports a difference, so setting an equal value leaves the field untouched
 * and raises nothing. Strings compare by content, and nullable values compare with lifted
 * operators, so null replacing null is ignored. Collection members compare by reference, so
 * changing the items of the list already assigned raises no notification. Decimals compare by
 * value, so setting 1.00m over a stored 1.0m keeps 1.0m.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳Detail
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件ID
        /// </summary>
        [DataMember]
        public string BUKEN_ID { get { return this._buken_id; } set { if (value != this._buken_id) { this._buken_id = value; this.OnPropertyChanged(nameof(BUKEN_ID)); } } } private string _buken_id;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// COST区分
        /// </summary>
        [DataMember]
        public string COST_KBN { get { return this._cost_kbn; } set { if (value != this._cost_kbn) { this._cost_kbn = value; this.OnPropertyChanged(nameof(COST_KBN)); } } } private string _cost_kbn;

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime? CREATE_DT { get { return this._create_dt; } set { if (value != this._create_dt) { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } } private DateTime? _create_dt;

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
        /// DETAIL区分
        /// </summary>
        [DataMember]
        public int DETAIL_KBN { get { return this._detail_kbn; } set { if (value != this._detail_kbn) { this._detail_kbn = value; this.OnPropertyChanged(nameof(DETAIL_KBN)); } } } private int _detail_kbn;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// Display一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> DisplayList { get { return this._displayList; } set { if (value != this._displayList) { this._displayList = value; this.OnPropertyChanged(nameof(DisplayList)); } } } private IEnumerable<UdtIOUchiwakeDetail> _displayList;

        /// <summary>
        /// GUIDSEQNo
        /// </summary>
        [DataMember]
        public int? GUID_SEQ_NO { get { return this._guid_seq_no; } set { if (value != this._guid_seq_no) { this._guid_seq_no = value; this.OnPropertyChanged(nameof(GUID_SEQ_NO)); } } } private int? _guid_seq_no;

        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get { return this._gyo_no; } set { if (value != this._gyo_no) { this._gyo_no = value; this.OnPropertyChanged(nameof(GYO_NO)); } } } private int? _gyo_no;

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG { get { return this._haijo_flg; } set { if (value != this._haijo_flg) { this._haijo_flg = value; this.OnPropertyChanged(nameof(HAIJO_FLG)); } } } private bool? _haijo_flg;

        /// <summary>
        /// HANBAI管理区分
        /// </summary>
        [DataMember]
        public string HANBAI_KANRI_KBN { get { return this._hanbai_kanri_kbn; } set { if (value != this._hanbai_kanri_kbn) { this._hanbai_kanri_kbn = value; this.OnPropertyChanged(nameof(HANBAI_KANRI_KBN)); } } } private string _hanbai_kanri_kbn;

        /// <summary>
        /// 品名BLOCK区分
        /// </summary>
        [DataMember]
        public string HINMEI_BLOCK_KBN { get { return this._hinmei_block_kbn; } set { if (value != this._hinmei_block_kbn) { this._hinmei_block_kbn = value; this.OnPropertyChanged(nameof(HINMEI_BLOCK_KBN)); } } } private string _hinmei_block_kbn;

        /// <summary>
        /// JUZOKUGYOSU
        /// </summary>
        [DataMember]
        public int JUZOKU_GYOSU { get { return this._juzoku_gyosu; } set { if (value != this._juzoku_gyosu) { this._juzoku_gyosu = value; this.OnPropertyChanged(nameof(JUZOKU_GYOSU)); } } } private int _juzoku_gyosu;

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool? KANKEIGIRI_FLG { get { return this._kankeigiri_flg; } set { if (value != this._kankeigiri_flg) { this._kankeigiri_flg = value; this.OnPropertyChanged(nameof(KANKEIGIRI_FLG)); } } } private bool? _kankeigiri_flg;

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

        /// <summary>
        /// KEISAN経費RT
        /// </summary>
        [DataMember]
        public decimal? KEISAN_KEIHI_RT { get { return this._keisan_keihi_rt; } set { if (value != this._keisan_keihi_rt) { this._keisan_keihi_rt = value; this.OnPropertyChanged(nameof(KEISAN_KEIHI_RT)); } } } private decimal? _keisan_keihi_rt;

        /// <summary>
        /// キーNARABIJUN
        /// </summary>
        [DataMember]
        public string KEY_NARABIJUN { get { return this._key_narabijun; } set { if (value != this._key_narabijun) { this._key_narabijun = value; this.OnPropertyChanged(nameof(KEY_NARABIJUN)); } } } private string _key_narabijun;

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get { return this._kigo_nm; } set { if (value != this._kigo_nm) { this._kigo_nm = value; this.OnPropertyChanged(nameof(KIGO_NM)); } } } private string _kigo_nm;

        /// <summary>
        /// KIHON内訳No
        /// </summary>
        [DataMember]
        public long? KIHON_UCHIWAKE_NO { get { return this._kihon_uchiwake_no; } set { if (value != this._kihon_uchiwake_no) { this._kihon_uchiwake_no = value; this.OnPropertyChanged(nameof(KIHON_UCHIWAKE_NO)); } } } private long? _kihon_uchiwake_no;

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int? LINE_NO { get { return this._line_no; } set { if (value != this._line_no) { this._line_no = value; this.OnPropertyChanged(nameof(LINE_NO)); } } } private int? _line_no;

        /// <summary>
        /// MOKUHYOKG
        /// </summary>
        [DataMember]
        public decimal? MOKUHYO_KG { get { return this._mokuhyo_kg; } set { if (value != this._mokuhyo_kg) { this._mokuhyo_kg = value; this.OnPropertyChanged(nameof(MOKUHYO_KG)); } } } private decimal? _mokuhyo_kg;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// MSPID
        /// </summary>
        [DataMember]
        public string MSP_ID { get { return this._msp_id; } set { if (value != this._msp_id) { this._msp_id = value; this.OnPropertyChanged(nameof(MSP_ID)); } } } private string _msp_id;

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get { return this._nebiki_kg; } set { if (value != this._nebiki_kg) { this._nebiki_kg = value; this.OnPropertyChanged(nameof(NEBIKI_KG)); } } } private decimal? _nebiki_kg;

        /// <summary>
        /// NENDO
        /// </summary>
        [DataMember]
        public string NENDO { get { return this._nendo; } set { if (value != this._nendo) { this._nendo = value; this.OnPropertyChanged(nameof(NENDO)); } } } private string _nendo;

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get { return this._name; } set { if (value != this._name) { this._name = value; this.OnPropertyChanged(nameof(Name)); } } } private string _name;

        /// <summary>
        /// READURI原価区分
        /// </summary>
        [DataMember]
        public string READ_URI_GENKA_KBN { get { return this._read_uri_genka_kbn; } set { if (value != this._read_uri_genka_kbn) { this._read_uri_genka_kbn = value; this.OnPropertyChanged(nameof(READ_URI_GENKA_KBN)); } } } private string _read_uri_genka_kbn;

        /// <summary>
        /// REF仮内訳No
        /// </summary>
        [DataMember]
        public long? REF_KARI_UCHIWAKE_NO { get { return this._ref_kari_uchiwake_no; } set { if (value != this._ref_kari_uchiwake_no) { this._ref_kari_uchiwake_no = value; this.OnPropertyChanged(nameof(REF_KARI_UCHIWAKE_NO)); } } } private long? _ref_kari_uchiwake_no;

        /// <summary>
        /// REF内訳No
        /// </summary>
        [DataMember]
        public long? REF_UCHIWAKE_NO { get { return this._ref_uchiwake_no; } set { if (value != this._ref_uchiwake_no) { this._ref_uchiwake_no = value; this.OnPropertyChanged(nameof(REF_UCHIWAKE_NO)); } } } private long? _ref_uchiwake_no;

        /// <summary>
        /// 下SUMKG
        /// </summary>
        [DataMember]
        public decimal? SHITA_SUM_KG { get { return this._shita_sum_kg; } set { if (value != this._shita_sum_kg) { this._shita_sum_kg = value; this.OnPropertyChanged(nameof(SHITA_SUM_KG)); } } } private decimal? _shita_sum_kg;

        /// <summary>
        /// SU変更RT
        /// </summary>
        [DataMember]
        public decimal? SU_HENKO_RT { get { return this._su_henko_rt; } set { if (value != this._su_henko_rt) { this._su_henko_rt = value; this.OnPropertyChanged(nameof(SU_HENKO_RT)); } } } private decimal? _su_henko_rt;

        /// <summary>
        /// SU変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? SU_HENKO_SENTAKU_FLG { get { return this._su_henko_sentaku_flg; } set { if (value != this._su_henko_sentaku_flg) { this._su_henko_sentaku_flg = value; this.OnPropertyChanged(nameof(SU_HENKO_SENTAKU_FLG)); } } } private bool? _su_henko_sentaku_flg;

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get { return this._tani_cd; } set { if (value != this._tani_cd) { this._tani_cd = value; this.OnPropertyChanged(nameof(TANI_CD)); } } } private string _tani_cd;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get { return this._tani_nm; } set { if (value != this._tani_nm) { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); } } } private string _tani_nm;

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_KAISHI_KBN { get { return this._tekiyo_kaishi_kbn; } set { if (value != this._tekiyo_kaishi_kbn) { this._tekiyo_kaishi_kbn = value; this.OnPropertyChanged(nameof(TEKIYO_KAISHI_KBN)); } } } private int? _tekiyo_kaishi_kbn;

        /// <summary>
        /// TN変更RT
        /// </summary>
        [DataMember]
        public decimal? TN_HENKO_RT { get { return this._tn_henko_rt; } set { if (value != this._tn_henko_rt) { this._tn_henko_rt = value; this.OnPropertyChanged(nameof(TN_HENKO_RT)); } } } private decimal? _tn_henko_rt;

        /// <summary>
        /// TN変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? TN_HENKO_SENTAKU_FLG { get { return this._tn_henko_sentaku_flg; } set { if (value != this._tn_henko_sentaku_flg) { this._tn_henko_sentaku_flg = value; this.OnPropertyChanged(nameof(TN_HENKO_SENTAKU_FLG)); } } } private bool? _tn_henko_sentaku_flg;

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get { return this._uchiwake_biko; } set { if (value != this._uchiwake_biko) { this._uchiwake_biko = value; this.OnPropertyChanged(nameof(UCHIWAKE_BIKO)); } } } private string _uchiwake_biko;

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
        /// 内訳DETAILNo
        /// </summary>
        [DataMember]
        public int UCHIWAKE_DETAIL_NO { get { return this._uchiwake_detail_no; } set { if (value != this._uchiwake_detail_no) { this._uchiwake_detail_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_DETAIL_NO)); } } } private int _uchiwake_detail_no;

        /// <summary>
        /// 内訳KAISONo
        /// </summary>
        [DataMember]
        public int UCHIWAKE_KAISO_NO { get { return this._uchiwake_kaiso_no; } set { if (value != this._uchiwake_kaiso_no) { this._uchiwake_kaiso_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_KAISO_NO)); } } } private int _uchiwake_kaiso_no;

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG { get { return this._uchiwake_kg; } set { if (value != this._uchiwake_kg) { this._uchiwake_kg = value; this.OnPropertyChanged(nameof(UCHIWAKE_KG)); } } } private decimal? _uchiwake_kg;

        /// <summary>
        /// 内訳KINUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIN_UCHI_KBN { get { return this._uchiwake_kin_uchi_kbn; } set { if (value != this._uchiwake_kin_uchi_kbn) { this._uchiwake_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_KIN_UCHI_KBN)); } } } private int? _uchiwake_kin_uchi_kbn;

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get { return this._uchiwake_nm; } set { if (value != this._uchiwake_nm) { this._uchiwake_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM)); } } } private string _uchiwake_nm;

        /// <summary>
        /// 内訳名称RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NM_RENDO_MOTO_TEI_KBN { get { return this._uchiwake_nm_rendo_moto_tei_kbn; } set { if (value != this._uchiwake_nm_rendo_moto_tei_kbn) { this._uchiwake_nm_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM_RENDO_MOTO_TEI_KBN)); } } } private int? _uchiwake_nm_rendo_moto_tei_kbn;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// 内訳種別区分名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHUBETSU_KBN_NM { get { return this._uchiwake_shubetsu_kbn_nm; } set { if (value != this._uchiwake_shubetsu_kbn_nm) { this._uchiwake_shubetsu_kbn_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_SHUBETSU_KBN_NM)); } } } private string _uchiwake_shubetsu_kbn_nm;

        /// <summary>
        /// 内訳SU
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU { get { return this._uchiwake_su; } set { if (value != this._uchiwake_su) { this._uchiwake_su = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU)); } } } private decimal? _uchiwake_su;

        /// <summary>
        /// 内訳SUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_KEISANSHIKI { get { return this._uchiwake_su_keisanshiki; } set { if (value != this._uchiwake_su_keisanshiki) { this._uchiwake_su_keisanshiki = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_KEISANSHIKI)); } } } private string _uchiwake_su_keisanshiki;

        /// <summary>
        /// 内訳SURENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_RENDO_MOTO_TEI_KBN { get { return this._uchiwake_su_rendo_moto_tei_kbn; } set { if (value != this._uchiwake_su_rendo_moto_tei_kbn) { this._uchiwake_su_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_RENDO_MOTO_TEI_KBN)); } } } private int? _uchiwake_su_rendo_moto_tei_kbn;

        /// <summary>
        /// 内訳SURT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU_RT { get { return this._uchiwake_su_rt; } set { if (value != this._uchiwake_su_rt) { this._uchiwake_su_rt = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_RT)); } } } private decimal? _uchiwake_su_rt;

        /// <summary>
        /// 内訳SUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_SHOSU_KETA { get { return this._uchiwake_su_shosu_keta; } set { if (value != this._uchiwake_su_shosu_keta) { this._uchiwake_su_shosu_keta = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_SHOSU_KETA)); } } } private int? _uchiwake_su_shosu_keta;

        /// <summary>
        /// 内訳SUUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_UCHI_KBN { get { return this._uchiwake_su_uchi_kbn; } set { if (value != this._uchiwake_su_uchi_kbn) { this._uchiwake_su_uchi_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_UCHI_KBN)); } } } private int? _uchiwake_su_uchi_kbn;

        /// <summary>
        /// 内訳SUUCHI区分名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_UCHI_KBN_NM { get { return this._uchiwake_su_uchi_kbn_nm; } set { if (value != this._uchiwake_su_uchi_kbn_nm) { this._uchiwake_su_uchi_kbn_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_UCHI_KBN_NM)); } } } private string _uchiwake_su_uchi_kbn_nm;

        /// <summary>
        /// 内訳単位RENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN { get { return this._uchiwake_tani_rendo_moto_tei_kbn; } set { if (value != this._uchiwake_tani_rendo_moto_tei_kbn) { this._uchiwake_tani_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN)); } } } private int? _uchiwake_tani_rendo_moto_tei_kbn;

        /// <summary>
        /// 内訳摘要一覧
        /// </summary>
        [DataMember]
        public IList<UdtIOUchiwakeTekiyo> UCHIWAKE_TEKIYO_LIST { get { return this._uchiwake_tekiyo_list; } set { if (value != this._uchiwake_tekiyo_list) { this._uchiwake_tekiyo_list = value; this.OnPropertyChanged(nameof(UCHIWAKE_TEKIYO_LIST)); } } } private IList<UdtIOUchiwakeTekiyo> _uchiwake_tekiyo_list;

        /// <summary>
        /// 内訳TEKIRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN { get { return this._uchiwake_teki_rendo_moto_tei_kbn; } set { if (value != this._uchiwake_teki_rendo_moto_tei_kbn) { this._uchiwake_teki_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN)); } } } private int? _uchiwake_teki_rendo_moto_tei_kbn;

        /// <summary>
        /// 内訳TN
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN { get { return this._uchiwake_tn; } set { if (value != this._uchiwake_tn) { this._uchiwake_tn = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN)); } } } private decimal? _uchiwake_tn;

        /// <summary>
        /// 内訳TNKEISANSHIKI
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_KEISANSHIKI { get { return this._uchiwake_tn_keisanshiki; } set { if (value != this._uchiwake_tn_keisanshiki) { this._uchiwake_tn_keisanshiki = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN_KEISANSHIKI)); } } } private string _uchiwake_tn_keisanshiki;

        /// <summary>
        /// 内訳TNRENDOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_RENDO_MOTO_TEI_KBN { get { return this._uchiwake_tn_rendo_moto_tei_kbn; } set { if (value != this._uchiwake_tn_rendo_moto_tei_kbn) { this._uchiwake_tn_rendo_moto_tei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN_RENDO_MOTO_TEI_KBN)); } } } private int? _uchiwake_tn_rendo_moto_tei_kbn;

        /// <summary>
        /// 内訳TNRT
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN_RT { get { return this._uchiwake_tn_rt; } set { if (value != this._uchiwake_tn_rt) { this._uchiwake_tn_rt = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN_RT)); } } } private decimal? _uchiwake_tn_rt;

        /// <summary>
        /// 内訳TNSHOSUKETA
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_SHOSU_KETA { get { return this._uchiwake_tn_shosu_keta; } set { if (value != this._uchiwake_tn_shosu_keta) { this._uchiwake_tn_shosu_keta = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN_SHOSU_KETA)); } } } private int? _uchiwake_tn_shosu_keta;

        /// <summary>
        /// 内訳WEBNo
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_WEB_NO { get { return this._uchiwake_web_no; } set { if (value != this._uchiwake_web_no) { this._uchiwake_web_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_WEB_NO)); } } } private int? _uchiwake_web_no;

        /// <summary>
        /// UCHITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_TN_KOTEI_FLG { get { return this._uchi_tn_kotei_flg; } set { if (value != this._uchi_tn_kotei_flg) { this._uchi_tn_kotei_flg = value; this.OnPropertyChanged(nameof(UCHI_TN_KOTEI_FLG)); } } } private bool? _uchi_tn_kotei_flg;

        /// <summary>
        /// UINAコード
        /// </summary>
        [DataMember]
        public long? UINA_CD { get { return this._uina_cd; } set { if (value != this._uina_cd) { this._uina_cd = value; this.OnPropertyChanged(nameof(UINA_CD)); } } } private long? _uina_cd;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// 内訳摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeTekiyo> TEKIYO_LIST { get { return this._tekiyo_list; } set { if (value != this._tekiyo_list) { this._tekiyo_list = value; this.OnPropertyChanged(nameof(TEKIYO_LIST)); } } } private IEnumerable<UdtIOUchiwakeTekiyo> _tekiyo_list;

        /// <summary>
        /// 経歴区分
        /// </summary>
        [DataMember]
        public int? KEIREN_KBN { get { return this._keiren_kbn; } set { if (value != this._keiren_kbn) { this._keiren_kbn = value; this.OnPropertyChanged(nameof(KEIREN_KBN)); } } } private int? _keiren_kbn;

        /// <summary>
        /// 履歴No
        /// </summary>
        [DataMember]
        public int? RIREKI_NO { get { return this._rireki_no; } set { if (value != this._rireki_no) { this._rireki_no = value; this.OnPropertyChanged(nameof(RIREKI_NO)); } } } private int? _rireki_no;

        /// <summary>
        /// 支給高
        /// </summary>
        [DataMember]
        public decimal? SIKYU_DT { get { return this._sikyu_dt; } set { if (value != this._sikyu_dt) { this._sikyu_dt = value; this.OnPropertyChanged(nameof(SIKYU_DT)); } } } private decimal? _sikyu_dt;

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public decimal? KINGAKU { get { return this._kingaku; } set { if (value != this._kingaku) { this._kingaku = value; this.OnPropertyChanged(nameof(KINGAKU)); } } } private decimal? _kingaku;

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
        /// VIRTUAL行フラグ
        /// </summary>
        [DataMember]
        public bool VIRTUAL_ROW_FLG { get { return this._virtual_row_flg; } set { if (value != this._virtual_row_flg) { this._virtual_row_flg = value; this.OnPropertyChanged(nameof(VIRTUAL_ROW_FLG)); } } } private bool _virtual_row_flg;

        /// <summary>
        /// WEBNo
        /// </summary>
        [DataMember]
        public int? WEB_NO { get { return this._web_no; } set { if (value != this._web_no) { this._web_no = value; this.OnPropertyChanged(nameof(WEB_NO)); } } } private int? _web_no;

        /// <summary>
        /// ZENKAIKINUCHI区分
        /// </summary>
        [DataMember]
        public int? ZENKAI_KIN_UCHI_KBN { get { return this._zenkai_kin_uchi_kbn; } set { if (value != this._zenkai_kin_uchi_kbn) { this._zenkai_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(ZENKAI_KIN_UCHI_KBN)); } } } private int? _zenkai_kin_uchi_kbn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOUchiwakeDetail()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeDetail(object source)
        {
            // With a null source no copy is attempted and the instance is left as the
            // parameterless constructor leaves it. String, collection and nullable members are
            // null, DETAIL_KBN, JUZOKU_GYOSU, UCHIWAKE_DETAIL_NO and UCHIWAKE_KAISO_NO are 0, and
            // VIRTUAL_ROW_FLG is false. Because the parameter is typed as object, callers can pass
            // a row of any type, so nothing here checks that the source actually has members
            // matching this class.
            if (source != null)
            {
                // The source goes first and this new instance goes second, so values flow from the
                // caller's object into this one and never the other way. Any member this call does
                // not assign keeps the default described above, for example 0 for DETAIL_KBN
                // rather than null.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
