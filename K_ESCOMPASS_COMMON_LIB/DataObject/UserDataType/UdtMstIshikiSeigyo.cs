using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst一式Seigyo
    /// </summary>
    [DataContract]
    public partial class UdtMstIshikiSeigyo : KUserDataTypeBase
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
        /// HASEISEIGYO区分
        /// </summary>
        [DataMember]
        public int? HASEI_SEIGYO_KBN { get { return this._hasei_seigyo_kbn; } set { if (value != this._hasei_seigyo_kbn) { this._hasei_seigyo_kbn = value; this.OnPropertyChanged(nameof(HASEI_SEIGYO_KBN)); } } } private int? _hasei_seigyo_kbn;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// 金額TAISHOGAIコード
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_CD { get { return this._kingaku_taishogai_cd; } set { if (value != this._kingaku_taishogai_cd) { this._kingaku_taishogai_cd = value; this.OnPropertyChanged(nameof(KINGAKU_TAISHOGAI_CD)); } } } private string _kingaku_taishogai_cd;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// MOTO一式KAKERTKEISU
        /// </summary>
        [DataMember]
        public decimal? MOTO_ISHIKI_KAKE_RT_KEISU { get { return this._moto_ishiki_kake_rt_keisu; } set { if (value != this._moto_ishiki_kake_rt_keisu) { this._moto_ishiki_kake_rt_keisu = value; this.OnPropertyChanged(nameof(MOTO_ISHIKI_KAKE_RT_KEISU)); } } } private decimal? _moto_ishiki_kake_rt_keisu;

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get { return this._saimoku_cd; } set { if (value != this._saimoku_cd) { this._saimoku_cd = value; this.OnPropertyChanged(nameof(SAIMOKU_CD)); } } } private string _saimoku_cd;

        /// <summary>
        /// 世代
        /// </summary>
        [DataMember]
        public string SEDAI { get { return this._sedai; } set { if (value != this._sedai) { this._sedai = value; this.OnPropertyChanged(nameof(SEDAI)); } } } private string _sedai;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int SEDAI_NO { get { return this._sedai_no; } set { if (value != this._sedai_no) { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } } private int _sedai_no;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// TEI一式KAKERTKEISU
        /// </summary>
        [DataMember]
        public decimal? TEI_ISHIKI_KAKE_RT_KEISU { get { return this._tei_ishiki_kake_rt_keisu; } set { if (value != this._tei_ishiki_kake_rt_keisu) { this._tei_ishiki_kake_rt_keisu = value; this.OnPropertyChanged(nameof(TEI_ISHIKI_KAKE_RT_KEISU)); } } } private decimal? _tei_ishiki_kake_rt_keisu;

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
