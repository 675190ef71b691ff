using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材KaisoDetail
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiKaisoDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 部材KAISONo
        /// </summary>
        [DataMember]
        public int? BUZAI_KAISO_NO { get { return this._buzai_kaiso_no; } set { if (value != this._buzai_kaiso_no) { this._buzai_kaiso_no = value; this.OnPropertyChanged(nameof(BUZAI_KAISO_NO)); } } } private int? _buzai_kaiso_no;

        /// <summary>
        /// 部材No
        /// </summary>
        [DataMember]
        public int? BUZAI_NO { get { return this._buzai_no; } set { if (value != this._buzai_no) { this._buzai_no = value; this.OnPropertyChanged(nameof(BUZAI_NO)); } } } private int? _buzai_no;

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
        /// MAKE日付
        /// </summary>
        [DataMember]
        public string MAKE_DATE { get { return this._make_date; } set { if (value != this._make_date) { this._make_date = value; this.OnPropertyChanged(nameof(MAKE_DATE)); } } } private string _make_date;

        /// <summary>
        /// MAKEPC
        /// </summary>
        [DataMember]
        public string MAKE_PC { get { return this._make_pc; } set { if (value != this._make_pc) { this._make_pc = value; this.OnPropertyChanged(nameof(MAKE_PC)); } } } private string _make_pc;

        /// <summary>
        /// MAKEユーザー
        /// </summary>
        [DataMember]
        public string MAKE_USER { get { return this._make_user; } set { if (value != this._make_user) { this._make_user = value; this.OnPropertyChanged(nameof(MAKE_USER)); } } } private string _make_user;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// UPDATECOUNT
        /// </summary>
        [DataMember]
        public int UPDATE_COUNT { get { return this._update_count; } set { if (value != this._update_count) { this._update_count = value; this.OnPropertyChanged(nameof(UPDATE_COUNT)); } } } private int _update_count;

        /// <summary>
        /// UPDATE日付
        /// </summary>
        [DataMember]
        public DateTime UPDATE_DATE { get { return this._update_date; } set { if (value != this._update_date) { this._update_date = value; this.OnPropertyChanged(nameof(UPDATE_DATE)); } } } private DateTime _update_date;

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
        /// UPDATEPC
        /// </summary>
        [DataMember]
        public string UPDATE_PC { get { return this._update_pc; } set { if (value != this._update_pc) { this._update_pc = value; this.OnPropertyChanged(nameof(UPDATE_PC)); } } } private string _update_pc;

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get { return this._update_pg; } set { if (value != this._update_pg) { this._update_pg = value; this.OnPropertyChanged(nameof(UPDATE_PG)); } } } private string _update_pg;

        /// <summary>
        /// UPDATEユーザー
        /// </summary>
        [DataMember]
        public string UPDATE_USER { get { return this._update_user; } set { if (value != this._update_user) { this._update_user = value; this.OnPropertyChanged(nameof(UPDATE_USER)); } } } private string _update_user;
    }
}
