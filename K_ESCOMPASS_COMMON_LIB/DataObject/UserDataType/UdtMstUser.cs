using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mstユーザー
    /// </summary>
    [DataContract]
    public partial class UdtMstUser : KUserDataTypeBase
    {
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
        /// KENGEN区分
        /// </summary>
        [DataMember]
        public int? KENGEN_KBN { get { return this._kengen_kbn; } set { if (value != this._kengen_kbn) { this._kengen_kbn = value; this.OnPropertyChanged(nameof(KENGEN_KBN)); } } } private int? _kengen_kbn;

        /// <summary>
        /// KENSAKUキー
        /// </summary>
        [DataMember]
        public string KENSAKU_KEY { get { return this._kensaku_key; } set { if (value != this._kensaku_key) { this._kensaku_key = value; this.OnPropertyChanged(nameof(KENSAKU_KEY)); } } } private string _kensaku_key;

        /// <summary>
        /// LOGINDT
        /// </summary>
        [DataMember]
        public DateTime LOGIN_DT { get { return this._login_dt; } set { if (value != this._login_dt) { this._login_dt = value; this.OnPropertyChanged(nameof(LOGIN_DT)); } } } private DateTime _login_dt;

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get { return this._login_id; } set { if (value != this._login_id) { this._login_id = value; this.OnPropertyChanged(nameof(LOGIN_ID)); } } } private string _login_id;

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get { return this._shiten_cd; } set { if (value != this._shiten_cd) { this._shiten_cd = value; this.OnPropertyChanged(nameof(SHITEN_CD)); } } } private string _shiten_cd;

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
        /// ユーザー名称
        /// </summary>
        [DataMember]
        public string USER_NM { get { return this._user_nm; } set { if (value != this._user_nm) { this._user_nm = value; this.OnPropertyChanged(nameof(USER_NM)); } } } private string _user_nm;

        /// <summary>
        /// ユーザーPASS
        /// </summary>
        [DataMember]
        public string USER_PASS { get { return this._user_pass; } set { if (value != this._user_pass) { this._user_pass = value; this.OnPropertyChanged(nameof(USER_PASS)); } } } private string _user_pass;
    }
}
