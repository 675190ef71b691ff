using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材摘要
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiTekiyo : KUserDataTypeBase
    {
        /// <summary>
        /// 部材KINDコード
        /// </summary>
        [DataMember]
        public string BUZAI_KIND_CD { get { return this._buzai_kind_cd; } set { if (value != this._buzai_kind_cd) { this._buzai_kind_cd = value; this.OnPropertyChanged(nameof(BUZAI_KIND_CD)); } } } private string _buzai_kind_cd;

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
        public int DELETE_FLG { get { return this._delete_flg; } set { if (value != this._delete_flg) { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); } } } private int _delete_flg;

        /// <summary>
        /// DELフラグ
        /// </summary>
        [DataMember]
        public string DEL_FLG { get { return this._del_flg; } set { if (value != this._del_flg) { this._del_flg = value; this.OnPropertyChanged(nameof(DEL_FLG)); } } } private string _del_flg;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// INSERTコード
        /// </summary>
        [DataMember]
        public string INSERT_CD { get { return this._insert_cd; } set { if (value != this._insert_cd) { this._insert_cd = value; this.OnPropertyChanged(nameof(INSERT_CD)); } } } private string _insert_cd;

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
        /// 名称コードSTR
        /// </summary>
        [DataMember]
        public string MEISHO_CD_STR { get { return this._meisho_cd_str; } set { if (value != this._meisho_cd_str) { this._meisho_cd_str = value; this.OnPropertyChanged(nameof(MEISHO_CD_STR)); } } } private string _meisho_cd_str;

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public string MEISHO_NM { get { return this._meisho_nm; } set { if (value != this._meisho_nm) { this._meisho_nm = value; this.OnPropertyChanged(nameof(MEISHO_NM)); } } } private string _meisho_nm;

        /// <summary>
        /// MOTO摘要LANG2名称
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_LANG2_NM { get { return this._moto_tekiyo_lang2_nm; } set { if (value != this._moto_tekiyo_lang2_nm) { this._moto_tekiyo_lang2_nm = value; this.OnPropertyChanged(nameof(MOTO_TEKIYO_LANG2_NM)); } } } private string _moto_tekiyo_lang2_nm;

        /// <summary>
        /// MOTO摘要名称
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_NM { get { return this._moto_tekiyo_nm; } set { if (value != this._moto_tekiyo_nm) { this._moto_tekiyo_nm = value; this.OnPropertyChanged(nameof(MOTO_TEKIYO_NM)); } } } private string _moto_tekiyo_nm;

        /// <summary>
        /// SHINSHUKU区分COMBO
        /// </summary>
        [DataMember]
        public string SHINSHUKU_KBN_COMBO { get { return this._shinshuku_kbn_combo; } set { if (value != this._shinshuku_kbn_combo) { this._shinshuku_kbn_combo = value; this.OnPropertyChanged(nameof(SHINSHUKU_KBN_COMBO)); } } } private string _shinshuku_kbn_combo;

        /// <summary>
        /// TEI摘要LANG2名称
        /// </summary>
        [DataMember]
        public string TEI_TEKIYO_LANG2_NM { get { return this._tei_tekiyo_lang2_nm; } set { if (value != this._tei_tekiyo_lang2_nm) { this._tei_tekiyo_lang2_nm = value; this.OnPropertyChanged(nameof(TEI_TEKIYO_LANG2_NM)); } } } private string _tei_tekiyo_lang2_nm;

        /// <summary>
        /// TEI摘要名称
        /// </summary>
        [DataMember]
        public string TEI_TEKIYO_NM { get { return this._tei_tekiyo_nm; } set { if (value != this._tei_tekiyo_nm) { this._tei_tekiyo_nm = value; this.OnPropertyChanged(nameof(TEI_TEKIYO_NM)); } } } private string _tei_tekiyo_nm;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// 摘要コードSTR
        /// </summary>
        [DataMember]
        public string TEKIYO_CD_STR { get { return this._tekiyo_cd_str; } set { if (value != this._tekiyo_cd_str) { this._tekiyo_cd_str = value; this.OnPropertyChanged(nameof(TEKIYO_CD_STR)); } } } private string _tekiyo_cd_str;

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
        /// UPDATEフラグ
        /// </summary>
        [DataMember]
        public int UPDATE_FLG { get { return this._update_flg; } set { if (value != this._update_flg) { this._update_flg = value; this.OnPropertyChanged(nameof(UPDATE_FLG)); } } } private int _update_flg;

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
