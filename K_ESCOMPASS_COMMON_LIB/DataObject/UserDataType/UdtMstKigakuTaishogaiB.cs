using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKigakuTaishogaiB
    /// </summary>
    [DataContract]
    public partial class UdtMstKigakuTaishogaiB : KUserDataTypeBase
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
        /// 金額TAISHOGAIコード
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_CD { get { return this._kingaku_taishogai_cd; } set { if (value != this._kingaku_taishogai_cd) { this._kingaku_taishogai_cd = value; this.OnPropertyChanged(nameof(KINGAKU_TAISHOGAI_CD)); } } } private string _kingaku_taishogai_cd;

        /// <summary>
        /// 金額TAISHOGAI名称
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM { get { return this._kingaku_taishogai_nm; } set { if (value != this._kingaku_taishogai_nm) { this._kingaku_taishogai_nm = value; this.OnPropertyChanged(nameof(KINGAKU_TAISHOGAI_NM)); } } } private string _kingaku_taishogai_nm;

        /// <summary>
        /// MOTO金額TAISHOGAIBUGAKARIKEISU
        /// </summary>
        [DataMember]
        public decimal? MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU { get { return this._moto_kingaku_taishogai_bugakari_keisu; } set { if (value != this._moto_kingaku_taishogai_bugakari_keisu) { this._moto_kingaku_taishogai_bugakari_keisu = value; this.OnPropertyChanged(nameof(MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU)); } } } private decimal? _moto_kingaku_taishogai_bugakari_keisu;

        /// <summary>
        /// TEI金額TAISHOGAIBUGAKARIKEISU
        /// </summary>
        [DataMember]
        public decimal? TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU { get { return this._tei_kingaku_taishogai_bugakari_keisu; } set { if (value != this._tei_kingaku_taishogai_bugakari_keisu) { this._tei_kingaku_taishogai_bugakari_keisu = value; this.OnPropertyChanged(nameof(TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU)); } } } private decimal? _tei_kingaku_taishogai_bugakari_keisu;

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
