using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst科目Kensaku
    /// </summary>
    [DataContract]
    public partial class UdtMstKamokuKensaku : KUserDataTypeBase
    {
        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get { return this._create_dt; } set { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } private string _create_dt;

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get { return this._create_login_id; } set { this._create_login_id = value; this.OnPropertyChanged(nameof(CREATE_LOGIN_ID)); } } private string _create_login_id;

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get { return this._create_pg; } set { this._create_pg = value; this.OnPropertyChanged(nameof(CREATE_PG)); } } private string _create_pg;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } private string _kamoku_cd;

        /// <summary>
        /// KENSAKU科目名称
        /// </summary>
        [DataMember]
        public string KENSAKU_KAMOKU_NM { get { return this._kensaku_kamoku_nm; } set { this._kensaku_kamoku_nm = value; this.OnPropertyChanged(nameof(KENSAKU_KAMOKU_NM)); } } private string _kensaku_kamoku_nm;

        /// <summary>
        /// KENSAKU名称
        /// </summary>
        [DataMember]
        public string KENSAKU_NM { get { return this._kensaku_nm; } set { this._kensaku_nm = value; this.OnPropertyChanged(nameof(KENSAKU_NM)); } } private string _kensaku_nm;

        /// <summary>
        /// KENSAKU細目名称
        /// </summary>
        [DataMember]
        public string KENSAKU_SAIMOKU_NM { get { return this._kensaku_saimoku_nm; } set { this._kensaku_saimoku_nm = value; this.OnPropertyChanged(nameof(KENSAKU_SAIMOKU_NM)); } } private string _kensaku_saimoku_nm;

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get { return this._saimoku_cd; } set { this._saimoku_cd = value; this.OnPropertyChanged(nameof(SAIMOKU_CD)); } } private string _saimoku_cd;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int SEDAI_NO { get { return this._sedai_no; } set { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } private int _sedai_no;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } private string _shumoku_cd;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } private string _update_cd;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get { return this._update_dt; } set { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } private string _update_dt;

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get { return this._update_login_id; } set { this._update_login_id = value; this.OnPropertyChanged(nameof(UPDATE_LOGIN_ID)); } } private string _update_login_id;

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get { return this._update_pg; } set { this._update_pg = value; this.OnPropertyChanged(nameof(UPDATE_PG)); } } private string _update_pg;
    }
}
