/*
 * Carries nine values for one row (three identifiers, a vendor name, a remark text, and several
 * decimal rates and unit prices) as a data contract whose every property is serialized through
 * DataMember. Each setter compares the new value with its backing field using != and calls
 * OnPropertyChanged with the property's name only when they differ. So assigning an equal value
 * stores nothing and raises nothing, for example null over null, or 1.00m over 1.0m, which leaves
 * 1.0m in place. Instances come empty from the default constructor or are filled from another
 * object by the copying constructor.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細DALRIVO備考
    /// </summary>
    [DataContract]
    public partial class UdtIOMeisaiDALRIVOBiko : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// 業者名称
        /// </summary>
        [DataMember]
        public string GYOSHA_NM { get { return this._gyosha_nm; } set { if (value != this._gyosha_nm) { this._gyosha_nm = value; this.OnPropertyChanged(nameof(GYOSHA_NM)); } } } private string _gyosha_nm;

        /// <summary>
        /// 業者TNDALRIVO
        /// </summary>
        [DataMember]
        public decimal? GYOSHA_TN_DALRIVO { get { return this._gyosha_tn_dalrivo; } set { if (value != this._gyosha_tn_dalrivo) { this._gyosha_tn_dalrivo = value; this.OnPropertyChanged(nameof(GYOSHA_TN_DALRIVO)); } } } private decimal? _gyosha_tn_dalrivo;

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get { return this._kari_meisai_no; } set { if (value != this._kari_meisai_no) { this._kari_meisai_no = value; this.OnPropertyChanged(nameof(KARI_MEISAI_NO)); } } } private long? _kari_meisai_no;

        /// <summary>
        /// KEIHIKOMITNDALRIVO
        /// </summary>
        [DataMember]
        public decimal? KEIHIKOMI_TN_DALRIVO { get { return this._keihikomi_tn_dalrivo; } set { if (value != this._keihikomi_tn_dalrivo) { this._keihikomi_tn_dalrivo = value; this.OnPropertyChanged(nameof(KEIHIKOMI_TN_DALRIVO)); } } } private decimal? _keihikomi_tn_dalrivo;

        /// <summary>
        /// KIHI率
        /// </summary>
        [DataMember]
        public decimal? KIHI_RITSU { get { return this._kihi_ritsu; } set { if (value != this._kihi_ritsu) { this._kihi_ritsu = value; this.OnPropertyChanged(nameof(KIHI_RITSU)); } } } private decimal? _kihi_ritsu;

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get { return this._meisai_no; } set { if (value != this._meisai_no) { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); } } } private long? _meisai_no;

        /// <summary>
        /// SATEI率
        /// </summary>
        [DataMember]
        public decimal? SATEI_RITSU { get { return this._satei_ritsu; } set { if (value != this._satei_ritsu) { this._satei_ritsu = value; this.OnPropertyChanged(nameof(SATEI_RITSU)); } } } private decimal? _satei_ritsu;

        /// <summary>
        /// SEKISAN備考
        /// </summary>
        [DataMember]
        public string SEKISAN_BIKO { get { return this._sekisan_biko; } set { if (value != this._sekisan_biko) { this._sekisan_biko = value; this.OnPropertyChanged(nameof(SEKISAN_BIKO)); } } } private string _sekisan_biko;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOMeisaiDALRIVOBiko()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiDALRIVOBiko(object source)
        {
            // A null source skips the copy, so the result equals a default-constructed instance:
            // every property is null, because all nine members are nullable or strings, and no
            // change notification is raised, since no setter has been called.
            if (source != null)
            {
                // The source is typed as plain object, so its type is not checked here; which
                // members are matched and what they receive is decided inside CopyProperties. The
                // copy runs after the base-class constructor, so whatever it writes becomes the
                // instance's starting state.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
