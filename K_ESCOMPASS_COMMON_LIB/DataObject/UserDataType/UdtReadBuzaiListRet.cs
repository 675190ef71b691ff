using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read部材一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadBuzaiListRet : KUserDataTypeBase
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
        /// 部材親No
        /// </summary>
        [DataMember]
        public int? BUZAI_OYA_NO { get { return this._buzai_oya_no; } set { if (value != this._buzai_oya_no) { this._buzai_oya_no = value; this.OnPropertyChanged(nameof(BUZAI_OYA_NO)); } } } private int? _buzai_oya_no;

        /// <summary>
        /// HYOJUNTEI掛率名称
        /// </summary>
        [DataMember]
        public string HYOJUN_TEI_KAKERITSU_NM { get { return this._hyojun_tei_kakeritsu_nm; } set { if (value != this._hyojun_tei_kakeritsu_nm) { this._hyojun_tei_kakeritsu_nm = value; this.OnPropertyChanged(nameof(HYOJUN_TEI_KAKERITSU_NM)); } } } private string _hyojun_tei_kakeritsu_nm;

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int? LINE_NO { get { return this._line_no; } set { if (value != this._line_no) { this._line_no = value; this.OnPropertyChanged(nameof(LINE_NO)); } } } private int? _line_no;

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get { return this._meisai_comment; } set { if (value != this._meisai_comment) { this._meisai_comment = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT)); } } } private string _meisai_comment;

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
        /// MOTO名称
        /// </summary>
        [DataMember]
        public string MOTO_NM { get { return this._moto_nm; } set { if (value != this._moto_nm) { this._moto_nm = value; this.OnPropertyChanged(nameof(MOTO_NM)); } } } private string _moto_nm;

        /// <summary>
        /// MOTO摘要名称
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_NM { get { return this._moto_tekiyo_nm; } set { if (value != this._moto_tekiyo_nm) { this._moto_tekiyo_nm = value; this.OnPropertyChanged(nameof(MOTO_TEKIYO_NM)); } } } private string _moto_tekiyo_nm;

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public decimal NAIGAI_KBN { get { return this._naigai_kbn; } set { if (value != this._naigai_kbn) { this._naigai_kbn = value; this.OnPropertyChanged(nameof(NAIGAI_KBN)); } } } private decimal _naigai_kbn;

        /// <summary>
        /// RECORDNo
        /// </summary>
        [DataMember]
        public int? RECORD_NO { get { return this._record_no; } set { if (value != this._record_no) { this._record_no = value; this.OnPropertyChanged(nameof(RECORD_NO)); } } } private int? _record_no;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public decimal SEDAI_NO { get { return this._sedai_no; } set { if (value != this._sedai_no) { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } } private decimal _sedai_no;

        /// <summary>
        /// SONOTAフラグ
        /// </summary>
        [DataMember]
        public bool SONOTA_FLG { get { return this._sonota_flg; } set { if (value != this._sonota_flg) { this._sonota_flg = value; this.OnPropertyChanged(nameof(SONOTA_FLG)); } } } private bool _sonota_flg;

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public object TANI_CD { get { return this._tani_cd; } set { if (value != this._tani_cd) { this._tani_cd = value; this.OnPropertyChanged(nameof(TANI_CD)); } } } private object _tani_cd;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get { return this._tani_nm; } set { if (value != this._tani_nm) { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); } } } private string _tani_nm;

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public int? TEIKA_KG { get { return this._teika_kg; } set { if (value != this._teika_kg) { this._teika_kg = value; this.OnPropertyChanged(nameof(TEIKA_KG)); } } } private int? _teika_kg;

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get { return this._tei_kakeritsu_cd; } set { if (value != this._tei_kakeritsu_cd) { this._tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_CD)); } } } private string _tei_kakeritsu_cd;

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_NM { get { return this._tei_kakeritsu_nm; } set { if (value != this._tei_kakeritsu_nm) { this._tei_kakeritsu_nm = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_NM)); } } } private string _tei_kakeritsu_nm;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// TN1
        /// </summary>
        [DataMember]
        public decimal? TN_1 { get { return this._tn_1; } set { if (value != this._tn_1) { this._tn_1 = value; this.OnPropertyChanged(nameof(TN_1)); } } } private decimal? _tn_1;

        /// <summary>
        /// TOPフラグ
        /// </summary>
        [DataMember]
        public bool TOP_FLG { get { return this._top_flg; } set { if (value != this._top_flg) { this._top_flg = value; this.OnPropertyChanged(nameof(TOP_FLG)); } } } private bool _top_flg;

        /// <summary>
        /// UWAGAKI区分
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN { get { return this._uwagaki_kbn; } set { if (value != this._uwagaki_kbn) { this._uwagaki_kbn = value; this.OnPropertyChanged(nameof(UWAGAKI_KBN)); } } } private int? _uwagaki_kbn;
    }
}
