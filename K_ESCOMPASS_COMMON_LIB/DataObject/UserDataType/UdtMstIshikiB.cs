using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst一式B
    /// </summary>
    [DataContract]
    public partial class UdtMstIshikiB : KUserDataTypeBase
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
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO { get { return this._ikatsu_shori_no; } set { if (value != this._ikatsu_shori_no) { this._ikatsu_shori_no = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NO)); } } } private int? _ikatsu_shori_no;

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
        /// KINA
        /// </summary>
        [DataMember]
        public decimal KIN_A { get { return this._kin_a; } set { if (value != this._kin_a) { this._kin_a = value; this.OnPropertyChanged(nameof(KIN_A)); } } } private decimal _kin_a;

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public object KOMOKU_NM { get { return this._komoku_nm; } set { if (value != this._komoku_nm) { this._komoku_nm = value; this.OnPropertyChanged(nameof(KOMOKU_NM)); } } } private object _komoku_nm;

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
        /// MOTO名称コード
        /// </summary>
        [DataMember]
        public string MOTO_MEISHO_CD { get { return this._moto_meisho_cd; } set { if (value != this._moto_meisho_cd) { this._moto_meisho_cd = value; this.OnPropertyChanged(nameof(MOTO_MEISHO_CD)); } } } private string _moto_meisho_cd;

        /// <summary>
        /// MOTO摘要コード
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_CD { get { return this._moto_tekiyo_cd; } set { if (value != this._moto_tekiyo_cd) { this._moto_tekiyo_cd = value; this.OnPropertyChanged(nameof(MOTO_TEKIYO_CD)); } } } private string _moto_tekiyo_cd;

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get { return this._seko_cd; } set { if (value != this._seko_cd) { this._seko_cd = value; this.OnPropertyChanged(nameof(SEKO_CD)); } } } private string _seko_cd;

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
        /// TXTKOMOKU名称
        /// </summary>
        [DataMember]
        public string TXT_KOMOKU_NM { get { return this._txt_komoku_nm; } set { if (value != this._txt_komoku_nm) { this._txt_komoku_nm = value; this.OnPropertyChanged(nameof(TXT_KOMOKU_NM)); } } } private string _txt_komoku_nm;

        /// <summary>
        /// TXT摘要INF
        /// </summary>
        [DataMember]
        public string TXT_TEKIYO_INF { get { return this._txt_tekiyo_inf; } set { if (value != this._txt_tekiyo_inf) { this._txt_tekiyo_inf = value; this.OnPropertyChanged(nameof(TXT_TEKIYO_INF)); } } } private string _txt_tekiyo_inf;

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

        /// <summary>
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get { return this._yoto_cd; } set { if (value != this._yoto_cd) { this._yoto_cd = value; this.OnPropertyChanged(nameof(YOTO_CD)); } } } private string _yoto_cd;
    }
}
