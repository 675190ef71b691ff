/*
 * Holds 44 int settings as a flat bindable, serializable object, one property each, 43 of them
 * named with a _COLOR suffix. Every setter stores the value in the lower-case field with a leading
 * underscore and then calls OnPropertyChanged with the upper-case property name. No property is
 * derived from another and there is no collection or index, so adding a setting means adding a
 * field and a property by hand. No method here interprets the stored int.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SettingColor (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSettingColor : KViewModelBase
    {
        /// <summary>
        /// All fields are non-nullable ints, so a new instance reads 0 everywhere and a value that
        /// was never set cannot be told apart from one set to 0.
        /// </summary>
        private int _bangonashi_color;
        /// <summary>
        /// Fields and properties are in ordinal alphabetical order of name, which is also the order
        /// the DataContract serializer writes members in when no Order is given, so serialized
        /// output follows this same sequence.
        /// </summary>
        private int _beshimeisai_color;
        private int _chukei_color;
        private int _comment_color;
        /// <summary>
        /// DAIDAIKEI5 to DAIDAIKEI9 are five separate fields rather than an array; code that
        /// selects one by its number has to map each number to its property itself.
        /// </summary>
        private int _daidaikei5_color;
        private int _daidaikei6_color;
        private int _daidaikei7_color;
        private int _daidaikei8_color;
        private int _daidaikei9_color;
        private int _daikagousei_color;
        private int _daikauchiwake_color;
        private int _daikei_color;
        /// <summary>
        /// The ARI and NASHI settings are stored independently; setting one never changes its
        /// partner, and the same holds for ISHIKI and ISHIKI_NASHI and for KOMOKU_ARI and
        /// KOMOKU_NASHI.
        /// </summary>
        private int _fuyokomoku_ari_color;
        private int _fuyokomoku_nashi_color;
        private int _fuzokugousei_color;
        private int _fuzokuuchiwake_color;
        private int _gaibuhenko_color;
        private int _gokei_color;
        private int _gouseiuchiwake_color;
        private int _haijo_color;
        private int _ishiki_color;
        private int _ishiki_nashi_color;
        private int _kaikei_color;
        /// <summary>
        /// The one name without the _COLOR suffix, yet stored and notified like the rest; code that
        /// builds property names by appending _COLOR will not reach it.
        /// </summary>
        private int _kake_rt_gaibu_net;
        private int _kankeigiri_color;
        private int _keihi_color;
        private int _kei_color;
        private int _kohi_color;
        private int _komoku_ari_color;
        private int _komoku_nashi_color;
        private int _meisai_color;
        private int _msthenko_color;
        private int _saiyasune_color;
        private int _sankoukei_color;
        private int _shohizei_color;
        private int _shokei_color;
        private int _shoshokei_color;
        private int _sokei_color;
        private int _tsugite_color;
        private int _unenable_color;
        /// <summary>
        /// The four ZENNOMEX settings are independent fields like the others; nothing groups them,
        /// so each is set and read through its own property.
        /// </summary>
        private int _zennomex_gyosha_add_color;
        private int _zennomex_gyosha_adopt_color;
        private int _zennomex_hotei_color;
        private int _zennomex_keihi_color;

        /// <summary>
        /// BANGONASHICOLOR
        /// </summary>
        [DataMember]
        public int BANGONASHI_COLOR
        {
            // With DataMember and no Name given, the serialized member name is the property name,
            // so renaming a property changes the serialized form and data written under the old
            // name is no longer read into it.
            get { return this._bangonashi_color; }
            // The field is written before OnPropertyChanged runs, so a handler that reads
            // BANGONASHI_COLOR sees the new value; the call is made even when the same value is
            // assigned again.
            set { this._bangonashi_color = value; this.OnPropertyChanged(nameof(BANGONASHI_COLOR)); }
        }

        /// <summary>
        /// BESHIMEISAICOLOR
        /// </summary>
        [DataMember]
        public int BESHIMEISAI_COLOR
        {
            get { return this._beshimeisai_color; }
            set { this._beshimeisai_color = value; this.OnPropertyChanged(nameof(BESHIMEISAI_COLOR)); }
        }

        /// <summary>
        /// CHUKEICOLOR
        /// </summary>
        [DataMember]
        public int CHUKEI_COLOR
        {
            get { return this._chukei_color; }
            // Each setter is a plain assignment, so setting many values in a row raises one
            // notification per property in call order; there is no batch update.
            set { this._chukei_color = value; this.OnPropertyChanged(nameof(CHUKEI_COLOR)); }
        }

        /// <summary>
        /// COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int COMMENT_COLOR
        {
            get { return this._comment_color; }
            set { this._comment_color = value; this.OnPropertyChanged(nameof(COMMENT_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI5COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI5_COLOR
        {
            get { return this._daidaikei5_color; }
            // Each setter passes its own name through nameof; a setter copied from a neighbour
            // must have that argument changed too, or listeners are told about the wrong property.
            set { this._daidaikei5_color = value; this.OnPropertyChanged(nameof(DAIDAIKEI5_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI6COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI6_COLOR
        {
            get { return this._daidaikei6_color; }
            set { this._daidaikei6_color = value; this.OnPropertyChanged(nameof(DAIDAIKEI6_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI7COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI7_COLOR
        {
            get { return this._daidaikei7_color; }
            set { this._daidaikei7_color = value; this.OnPropertyChanged(nameof(DAIDAIKEI7_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI8COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI8_COLOR
        {
            get { return this._daidaikei8_color; }
            set { this._daidaikei8_color = value; this.OnPropertyChanged(nameof(DAIDAIKEI8_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI9COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI9_COLOR
        {
            get { return this._daidaikei9_color; }
            // Adding a further DAIDAIKEI level means a new field, property and DataMember
            // attribute, placed by name like the others.
            set { this._daidaikei9_color = value; this.OnPropertyChanged(nameof(DAIDAIKEI9_COLOR)); }
        }

        /// <summary>
        /// DAIKAGOUSEICOLOR
        /// </summary>
        [DataMember]
        public int DAIKAGOUSEI_COLOR
        {
            get { return this._daikagousei_color; }
            set { this._daikagousei_color = value; this.OnPropertyChanged(nameof(DAIKAGOUSEI_COLOR)); }
        }

        /// <summary>
        /// DAIKAUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int DAIKAUCHIWAKE_COLOR
        {
            get { return this._daikauchiwake_color; }
            set { this._daikauchiwake_color = value; this.OnPropertyChanged(nameof(DAIKAUCHIWAKE_COLOR)); }
        }

        /// <summary>
        /// DAIKEICOLOR
        /// </summary>
        [DataMember]
        public int DAIKEI_COLOR
        {
            get { return this._daikei_color; }
            // DAIKEI_COLOR is not part of the numbered DAIDAIKEI series; it has its own field and
            // setting it changes nothing else.
            set { this._daikei_color = value; this.OnPropertyChanged(nameof(DAIKEI_COLOR)); }
        }

        /// <summary>
        /// FUYOKOMOKUARICOLOR
        /// </summary>
        [DataMember]
        public int FUYOKOMOKU_ARI_COLOR
        {
            get { return this._fuyokomoku_ari_color; }
            set { this._fuyokomoku_ari_color = value; this.OnPropertyChanged(nameof(FUYOKOMOKU_ARI_COLOR)); }
        }

        /// <summary>
        /// FUYOKOMOKUNASHICOLOR
        /// </summary>
        [DataMember]
        public int FUYOKOMOKU_NASHI_COLOR
        {
            get { return this._fuyokomoku_nashi_color; }
            set { this._fuyokomoku_nashi_color = value; this.OnPropertyChanged(nameof(FUYOKOMOKU_NASHI_COLOR)); }
        }

        /// <summary>
        /// FUZOKUGOUSEICOLOR
        /// </summary>
        [DataMember]
        public int FUZOKUGOUSEI_COLOR
        {
            get { return this._fuzokugousei_color; }
            // FUZOKUGOUSEI_COLOR, DAIKAGOUSEI_COLOR and GOUSEIUCHIWAKE_COLOR are unrelated fields
            // here; changing one leaves the others and their listeners untouched.
            set { this._fuzokugousei_color = value; this.OnPropertyChanged(nameof(FUZOKUGOUSEI_COLOR)); }
        }

        /// <summary>
        /// FUZOKUUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int FUZOKUUCHIWAKE_COLOR
        {
            get { return this._fuzokuuchiwake_color; }
            set { this._fuzokuuchiwake_color = value; this.OnPropertyChanged(nameof(FUZOKUUCHIWAKE_COLOR)); }
        }

        /// <summary>
        /// GAIBUHENKOCOLOR
        /// </summary>
        [DataMember]
        public int GAIBUHENKO_COLOR
        {
            get { return this._gaibuhenko_color; }
            set { this._gaibuhenko_color = value; this.OnPropertyChanged(nameof(GAIBUHENKO_COLOR)); }
        }

        /// <summary>
        /// 合計COLOR
        /// </summary>
        [DataMember]
        public int GOKEI_COLOR
        {
            get { return this._gokei_color; }
            set { this._gokei_color = value; this.OnPropertyChanged(nameof(GOKEI_COLOR)); }
        }

        /// <summary>
        /// GOUSEIUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int GOUSEIUCHIWAKE_COLOR
        {
            get { return this._gouseiuchiwake_color; }
            set { this._gouseiuchiwake_color = value; this.OnPropertyChanged(nameof(GOUSEIUCHIWAKE_COLOR)); }
        }

        /// <summary>
        /// HAIJOCOLOR
        /// </summary>
        [DataMember]
        public int HAIJO_COLOR
        {
            get { return this._haijo_color; }
            // Any int is accepted, negative values included; the setter checks no range or format.
            set { this._haijo_color = value; this.OnPropertyChanged(nameof(HAIJO_COLOR)); }
        }

        /// <summary>
        /// 一式COLOR
        /// </summary>
        [DataMember]
        public int ISHIKI_COLOR
        {
            get { return this._ishiki_color; }
            set { this._ishiki_color = value; this.OnPropertyChanged(nameof(ISHIKI_COLOR)); }
        }

        /// <summary>
        /// 一式NASHICOLOR
        /// </summary>
        [DataMember]
        public int ISHIKI_NASHI_COLOR
        {
            get { return this._ishiki_nashi_color; }
            set { this._ishiki_nashi_color = value; this.OnPropertyChanged(nameof(ISHIKI_NASHI_COLOR)); }
        }

        /// <summary>
        /// KAIKEICOLOR
        /// </summary>
        [DataMember]
        public int KAIKEI_COLOR
        {
            get { return this._kaikei_color; }
            set { this._kaikei_color = value; this.OnPropertyChanged(nameof(KAIKEI_COLOR)); }
        }

        /// <summary>
        /// KAKERTGAIBUNET
        /// </summary>
        [DataMember]
        public int KAKE_RT_GAIBU_NET
        {
            get { return this._kake_rt_gaibu_net; }
            // Raises the name KAKE_RT_GAIBU_NET exactly, so a listener that filters on names
            // ending in _COLOR will not see this change.
            set { this._kake_rt_gaibu_net = value; this.OnPropertyChanged(nameof(KAKE_RT_GAIBU_NET)); }
        }

        /// <summary>
        /// KANKEIGIRICOLOR
        /// </summary>
        [DataMember]
        public int KANKEIGIRI_COLOR
        {
            get { return this._kankeigiri_color; }
            set { this._kankeigiri_color = value; this.OnPropertyChanged(nameof(KANKEIGIRI_COLOR)); }
        }

        /// <summary>
        /// 経費COLOR
        /// </summary>
        [DataMember]
        public int KEIHI_COLOR
        {
            get { return this._keihi_color; }
            set { this._keihi_color = value; this.OnPropertyChanged(nameof(KEIHI_COLOR)); }
        }

        /// <summary>
        /// 計COLOR
        /// </summary>
        [DataMember]
        public int KEI_COLOR
        {
            get { return this._kei_color; }
            set { this._kei_color = value; this.OnPropertyChanged(nameof(KEI_COLOR)); }
        }

        /// <summary>
        /// 工費COLOR
        /// </summary>
        [DataMember]
        public int KOHI_COLOR
        {
            get { return this._kohi_color; }
            set { this._kohi_color = value; this.OnPropertyChanged(nameof(KOHI_COLOR)); }
        }

        /// <summary>
        /// KOMOKUARICOLOR
        /// </summary>
        [DataMember]
        public int KOMOKU_ARI_COLOR
        {
            get { return this._komoku_ari_color; }
            set { this._komoku_ari_color = value; this.OnPropertyChanged(nameof(KOMOKU_ARI_COLOR)); }
        }

        /// <summary>
        /// KOMOKUNASHICOLOR
        /// </summary>
        [DataMember]
        public int KOMOKU_NASHI_COLOR
        {
            get { return this._komoku_nashi_color; }
            set { this._komoku_nashi_color = value; this.OnPropertyChanged(nameof(KOMOKU_NASHI_COLOR)); }
        }

        /// <summary>
        /// 明細COLOR
        /// </summary>
        [DataMember]
        public int MEISAI_COLOR
        {
            get { return this._meisai_color; }
            set { this._meisai_color = value; this.OnPropertyChanged(nameof(MEISAI_COLOR)); }
        }

        /// <summary>
        /// MSTHENKOCOLOR
        /// </summary>
        [DataMember]
        public int MSTHENKO_COLOR
        {
            get { return this._msthenko_color; }
            set { this._msthenko_color = value; this.OnPropertyChanged(nameof(MSTHENKO_COLOR)); }
        }

        /// <summary>
        /// SAIYASUNECOLOR
        /// </summary>
        [DataMember]
        public int SAIYASUNE_COLOR
        {
            get { return this._saiyasune_color; }
            set { this._saiyasune_color = value; this.OnPropertyChanged(nameof(SAIYASUNE_COLOR)); }
        }

        /// <summary>
        /// SANKOUKEICOLOR
        /// </summary>
        [DataMember]
        public int SANKOUKEI_COLOR
        {
            get { return this._sankoukei_color; }
            set { this._sankoukei_color = value; this.OnPropertyChanged(nameof(SANKOUKEI_COLOR)); }
        }

        /// <summary>
        /// SHOHIZEICOLOR
        /// </summary>
        [DataMember]
        public int SHOHIZEI_COLOR
        {
            get { return this._shohizei_color; }
            set { this._shohizei_color = value; this.OnPropertyChanged(nameof(SHOHIZEI_COLOR)); }
        }

        /// <summary>
        /// SHOKEICOLOR
        /// </summary>
        [DataMember]
        public int SHOKEI_COLOR
        {
            get { return this._shokei_color; }
            set { this._shokei_color = value; this.OnPropertyChanged(nameof(SHOKEI_COLOR)); }
        }

        /// <summary>
        /// SHOSHOKEICOLOR
        /// </summary>
        [DataMember]
        public int SHOSHOKEI_COLOR
        {
            get { return this._shoshokei_color; }
            set { this._shoshokei_color = value; this.OnPropertyChanged(nameof(SHOSHOKEI_COLOR)); }
        }

        /// <summary>
        /// SOKEICOLOR
        /// </summary>
        [DataMember]
        public int SOKEI_COLOR
        {
            get { return this._sokei_color; }
            set { this._sokei_color = value; this.OnPropertyChanged(nameof(SOKEI_COLOR)); }
        }

        /// <summary>
        /// TSUGITECOLOR
        /// </summary>
        [DataMember]
        public int TSUGITE_COLOR
        {
            get { return this._tsugite_color; }
            set { this._tsugite_color = value; this.OnPropertyChanged(nameof(TSUGITE_COLOR)); }
        }

        /// <summary>
        /// UNENABLECOLOR
        /// </summary>
        [DataMember]
        public int UNENABLE_COLOR
        {
            get { return this._unenable_color; }
            set { this._unenable_color = value; this.OnPropertyChanged(nameof(UNENABLE_COLOR)); }
        }

        /// <summary>
        /// ZENNOMEX業者ADDCOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_GYOSHA_ADD_COLOR
        {
            get { return this._zennomex_gyosha_add_color; }
            set { this._zennomex_gyosha_add_color = value; this.OnPropertyChanged(nameof(ZENNOMEX_GYOSHA_ADD_COLOR)); }
        }

        /// <summary>
        /// ZENNOMEX業者ADOPTCOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_GYOSHA_ADOPT_COLOR
        {
            get { return this._zennomex_gyosha_adopt_color; }
            set { this._zennomex_gyosha_adopt_color = value; this.OnPropertyChanged(nameof(ZENNOMEX_GYOSHA_ADOPT_COLOR)); }
        }

        /// <summary>
        /// ZENNOMEXHOTEICOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_HOTEI_COLOR
        {
            get { return this._zennomex_hotei_color; }
            set { this._zennomex_hotei_color = value; this.OnPropertyChanged(nameof(ZENNOMEX_HOTEI_COLOR)); }
        }

        /// <summary>
        /// ZENNOMEX経費COLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_KEIHI_COLOR
        {
            // ZENNOMEX_KEIHI_COLOR and KEIHI_COLOR are separate properties; changing one leaves
            // the other and its listeners untouched.
            get { return this._zennomex_keihi_color; }
            set { this._zennomex_keihi_color = value; this.OnPropertyChanged(nameof(ZENNOMEX_KEIHI_COLOR)); }
        }
    }
}
