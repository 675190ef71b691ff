using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstSetsubiIkatsuB
    /// </summary>
    [DataContract]
    public partial class UdtMstSetsubiIkatsuB : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int _buken_no;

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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// IKATSUSHORI名称
        /// </summary>
        [DataMember]
        public string IKATSU_SHORI_NM { get { return this._ikatsu_shori_nm; } set { if (value != this._ikatsu_shori_nm) { this._ikatsu_shori_nm = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NM)); } } } private string _ikatsu_shori_nm;

        /// <summary>
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO { get { return this._ikatsu_shori_no; } set { if (value != this._ikatsu_shori_no) { this._ikatsu_shori_no = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NO)); } } } private int? _ikatsu_shori_no;

        /// <summary>
        /// KEISANPATTERNコード
        /// </summary>
        [DataMember]
        public string KEISAN_PATTERN_CD { get { return this._keisan_pattern_cd; } set { if (value != this._keisan_pattern_cd) { this._keisan_pattern_cd = value; this.OnPropertyChanged(nameof(KEISAN_PATTERN_CD)); } } } private string _keisan_pattern_cd;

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
