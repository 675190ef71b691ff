using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst汎用名称
    /// </summary>
    [DataContract]
    public partial class UdtMstHanyoMeisho : KUserDataTypeBase
    {
        /// <summary>
        /// CATEGORYNo
        /// </summary>
        [DataMember]
        public int? CATEGORY_NO { get { return this._category_no; } set { if (value != this._category_no) { this._category_no = value; this.OnPropertyChanged(nameof(CATEGORY_NO)); } } } private int? _category_no;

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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// 汎用名称区分
        /// </summary>
        [DataMember]
        public int? HANYO_MEISHO_KBN { get { return this._hanyo_meisho_kbn; } set { if (value != this._hanyo_meisho_kbn) { this._hanyo_meisho_kbn = value; this.OnPropertyChanged(nameof(HANYO_MEISHO_KBN)); } } } private int? _hanyo_meisho_kbn;

        /// <summary>
        /// 汎用名称名称KETA
        /// </summary>
        [DataMember]
        public int? HANYO_MEISHO_NM_KETA { get { return this._hanyo_meisho_nm_keta; } set { if (value != this._hanyo_meisho_nm_keta) { this._hanyo_meisho_nm_keta = value; this.OnPropertyChanged(nameof(HANYO_MEISHO_NM_KETA)); } } } private int? _hanyo_meisho_nm_keta;

        /// <summary>
        /// 汎用名称
        /// </summary>
        [DataMember]
        public string HANYO_NM { get { return this._hanyo_nm; } set { if (value != this._hanyo_nm) { this._hanyo_nm = value; this.OnPropertyChanged(nameof(HANYO_NM)); } } } private string _hanyo_nm;

        /// <summary>
        /// HEADERフラグ
        /// </summary>
        [DataMember]
        public bool HEADER_FLG { get { return this._header_flg; } set { if (value != this._header_flg) { this._header_flg = value; this.OnPropertyChanged(nameof(HEADER_FLG)); } } } private bool _header_flg;

        /// <summary>
        /// RECORDHISSUフラグ
        /// </summary>
        [DataMember]
        public bool? RECORD_HISSU_FLG { get { return this._record_hissu_flg; } set { if (value != this._record_hissu_flg) { this._record_hissu_flg = value; this.OnPropertyChanged(nameof(RECORD_HISSU_FLG)); } } } private bool? _record_hissu_flg;

        /// <summary>
        /// SYSTEMフラグ
        /// </summary>
        [DataMember]
        public bool? SYSTEM_FLG { get { return this._system_flg; } set { if (value != this._system_flg) { this._system_flg = value; this.OnPropertyChanged(nameof(SYSTEM_FLG)); } } } private bool? _system_flg;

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
    }
}
