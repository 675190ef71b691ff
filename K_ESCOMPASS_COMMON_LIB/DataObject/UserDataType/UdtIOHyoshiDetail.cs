/*
 * Carries one detail row as a data contract whose public properties are all [DataMember], so
 * serialization moves exactly these members. Each setter stores the value and calls the inherited
 * OnPropertyChanged with the property's name only when the new value differs under the C# !=
 * operator for its type. Strings compare by content, and nullable members differ when exactly one
 * side is null. Decimal comparison ignores scale, so assigning 1.00 to UCHIWAKE_KG while it holds
 * 1.0 raises nothing and keeps 1.0. For the double? members UCHIWAKE_SU and UCHIWAKE_TN, NaN never
 * equals itself, so storing NaN over NaN notifies every time.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO表紙Detail
    /// </summary>
    [DataContract]
    public partial class UdtIOHyoshiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// 表紙No
        /// </summary>
        [DataMember]
        public int HYOSHI_NO { get { return this._hyoshi_no; } set { if (value != this._hyoshi_no) { this._hyoshi_no = value; this.OnPropertyChanged(nameof(HYOSHI_NO)); } } } private int _hyoshi_no;

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int _moto_tei_kbn;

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
        /// TEKIYO1名称
        /// </summary>
        [DataMember]
        public string TEKIYO1_NM { get { return this._tekiyo1_nm; } set { if (value != this._tekiyo1_nm) { this._tekiyo1_nm = value; this.OnPropertyChanged(nameof(TEKIYO1_NM)); } } } private string _tekiyo1_nm;

        /// <summary>
        /// TEKIYO2名称
        /// </summary>
        [DataMember]
        public string TEKIYO2_NM { get { return this._tekiyo2_nm; } set { if (value != this._tekiyo2_nm) { this._tekiyo2_nm = value; this.OnPropertyChanged(nameof(TEKIYO2_NM)); } } } private string _tekiyo2_nm;

        /// <summary>
        /// TEKIYO3名称
        /// </summary>
        [DataMember]
        public string TEKIYO3_NM { get { return this._tekiyo3_nm; } set { if (value != this._tekiyo3_nm) { this._tekiyo3_nm = value; this.OnPropertyChanged(nameof(TEKIYO3_NM)); } } } private string _tekiyo3_nm;

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get { return this._uchiwake_biko; } set { if (value != this._uchiwake_biko) { this._uchiwake_biko = value; this.OnPropertyChanged(nameof(UCHIWAKE_BIKO)); } } } private string _uchiwake_biko;

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG { get { return this._uchiwake_kg; } set { if (value != this._uchiwake_kg) { this._uchiwake_kg = value; this.OnPropertyChanged(nameof(UCHIWAKE_KG)); } } } private decimal? _uchiwake_kg;

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get { return this._uchiwake_nm; } set { if (value != this._uchiwake_nm) { this._uchiwake_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM)); } } } private string _uchiwake_nm;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// 内訳SU
        /// </summary>
        [DataMember]
        public double? UCHIWAKE_SU { get { return this._uchiwake_su; } set { if (value != this._uchiwake_su) { this._uchiwake_su = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU)); } } } private double? _uchiwake_su;

        /// <summary>
        /// 内訳SUUCHI区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_SU_UCHI_KBN { get { return this._uchiwake_su_uchi_kbn; } set { if (value != this._uchiwake_su_uchi_kbn) { this._uchiwake_su_uchi_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_UCHI_KBN)); } } } private int _uchiwake_su_uchi_kbn;

        /// <summary>
        /// 内訳TN
        /// </summary>
        [DataMember]
        public double? UCHIWAKE_TN { get { return this._uchiwake_tn; } set { if (value != this._uchiwake_tn) { this._uchiwake_tn = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN)); } } } private double? _uchiwake_tn;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// 記号名称（記号や見出しの際に使用される）
        /// </summary>
        [DataMember]
        public string KIGO_NM { get { return this._kigo_nm; } set { if (value != this._kigo_nm) { this._kigo_nm = value; this.OnPropertyChanged(nameof(KIGO_NM)); } } } private string _kigo_nm;

        /// <summary>
        /// 数量/歩掛
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_RT { get { return this._uchiwake_su_rt; } set { if (value != this._uchiwake_su_rt) { this._uchiwake_su_rt = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_RT)); } } } private string _uchiwake_su_rt;

        /// <summary>
        /// 数量/計算式
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_KEISANSHIKI { get { return this._uchiwake_su_keisanshiki; } set { if (value != this._uchiwake_su_keisanshiki) { this._uchiwake_su_keisanshiki = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_KEISANSHIKI)); } } } private string _uchiwake_su_keisanshiki;

        /// <summary>
        /// 数量/四捨五入区分(1;四捨五入 2;小数点切捨て 3;小数点切上げ)
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_SHOSU_KETA { get { return this._uchiwake_su_shosu_keta; } set { if (value != this._uchiwake_su_shosu_keta) { this._uchiwake_su_shosu_keta = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_SHOSU_KETA)); } } } private int? _uchiwake_su_shosu_keta;

        /// <summary>
        /// 単価/歩掛
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN_RT { get { return this._uchiwake_tn_rt; } set { if (value != this._uchiwake_tn_rt) { this._uchiwake_tn_rt = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN_RT)); } } } private decimal? _uchiwake_tn_rt;

        /// <summary>
        /// 単価/計算式
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_KEISANSHIKI { get { return this._uchiwake_tn_keisanshiki; } set { if (value != this._uchiwake_tn_keisanshiki) { this._uchiwake_tn_keisanshiki = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN_KEISANSHIKI)); } } } private string _uchiwake_tn_keisanshiki;

        /// <summary>
        /// 単価/四捨五入区分(1;四捨五入 2;小数点切捨て 3;小数点切上げ)
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_SHOSU_KETA { get { return this._uchiwake_tn_shosu_keta; } set { if (value != this._uchiwake_tn_shosu_keta) { this._uchiwake_tn_shosu_keta = value; this.OnPropertyChanged(nameof(UCHIWAKE_TN_SHOSU_KETA)); } } } private int? _uchiwake_tn_shosu_keta;

        /// <summary>
        /// 削除フラグ
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG { get { return this._haijo_flg; } set { if (value != this._haijo_flg) { this._haijo_flg = value; this.OnPropertyChanged(nameof(HAIJO_FLG)); } } } private bool? _haijo_flg;

        /// <summary>
        /// 金額内訳区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIN_UCHI_KBN { get { return this._uchiwake_kin_uchi_kbn; } set { if (value != this._uchiwake_kin_uchi_kbn) { this._uchiwake_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_KIN_UCHI_KBN)); } } } private int? _uchiwake_kin_uchi_kbn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOHyoshiDetail()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOHyoshiDetail(object source)
        {
            // Passing null yields the same object as the parameterless constructor. Strings and
            // nullable members stay null, while HYOSHI_NO, MOTO_TEI_KBN and UCHIWAKE_SU_UCHI_KBN
            // stay 0, so a caller cannot tell a null source from a source whose values were all at
            // their defaults. The guard also means CopyProperties never receives a null source.
            if (source != null)
            {
                // The source is typed object, so any row type can be passed, and among the classes
                // here the same names do not always share a type. BUKEN_NO is int? in this class,
                // int in UdtIOHyoshiInf and long? in UdtIOKohiDetail. HYOSHI_NO, KARI_UCHIWAKE_NO,
                // UCHIWAKE_NO and UPDATE_CD have identical types in this class and UdtIOHyoshiInf.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
