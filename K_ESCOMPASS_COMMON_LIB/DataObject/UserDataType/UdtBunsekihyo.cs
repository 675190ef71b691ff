using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Bunsekihyo
    /// </summary>
    [DataContract]
    public partial class UdtBunsekihyo : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// BUNSEKIHYONo
        /// </summary>
        [DataMember]
        public int? BUNSEKIHYO_NO { get { return this._bunsekihyo_no; } set { if (value != this._bunsekihyo_no) { this._bunsekihyo_no = value; this.OnPropertyChanged(nameof(BUNSEKIHYO_NO)); } } } private int? _bunsekihyo_no;

        /// <summary>
        /// BUNSEKISHUKEINo
        /// </summary>
        [DataMember]
        public int? BUNSEKISHUKEI_NO { get { return this._bunsekishukei_no; } set { if (value != this._bunsekishukei_no) { this._bunsekishukei_no = value; this.OnPropertyChanged(nameof(BUNSEKISHUKEI_NO)); } } } private int? _bunsekishukei_no;

        /// <summary>
        /// BUNSEKI集計コード
        /// </summary>
        [DataMember]
        public string BUNSEKI_SHUKEI_CD { get { return this._bunseki_shukei_cd; } set { if (value != this._bunseki_shukei_cd) { this._bunseki_shukei_cd = value; this.OnPropertyChanged(nameof(BUNSEKI_SHUKEI_CD)); } } } private string _bunseki_shukei_cd;

        /// <summary>
        /// BUNSEKI集計名称
        /// </summary>
        [DataMember]
        public string BUNSEKI_SHUKEI_NM { get { return this._bunseki_shukei_nm; } set { if (value != this._bunseki_shukei_nm) { this._bunseki_shukei_nm = value; this.OnPropertyChanged(nameof(BUNSEKI_SHUKEI_NM)); } } } private string _bunseki_shukei_nm;

        /// <summary>
        /// DAIRITEN名称
        /// </summary>
        [DataMember]
        public string DAIRITEN_NM { get { return this._dairiten_nm; } set { if (value != this._dairiten_nm) { this._dairiten_nm = value; this.OnPropertyChanged(nameof(DAIRITEN_NM)); } } } private string _dairiten_nm;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int _disp_no;

        /// <summary>
        /// KAISHANo
        /// </summary>
        [DataMember]
        public int? KAISHA_NO { get { return this._kaisha_no; } set { if (value != this._kaisha_no) { this._kaisha_no = value; this.OnPropertyChanged(nameof(KAISHA_NO)); } } } private int? _kaisha_no;

        /// <summary>
        /// KAITOUKG
        /// </summary>
        [DataMember]
        public decimal? KAITOU_KG { get { return this._kaitou_kg; } set { if (value != this._kaitou_kg) { this._kaitou_kg = value; this.OnPropertyChanged(nameof(KAITOU_KG)); } } } private decimal? _kaitou_kg;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// KIKI名称
        /// </summary>
        [DataMember]
        public string KIKI_NM { get { return this._kiki_nm; } set { if (value != this._kiki_nm) { this._kiki_nm = value; this.OnPropertyChanged(nameof(KIKI_NM)); } } } private string _kiki_nm;

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get { return this._maker_nm; } set { if (value != this._maker_nm) { this._maker_nm = value; this.OnPropertyChanged(nameof(MAKER_NM)); } } } private string _maker_nm;

        /// <summary>
        /// NEWBUNSEKIHYONo
        /// </summary>
        [DataMember]
        public int? NEW_BUNSEKIHYO_NO { get { return this._new_bunsekihyo_no; } set { if (value != this._new_bunsekihyo_no) { this._new_bunsekihyo_no = value; this.OnPropertyChanged(nameof(NEW_BUNSEKIHYO_NO)); } } } private int? _new_bunsekihyo_no;

        /// <summary>
        /// SETSUBIGAIYO
        /// </summary>
        [DataMember]
        public string SETSUBI_GAIYO { get { return this._setsubi_gaiyo; } set { if (value != this._setsubi_gaiyo) { this._setsubi_gaiyo = value; this.OnPropertyChanged(nameof(SETSUBI_GAIYO)); } } } private string _setsubi_gaiyo;

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get { return this._teika_kg; } set { if (value != this._teika_kg) { this._teika_kg = value; this.OnPropertyChanged(nameof(TEIKA_KG)); } } } private decimal? _teika_kg;

        /// <summary>
        /// TEIKART
        /// </summary>
        [DataMember]
        public object TEIKA_RT { get { return this._teika_rt; } set { if (value != this._teika_rt) { this._teika_rt = value; this.OnPropertyChanged(nameof(TEIKA_RT)); } } } private object _teika_rt;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;
    }
}
