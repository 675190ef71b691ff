using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材単価
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiTanka : KUserDataTypeBase
    {
        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get { return this._bui_cd; } set { if (value != this._bui_cd) { this._bui_cd = value; this.OnPropertyChanged(nameof(BUI_CD)); } } } private string _bui_cd;

        /// <summary>
        /// 部材DETAIL区分COMBO
        /// </summary>
        [DataMember]
        public string BUZAI_DETAIL_KBN_COMBO { get { return this._buzai_detail_kbn_combo; } set { if (value != this._buzai_detail_kbn_combo) { this._buzai_detail_kbn_combo = value; this.OnPropertyChanged(nameof(BUZAI_DETAIL_KBN_COMBO)); } } } private string _buzai_detail_kbn_combo;

        /// <summary>
        /// 部材KINDコード
        /// </summary>
        [DataMember]
        public string BUZAI_KIND_CD { get { return this._buzai_kind_cd; } set { if (value != this._buzai_kind_cd) { this._buzai_kind_cd = value; this.OnPropertyChanged(nameof(BUZAI_KIND_CD)); } } } private string _buzai_kind_cd;

        /// <summary>
        /// 部材NoCOMBO
        /// </summary>
        [DataMember]
        public string BUZAI_NO_COMBO { get { return this._buzai_no_combo; } set { if (value != this._buzai_no_combo) { this._buzai_no_combo = value; this.OnPropertyChanged(nameof(BUZAI_NO_COMBO)); } } } private string _buzai_no_combo;

        /// <summary>
        /// 部材SUBNOCOMBO
        /// </summary>
        [DataMember]
        public string BUZAI_SUBNO_COMBO { get { return this._buzai_subno_combo; } set { if (value != this._buzai_subno_combo) { this._buzai_subno_combo = value; this.OnPropertyChanged(nameof(BUZAI_SUBNO_COMBO)); } } } private string _buzai_subno_combo;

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
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool? DELETE_FLG { get { return this._delete_flg; } set { if (value != this._delete_flg) { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); } } } private bool? _delete_flg;

        /// <summary>
        /// DELフラグ
        /// </summary>
        [DataMember]
        public string DEL_FLG { get { return this._del_flg; } set { if (value != this._del_flg) { this._del_flg = value; this.OnPropertyChanged(nameof(DEL_FLG)); } } } private string _del_flg;

        /// <summary>
        /// GYAKUSUNPORT
        /// </summary>
        [DataMember]
        public decimal? GYAKUSUNPO_RT { get { return this._gyakusunpo_rt; } set { if (value != this._gyakusunpo_rt) { this._gyakusunpo_rt = value; this.OnPropertyChanged(nameof(GYAKUSUNPO_RT)); } } } private decimal? _gyakusunpo_rt;

        /// <summary>
        /// HATUBAITNTCOMBO
        /// </summary>
        [DataMember]
        public string HATUBAI_TNT_COMBO { get { return this._hatubai_tnt_combo; } set { if (value != this._hatubai_tnt_combo) { this._hatubai_tnt_combo = value; this.OnPropertyChanged(nameof(HATUBAI_TNT_COMBO)); } } } private string _hatubai_tnt_combo;

        /// <summary>
        /// HATUBAI年月日
        /// </summary>
        [DataMember]
        public DateTime HATUBAI_YMD { get { return this._hatubai_ymd; } set { if (value != this._hatubai_ymd) { this._hatubai_ymd = value; this.OnPropertyChanged(nameof(HATUBAI_YMD)); } } } private DateTime _hatubai_ymd;

        /// <summary>
        /// HATUBAI年月日COMBO
        /// </summary>
        [DataMember]
        public string HATUBAI_YMD_COMBO { get { return this._hatubai_ymd_combo; } set { if (value != this._hatubai_ymd_combo) { this._hatubai_ymd_combo = value; this.OnPropertyChanged(nameof(HATUBAI_YMD_COMBO)); } } } private string _hatubai_ymd_combo;

        /// <summary>
        /// HONKANSANSUCHI
        /// </summary>
        [DataMember]
        public decimal? HONKANSAN_SUCHI { get { return this._honkansan_suchi; } set { if (value != this._honkansan_suchi) { this._honkansan_suchi = value; this.OnPropertyChanged(nameof(HONKANSAN_SUCHI)); } } } private decimal? _honkansan_suchi;

        /// <summary>
        /// 規格区分COMBO
        /// </summary>
        [DataMember]
        public string KIKAKU_KBN_COMBO { get { return this._kikaku_kbn_combo; } set { if (value != this._kikaku_kbn_combo) { this._kikaku_kbn_combo = value; this.OnPropertyChanged(nameof(KIKAKU_KBN_COMBO)); } } } private string _kikaku_kbn_combo;

        /// <summary>
        /// KOBETU区分
        /// </summary>
        [DataMember]
        public string KOBETU_KBN { get { return this._kobetu_kbn; } set { if (value != this._kobetu_kbn) { this._kobetu_kbn = value; this.OnPropertyChanged(nameof(KOBETU_KBN)); } } } private string _kobetu_kbn;

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get { return this._kosu_shubetsu_cd; } set { if (value != this._kosu_shubetsu_cd) { this._kosu_shubetsu_cd = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_CD)); } } } private string _kosu_shubetsu_cd;

        /// <summary>
        /// KOUJI区分COMBO
        /// </summary>
        [DataMember]
        public string KOUJI_KBN_COMBO { get { return this._kouji_kbn_combo; } set { if (value != this._kouji_kbn_combo) { this._kouji_kbn_combo = value; this.OnPropertyChanged(nameof(KOUJI_KBN_COMBO)); } } } private string _kouji_kbn_combo;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public string MEISHO_NM { get { return this._meisho_nm; } set { if (value != this._meisho_nm) { this._meisho_nm = value; this.OnPropertyChanged(nameof(MEISHO_NM)); } } } private string _meisho_nm;

        /// <summary>
        /// MOTOBUGAKARI
        /// </summary>
        [DataMember]
        public decimal? MOTO_BUGAKARI { get { return this._moto_bugakari; } set { if (value != this._moto_bugakari) { this._moto_bugakari = value; this.OnPropertyChanged(nameof(MOTO_BUGAKARI)); } } } private decimal? _moto_bugakari;

        /// <summary>
        /// MOTOTEIKART
        /// </summary>
        [DataMember]
        public decimal? MOTO_TEIKA_RT { get { return this._moto_teika_rt; } set { if (value != this._moto_teika_rt) { this._moto_teika_rt = value; this.OnPropertyChanged(nameof(MOTO_TEIKA_RT)); } } } private decimal? _moto_teika_rt;

        /// <summary>
        /// MOTOTN
        /// </summary>
        [DataMember]
        public decimal? MOTO_TN { get { return this._moto_tn; } set { if (value != this._moto_tn) { this._moto_tn = value; this.OnPropertyChanged(nameof(MOTO_TN)); } } } private decimal? _moto_tn;

        /// <summary>
        /// MOTOTNKAKAKERT
        /// </summary>
        [DataMember]
        public decimal? MOTO_TNKA_KAKE_RT { get { return this._moto_tnka_kake_rt; } set { if (value != this._moto_tnka_kake_rt) { this._moto_tnka_kake_rt = value; this.OnPropertyChanged(nameof(MOTO_TNKA_KAKE_RT)); } } } private decimal? _moto_tnka_kake_rt;

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public int? NAIGAI_KBN { get { return this._naigai_kbn; } set { if (value != this._naigai_kbn) { this._naigai_kbn = value; this.OnPropertyChanged(nameof(NAIGAI_KBN)); } } } private int? _naigai_kbn;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get { return this._sedai_no; } set { if (value != this._sedai_no) { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } } private int? _sedai_no;

        /// <summary>
        /// SHINSHUKU区分COMBO
        /// </summary>
        [DataMember]
        public string SHINSHUKU_KBN_COMBO { get { return this._shinshuku_kbn_combo; } set { if (value != this._shinshuku_kbn_combo) { this._shinshuku_kbn_combo = value; this.OnPropertyChanged(nameof(SHINSHUKU_KBN_COMBO)); } } } private string _shinshuku_kbn_combo;

        /// <summary>
        /// 単価INDEX
        /// </summary>
        [DataMember]
        public int TANKA_INDEX { get { return this._tanka_index; } set { if (value != this._tanka_index) { this._tanka_index = value; this.OnPropertyChanged(nameof(TANKA_INDEX)); } } } private int _tanka_index;

        /// <summary>
        /// 単価KEISAN区分
        /// </summary>
        [DataMember]
        public int? TANKA_KEISAN_KBN { get { return this._tanka_keisan_kbn; } set { if (value != this._tanka_keisan_kbn) { this._tanka_keisan_kbn = value; this.OnPropertyChanged(nameof(TANKA_KEISAN_KBN)); } } } private int? _tanka_keisan_kbn;

        /// <summary>
        /// 単価単位区分
        /// </summary>
        [DataMember]
        public string TANKA_TANI_KBN { get { return this._tanka_tani_kbn; } set { if (value != this._tanka_tani_kbn) { this._tanka_tani_kbn = value; this.OnPropertyChanged(nameof(TANKA_TANI_KBN)); } } } private string _tanka_tani_kbn;

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get { return this._teika_kg; } set { if (value != this._teika_kg) { this._teika_kg = value; this.OnPropertyChanged(nameof(TEIKA_KG)); } } } private decimal? _teika_kg;

        /// <summary>
        /// TEIBUGAKARI
        /// </summary>
        [DataMember]
        public decimal? TEI_BUGAKARI { get { return this._tei_bugakari; } set { if (value != this._tei_bugakari) { this._tei_bugakari = value; this.OnPropertyChanged(nameof(TEI_BUGAKARI)); } } } private decimal? _tei_bugakari;

        /// <summary>
        /// TEITEIKART
        /// </summary>
        [DataMember]
        public decimal? TEI_TEIKA_RT { get { return this._tei_teika_rt; } set { if (value != this._tei_teika_rt) { this._tei_teika_rt = value; this.OnPropertyChanged(nameof(TEI_TEIKA_RT)); } } } private decimal? _tei_teika_rt;

        /// <summary>
        /// TEI摘要名称
        /// </summary>
        [DataMember]
        public string TEI_TEKIYO_NM { get { return this._tei_tekiyo_nm; } set { if (value != this._tei_tekiyo_nm) { this._tei_tekiyo_nm = value; this.OnPropertyChanged(nameof(TEI_TEKIYO_NM)); } } } private string _tei_tekiyo_nm;

        /// <summary>
        /// TEITN
        /// </summary>
        [DataMember]
        public decimal? TEI_TN { get { return this._tei_tn; } set { if (value != this._tei_tn) { this._tei_tn = value; this.OnPropertyChanged(nameof(TEI_TN)); } } } private decimal? _tei_tn;

        /// <summary>
        /// TEITNKAKAKERT
        /// </summary>
        [DataMember]
        public decimal? TEI_TNKA_KAKE_RT { get { return this._tei_tnka_kake_rt; } set { if (value != this._tei_tnka_kake_rt) { this._tei_tnka_kake_rt = value; this.OnPropertyChanged(nameof(TEI_TNKA_KAKE_RT)); } } } private decimal? _tei_tnka_kake_rt;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// TN1
        /// </summary>
        [DataMember]
        public decimal? TN_1 { get { return this._tn_1; } set { if (value != this._tn_1) { this._tn_1 = value; this.OnPropertyChanged(nameof(TN_1)); } } } private decimal? _tn_1;

        /// <summary>
        /// TN10
        /// </summary>
        [DataMember]
        public decimal? TN_10 { get { return this._tn_10; } set { if (value != this._tn_10) { this._tn_10 = value; this.OnPropertyChanged(nameof(TN_10)); } } } private decimal? _tn_10;

        /// <summary>
        /// TN2
        /// </summary>
        [DataMember]
        public decimal? TN_2 { get { return this._tn_2; } set { if (value != this._tn_2) { this._tn_2 = value; this.OnPropertyChanged(nameof(TN_2)); } } } private decimal? _tn_2;

        /// <summary>
        /// TN3
        /// </summary>
        [DataMember]
        public decimal? TN_3 { get { return this._tn_3; } set { if (value != this._tn_3) { this._tn_3 = value; this.OnPropertyChanged(nameof(TN_3)); } } } private decimal? _tn_3;

        /// <summary>
        /// TN4
        /// </summary>
        [DataMember]
        public decimal? TN_4 { get { return this._tn_4; } set { if (value != this._tn_4) { this._tn_4 = value; this.OnPropertyChanged(nameof(TN_4)); } } } private decimal? _tn_4;

        /// <summary>
        /// TN5
        /// </summary>
        [DataMember]
        public decimal? TN_5 { get { return this._tn_5; } set { if (value != this._tn_5) { this._tn_5 = value; this.OnPropertyChanged(nameof(TN_5)); } } } private decimal? _tn_5;

        /// <summary>
        /// TN6
        /// </summary>
        [DataMember]
        public decimal? TN_6 { get { return this._tn_6; } set { if (value != this._tn_6) { this._tn_6 = value; this.OnPropertyChanged(nameof(TN_6)); } } } private decimal? _tn_6;

        /// <summary>
        /// TN7
        /// </summary>
        [DataMember]
        public decimal? TN_7 { get { return this._tn_7; } set { if (value != this._tn_7) { this._tn_7 = value; this.OnPropertyChanged(nameof(TN_7)); } } } private decimal? _tn_7;

        /// <summary>
        /// TN8
        /// </summary>
        [DataMember]
        public decimal? TN_8 { get { return this._tn_8; } set { if (value != this._tn_8) { this._tn_8 = value; this.OnPropertyChanged(nameof(TN_8)); } } } private decimal? _tn_8;

        /// <summary>
        /// TN9
        /// </summary>
        [DataMember]
        public decimal? TN_9 { get { return this._tn_9; } set { if (value != this._tn_9) { this._tn_9 = value; this.OnPropertyChanged(nameof(TN_9)); } } } private decimal? _tn_9;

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
        /// UPDCNT
        /// </summary>
        [DataMember]
        public int UPD_CNT { get { return this._upd_cnt; } set { if (value != this._upd_cnt) { this._upd_cnt = value; this.OnPropertyChanged(nameof(UPD_CNT)); } } } private int _upd_cnt;
    }
}
