using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read内訳TreeRet: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtReadUchiwakeTreeRet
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
        /// ExceptionKind
        /// </summary>
        [DataMember]
        public string ExceptionKind { get { return this._exceptionKind; } set { if (value != this._exceptionKind) { this._exceptionKind = value; this.OnPropertyChanged(nameof(ExceptionKind)); } } } private string _exceptionKind;

        /// <summary>
        /// ISNOTONTREE
        /// </summary>
        [DataMember]
        public int ISNOT_ON_TREE { get { return this._isnot_on_tree; } set { if (value != this._isnot_on_tree) { this._isnot_on_tree = value; this.OnPropertyChanged(nameof(ISNOT_ON_TREE)); } } } private int _isnot_on_tree;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public string KEI_KBN { get { return this._kei_kbn; } set { if (value != this._kei_kbn) { this._kei_kbn = value; this.OnPropertyChanged(nameof(KEI_KBN)); } } } private string _kei_kbn;

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get { return this._login_id; } set { if (value != this._login_id) { this._login_id = value; this.OnPropertyChanged(nameof(LOGIN_ID)); } } } private string _login_id;

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get { return this._saimoku_cd; } set { if (value != this._saimoku_cd) { this._saimoku_cd = value; this.OnPropertyChanged(nameof(SAIMOKU_CD)); } } } private string _saimoku_cd;

        /// <summary>
        /// SETSUBIIKATSUDT
        /// </summary>
        [DataMember]
        public string SETSUBI_IKATSU_DT { get { return this._setsubi_ikatsu_dt; } set { if (value != this._setsubi_ikatsu_dt) { this._setsubi_ikatsu_dt = value; this.OnPropertyChanged(nameof(SETSUBI_IKATSU_DT)); } } } private string _setsubi_ikatsu_dt;

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public string UCHIWAKE_ZOKUSEI_KBN { get { return this._uchiwake_zokusei_kbn; } set { if (value != this._uchiwake_zokusei_kbn) { this._uchiwake_zokusei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_ZOKUSEI_KBN)); } } } private string _uchiwake_zokusei_kbn;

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
    }
}
