/*
 * Holds one set of shokeihi input values: buken and meisai numbers, a SHOKEIHI_SHUBETSU_KBN,
 * several decimal quantities and rates, a MEMORY string and a TEI kakeritsu code and value. Each
 * upper-case [DataMember] property wraps a lower-case snake-case field, and its setter stores the
 * value before passing the property name to OnPropertyChanged. Since data contract names default
 * to the property names, the serialized members are upper case with underscores.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ShokeihiInput (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmShokeihiInput : KViewModelBase
    {
        /// <summary>
        /// BUKEN_NO and MEISAI_NO are int?, so null is kept apart from 0 and no number is assumed
        /// when a value was never set.
        /// </summary>
        private int? _buken_no;
        /// <summary>
        /// The decimal inputs are all nullable. A null reads differently from 0m, so code summing
        /// them has to decide how to treat null, for example with GetValueOrDefault().
        /// </summary>
        private decimal? _dairi_ningetsu;
        private decimal? _dairi_tn;
        private decimal? _kouki;
        private int? _meisai_no;
        /// <summary>
        /// MEMORY is kept as a string, so it is stored exactly as given, with no numeric
        /// conversion.
        /// </summary>
        private string _memory;
        private decimal? _net_kg;
        /// <summary>
        /// int? with no check on its range, so any int or null is accepted.
        /// </summary>
        private int? _shokeihi_shubetsu_kbn;
        private decimal? _teika;
        /// <summary>
        /// TEIKA and TEIKA_RT are separate values, and setting one never changes the other.
        /// </summary>
        private decimal? _teika_rt;
        /// <summary>
        /// TEI_KAKERITSU_CD is a string while TEI_KAKERITSU_NM is a decimal?, so the pair does not
        /// share a type, and code copying between them has to convert.
        /// </summary>
        private string _tei_kakeritsu_cd;
        private decimal? _tei_kakeritsu_nm;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO
        {
            get { return this._buken_no; }
            set { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); }
        }

        /// <summary>
        /// DAIRININGETSU
        /// </summary>
        [DataMember]
        public decimal? DAIRI_NINGETSU
        {
            get { return this._dairi_ningetsu; }
            set { this._dairi_ningetsu = value; this.OnPropertyChanged(nameof(DAIRI_NINGETSU)); }
        }

        /// <summary>
        /// DAIRITN
        /// </summary>
        [DataMember]
        public decimal? DAIRI_TN
        {
            get { return this._dairi_tn; }
            set { this._dairi_tn = value; this.OnPropertyChanged(nameof(DAIRI_TN)); }
        }

        /// <summary>
        /// KOUKI
        /// </summary>
        [DataMember]
        public decimal? KOUKI
        {
            get { return this._kouki; }
            set { this._kouki = value; this.OnPropertyChanged(nameof(KOUKI)); }
        }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO
        {
            get { return this._meisai_no; }
            set { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); }
        }

        /// <summary>
        /// MEMORY
        /// </summary>
        [DataMember]
        public string MEMORY
        {
            get { return this._memory; }
            set { this._memory = value; this.OnPropertyChanged(nameof(MEMORY)); }
        }

        /// <summary>
        /// NETKG
        /// </summary>
        [DataMember]
        public decimal? NET_KG
        {
            get { return this._net_kg; }
            set { this._net_kg = value; this.OnPropertyChanged(nameof(NET_KG)); }
        }

        /// <summary>
        /// SHOKEIHI種別区分
        /// </summary>
        [DataMember]
        public int? SHOKEIHI_SHUBETSU_KBN
        {
            get { return this._shokeihi_shubetsu_kbn; }
            set { this._shokeihi_shubetsu_kbn = value; this.OnPropertyChanged(nameof(SHOKEIHI_SHUBETSU_KBN)); }
        }

        /// <summary>
        /// TEIKA
        /// </summary>
        [DataMember]
        public decimal? TEIKA
        {
            get { return this._teika; }
            set { this._teika = value; this.OnPropertyChanged(nameof(TEIKA)); }
        }

        /// <summary>
        /// TEIKART
        /// </summary>
        [DataMember]
        public decimal? TEIKA_RT
        {
            get { return this._teika_rt; }
            set { this._teika_rt = value; this.OnPropertyChanged(nameof(TEIKA_RT)); }
        }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD
        {
            get { return this._tei_kakeritsu_cd; }
            set { this._tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_CD)); }
        }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public decimal? TEI_KAKERITSU_NM
        {
            get { return this._tei_kakeritsu_nm; }
            // Stores any decimal or null as given. No rounding or range check is applied.
            set { this._tei_kakeritsu_nm = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_NM)); }
        }
    }
}
