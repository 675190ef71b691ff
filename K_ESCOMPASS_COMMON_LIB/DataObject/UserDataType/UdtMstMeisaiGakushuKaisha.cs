using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst明細GakushuKaisha
    /// </summary>
    [DataContract]
    public partial class UdtMstMeisaiGakushuKaisha : KUserDataTypeBase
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
        /// KAISHANo
        /// </summary>
        [DataMember]
        public int? KAISHA_NO { get { return this._kaisha_no; } set { if (value != this._kaisha_no) { this._kaisha_no = value; this.OnPropertyChanged(nameof(KAISHA_NO)); } } } private int? _kaisha_no;

        /// <summary>
        /// KAISHASHITIISINo
        /// </summary>
        [DataMember]
        public object KAISHA_SHITIISI_NO { get { return this._kaisha_shitiisi_no; } set { if (value != this._kaisha_shitiisi_no) { this._kaisha_shitiisi_no = value; this.OnPropertyChanged(nameof(KAISHA_SHITIISI_NO)); } } } private object _kaisha_shitiisi_no;

        /// <summary>
        /// KENCHIKUSETSUBI区分
        /// </summary>
        [DataMember]
        public int? KENCHIKU_SETSUBI_KBN { get { return this._kenchiku_setsubi_kbn; } set { if (value != this._kenchiku_setsubi_kbn) { this._kenchiku_setsubi_kbn = value; this.OnPropertyChanged(nameof(KENCHIKU_SETSUBI_KBN)); } } } private int? _kenchiku_setsubi_kbn;

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get { return this._shiten_cd; } set { if (value != this._shiten_cd) { this._shiten_cd = value; this.OnPropertyChanged(nameof(SHITEN_CD)); } } } private string _shiten_cd;

        /// <summary>
        /// 登録KAISHA名称
        /// </summary>
        [DataMember]
        public string TOROKU_KAISHA_NM { get { return this._toroku_kaisha_nm; } set { if (value != this._toroku_kaisha_nm) { this._toroku_kaisha_nm = value; this.OnPropertyChanged(nameof(TOROKU_KAISHA_NM)); } } } private string _toroku_kaisha_nm;

        /// <summary>
        /// 登録KAISHANo
        /// </summary>
        [DataMember]
        public int? TOROKU_KAISHA_NO { get { return this._toroku_kaisha_no; } set { if (value != this._toroku_kaisha_no) { this._toroku_kaisha_no = value; this.OnPropertyChanged(nameof(TOROKU_KAISHA_NO)); } } } private int? _toroku_kaisha_no;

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
