using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu下見積明細Detail一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// 業者BANGO
        /// </summary>
        [DataMember]
        public string GYOSHA_BANGO { get { return this._gyosha_bango; } set { if (value != this._gyosha_bango) { this._gyosha_bango = value; this.OnPropertyChanged(nameof(GYOSHA_BANGO)); } } } private string _gyosha_bango;

        /// <summary>
        /// 業者TN
        /// </summary>
        [DataMember]
        public decimal? GYOSHA_TN { get { return this._gyosha_tn; } set { if (value != this._gyosha_tn) { this._gyosha_tn = value; this.OnPropertyChanged(nameof(GYOSHA_TN)); } } } private decimal? _gyosha_tn;

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool HAIJO_FLG { get { return this._haijo_flg; } set { if (value != this._haijo_flg) { this._haijo_flg = value; this.OnPropertyChanged(nameof(HAIJO_FLG)); } } } private bool _haijo_flg;

        /// <summary>
        /// KANKEIGIRIフラグ
        /// </summary>
        [DataMember]
        public bool KANKEIGIRI_FLG { get { return this._kankeigiri_flg; } set { if (value != this._kankeigiri_flg) { this._kankeigiri_flg = value; this.OnPropertyChanged(nameof(KANKEIGIRI_FLG)); } } } private bool _kankeigiri_flg;

        /// <summary>
        /// KEIHIKOMITN
        /// </summary>
        [DataMember]
        public decimal? KEIHIKOMI_TN { get { return this._keihikomi_tn; } set { if (value != this._keihikomi_tn) { this._keihikomi_tn = value; this.OnPropertyChanged(nameof(KEIHIKOMI_TN)); } } } private decimal? _keihikomi_tn;

        /// <summary>
        /// 経費RT
        /// </summary>
        [DataMember]
        public decimal? KEIHI_RT { get { return this._keihi_rt; } set { if (value != this._keihi_rt) { this._keihi_rt = value; this.OnPropertyChanged(nameof(KEIHI_RT)); } } } private decimal? _keihi_rt;

        /// <summary>
        /// KIBOKAKERT
        /// </summary>
        [DataMember]
        public decimal? KIBO_KAKE_RT { get { return this._kibo_kake_rt; } set { if (value != this._kibo_kake_rt) { this._kibo_kake_rt = value; this.OnPropertyChanged(nameof(KIBO_KAKE_RT)); } } } private decimal? _kibo_kake_rt;

        /// <summary>
        /// KIBOTN
        /// </summary>
        [DataMember]
        public decimal? KIBO_TN { get { return this._kibo_tn; } set { if (value != this._kibo_tn) { this._kibo_tn = value; this.OnPropertyChanged(nameof(KIBO_TN)); } } } private decimal? _kibo_tn;

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int MEISAI_KIN_UCHI_KBN { get { return this._meisai_kin_uchi_kbn; } set { if (value != this._meisai_kin_uchi_kbn) { this._meisai_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(MEISAI_KIN_UCHI_KBN)); } } } private int _meisai_kin_uchi_kbn;

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get { return this._meisai_nm; } set { if (value != this._meisai_nm) { this._meisai_nm = value; this.OnPropertyChanged(nameof(MEISAI_NM)); } } } private string _meisai_nm;

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get { return this._meisai_no; } set { if (value != this._meisai_no) { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); } } } private long? _meisai_no;

        /// <summary>
        /// 明細SUUCHI区分
        /// </summary>
        [DataMember]
        public int MEISAI_SU_UCHI_KBN { get { return this._meisai_su_uchi_kbn; } set { if (value != this._meisai_su_uchi_kbn) { this._meisai_su_uchi_kbn = value; this.OnPropertyChanged(nameof(MEISAI_SU_UCHI_KBN)); } } } private int _meisai_su_uchi_kbn;

        /// <summary>
        /// 見積COMMENT
        /// </summary>
        [DataMember]
        public object MITSUMORI_COMMENT { get { return this._mitsumori_comment; } set { if (value != this._mitsumori_comment) { this._mitsumori_comment = value; this.OnPropertyChanged(nameof(MITSUMORI_COMMENT)); } } } private object _mitsumori_comment;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// SATEIKAKERT
        /// </summary>
        [DataMember]
        public decimal? SATEI_KAKE_RT { get { return this._satei_kake_rt; } set { if (value != this._satei_kake_rt) { this._satei_kake_rt = value; this.OnPropertyChanged(nameof(SATEI_KAKE_RT)); } } } private decimal? _satei_kake_rt;

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public decimal? SATEI_TN { get { return this._satei_tn; } set { if (value != this._satei_tn) { this._satei_tn = value; this.OnPropertyChanged(nameof(SATEI_TN)); } } } private decimal? _satei_tn;

        /// <summary>
        /// SATEITN端数調整コード
        /// </summary>
        [DataMember]
        public string SATEI_TN_HASU_CHOSEI_CD { get { return this._satei_tn_hasu_chosei_cd; } set { if (value != this._satei_tn_hasu_chosei_cd) { this._satei_tn_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(SATEI_TN_HASU_CHOSEI_CD)); } } } private string _satei_tn_hasu_chosei_cd;

        /// <summary>
        /// 摘要KAISHI区分
        /// </summary>
        [DataMember]
        public int TEKIYO_KAISHI_KBN { get { return this._tekiyo_kaishi_kbn; } set { if (value != this._tekiyo_kaishi_kbn) { this._tekiyo_kaishi_kbn = value; this.OnPropertyChanged(nameof(TEKIYO_KAISHI_KBN)); } } } private int _tekiyo_kaishi_kbn;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string Value { get { return this._value; } set { if (value != this._value) { this._value = value; this.OnPropertyChanged(nameof(Value)); } } } private string _value;
    }
}
