using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstSize一式KakeRtB
    /// </summary>
    [DataContract]
    public partial class UdtMstSizeIshikiKakeRtB : KUserDataTypeBase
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
        /// 一式名称コード
        /// </summary>
        [DataMember]
        public string ISHIKI_MEISHO_CD { get { return this._ishiki_meisho_cd; } set { if (value != this._ishiki_meisho_cd) { this._ishiki_meisho_cd = value; this.OnPropertyChanged(nameof(ISHIKI_MEISHO_CD)); } } } private string _ishiki_meisho_cd;

        /// <summary>
        /// 一式摘要コード
        /// </summary>
        [DataMember]
        public string ISHIKI_TEKIYO_CD { get { return this._ishiki_tekiyo_cd; } set { if (value != this._ishiki_tekiyo_cd) { this._ishiki_tekiyo_cd = value; this.OnPropertyChanged(nameof(ISHIKI_TEKIYO_CD)); } } } private string _ishiki_tekiyo_cd;

        /// <summary>
        /// JURYO
        /// </summary>
        [DataMember]
        public string JURYO { get { return this._juryo; } set { if (value != this._juryo) { this._juryo = value; this.OnPropertyChanged(nameof(JURYO)); } } } private string _juryo;

        /// <summary>
        /// KOKEI
        /// </summary>
        [DataMember]
        public string KOKEI { get { return this._kokei; } set { if (value != this._kokei) { this._kokei = value; this.OnPropertyChanged(nameof(KOKEI)); } } } private string _kokei;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// MOTO一式KAKERT
        /// </summary>
        [DataMember]
        public decimal? MOTO_ISHIKI_KAKE_RT { get { return this._moto_ishiki_kake_rt; } set { if (value != this._moto_ishiki_kake_rt) { this._moto_ishiki_kake_rt = value; this.OnPropertyChanged(nameof(MOTO_ISHIKI_KAKE_RT)); } } } private decimal? _moto_ishiki_kake_rt;

        /// <summary>
        /// SHUCHO
        /// </summary>
        [DataMember]
        public string SHUCHO { get { return this._shucho; } set { if (value != this._shucho) { this._shucho = value; this.OnPropertyChanged(nameof(SHUCHO)); } } } private string _shucho;

        /// <summary>
        /// SUNPO1
        /// </summary>
        [DataMember]
        public string SUNPO_1 { get { return this._sunpo_1; } set { if (value != this._sunpo_1) { this._sunpo_1 = value; this.OnPropertyChanged(nameof(SUNPO_1)); } } } private string _sunpo_1;

        /// <summary>
        /// SUNPO2
        /// </summary>
        [DataMember]
        public string SUNPO_2 { get { return this._sunpo_2; } set { if (value != this._sunpo_2) { this._sunpo_2 = value; this.OnPropertyChanged(nameof(SUNPO_2)); } } } private string _sunpo_2;

        /// <summary>
        /// SUNPO3
        /// </summary>
        [DataMember]
        public string SUNPO_3 { get { return this._sunpo_3; } set { if (value != this._sunpo_3) { this._sunpo_3 = value; this.OnPropertyChanged(nameof(SUNPO_3)); } } } private string _sunpo_3;

        /// <summary>
        /// TEI一式KAKERT
        /// </summary>
        [DataMember]
        public decimal? TEI_ISHIKI_KAKE_RT { get { return this._tei_ishiki_kake_rt; } set { if (value != this._tei_ishiki_kake_rt) { this._tei_ishiki_kake_rt = value; this.OnPropertyChanged(nameof(TEI_ISHIKI_KAKE_RT)); } } } private decimal? _tei_ishiki_kake_rt;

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
