using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst端数区分Detail: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtMstHasuKbnDetail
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
        /// 端数区分
        /// </summary>
        [DataMember]
        public string HASU_KBN { get { return this._hasu_kbn; } set { if (value != this._hasu_kbn) { this._hasu_kbn = value; this.OnPropertyChanged(nameof(HASU_KBN)); } } } private string _hasu_kbn;

        /// <summary>
        /// 端数名称
        /// </summary>
        [DataMember]
        public string HASU_NAME { get { return this._hasu_name; } set { if (value != this._hasu_name) { this._hasu_name = value; this.OnPropertyChanged(nameof(HASU_NAME)); } } } private string _hasu_name;

        /// <summary>
        /// KakeRate
        /// </summary>
        [DataMember]
        public int KakeRate { get { return this._kakeRate; } set { if (value != this._kakeRate) { this._kakeRate = value; this.OnPropertyChanged(nameof(KakeRate)); } } } private int _kakeRate;

        /// <summary>
        /// LABELINDEX
        /// </summary>
        [DataMember]
        public int? LABEL_INDEX { get { return this._label_index; } set { if (value != this._label_index) { this._label_index = value; this.OnPropertyChanged(nameof(LABEL_INDEX)); } } } private int? _label_index;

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
