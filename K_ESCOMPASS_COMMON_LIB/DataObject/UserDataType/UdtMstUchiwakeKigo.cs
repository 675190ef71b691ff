using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst内訳Kigo
    /// </summary>
    [DataContract]
    public partial class UdtMstUchiwakeKigo : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime CREATE_DT { get { return this._create_dt; } set { if (value != this._create_dt) { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } } private DateTime _create_dt;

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
        public int DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int _disp_no;

        /// <summary>
        /// PAGEFUGO名称
        /// </summary>
        [DataMember]
        public string PAGE_FUGO_NM { get { return this._page_fugo_nm; } set { if (value != this._page_fugo_nm) { this._page_fugo_nm = value; this.OnPropertyChanged(nameof(PAGE_FUGO_NM)); } } } private string _page_fugo_nm;

        /// <summary>
        /// 内訳KIGO区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIGO_KBN { get { return this._uchiwake_kigo_kbn; } set { if (value != this._uchiwake_kigo_kbn) { this._uchiwake_kigo_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_KIGO_KBN)); } } } private int? _uchiwake_kigo_kbn;

        /// <summary>
        /// 内訳KIGO名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KIGO_NM { get { return this._uchiwake_kigo_nm; } set { if (value != this._uchiwake_kigo_nm) { this._uchiwake_kigo_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_KIGO_NM)); } } } private string _uchiwake_kigo_nm;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private DateTime _update_dt;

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
