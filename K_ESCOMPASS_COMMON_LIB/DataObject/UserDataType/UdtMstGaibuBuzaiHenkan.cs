using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstGaibu部材Henkan
    /// </summary>
    [DataContract]
    public partial class UdtMstGaibuBuzaiHenkan : KUserDataTypeBase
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
        /// GAIBUSYSTEM部材コード
        /// </summary>
        [DataMember]
        public string GAIBU_SYSTEM_BUZAI_CD { get { return this._gaibu_system_buzai_cd; } set { if (value != this._gaibu_system_buzai_cd) { this._gaibu_system_buzai_cd = value; this.OnPropertyChanged(nameof(GAIBU_SYSTEM_BUZAI_CD)); } } } private string _gaibu_system_buzai_cd;

        /// <summary>
        /// GAIBUSYSTEM区分
        /// </summary>
        [DataMember]
        public int? GAIBU_SYSTEM_KBN { get { return this._gaibu_system_kbn; } set { if (value != this._gaibu_system_kbn) { this._gaibu_system_kbn = value; this.OnPropertyChanged(nameof(GAIBU_SYSTEM_KBN)); } } } private int? _gaibu_system_kbn;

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
        /// 世代No
        /// </summary>
        [DataMember]
        public int SEDAI_NO { get { return this._sedai_no; } set { if (value != this._sedai_no) { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } } private int _sedai_no;

        /// <summary>
        /// 数量KANSANRT
        /// </summary>
        [DataMember]
        public decimal? SURYO_KANSAN_RT { get { return this._suryo_kansan_rt; } set { if (value != this._suryo_kansan_rt) { this._suryo_kansan_rt = value; this.OnPropertyChanged(nameof(SURYO_KANSAN_RT)); } } } private decimal? _suryo_kansan_rt;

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
        /// 単位名称2
        /// </summary>
        [DataMember]
        public string TANI_NM_2 { get { return this._tani_nm_2; } set { if (value != this._tani_nm_2) { this._tani_nm_2 = value; this.OnPropertyChanged(nameof(TANI_NM_2)); } } } private string _tani_nm_2;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get { return this._tekiyo_nm; } set { if (value != this._tekiyo_nm) { this._tekiyo_nm = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); } } } private string _tekiyo_nm;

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
