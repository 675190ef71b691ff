/*
 * Holds an integer TORIKOMI_SHUBETSU and four nullable integers, Tanka1 to Tanka4. Each is a
 * data-contract property that stores the value and then calls OnPropertyChanged with its own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CompassTorikomisaki (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCompassTorikomisaki : KViewModelBase
    {
        /// <summary>
        /// DataMember without a Name uses the property name as written, so the upper-case name is
        /// also the serialized member name. Renaming the property changes the serialized form.
        /// </summary>
        private int _torikomi_shubetsu;
        /// <summary>
        /// Tanka1 to Tanka4 are int?, so each starts null and null stays distinct from 0.
        /// TORIKOMI_SHUBETSU starts at 0.
        /// </summary>
        private int? _tanka1;
        private int? _tanka2;
        private int? _tanka3;
        private int? _tanka4;

        /// <summary>
        /// TORIKOMI種別
        /// </summary>
        [DataMember]
        public int TORIKOMI_SHUBETSU
        {
            get { return this._torikomi_shubetsu; }
            set { this._torikomi_shubetsu = value; this.OnPropertyChanged(nameof(TORIKOMI_SHUBETSU)); }
        }

        /// <summary>
        /// 単価1
        /// </summary>
        [DataMember]
        public int? Tanka1
        {
            get { return this._tanka1; }
            set { this._tanka1 = value; this.OnPropertyChanged(nameof(Tanka1)); }
        }

        /// <summary>
        /// 単価2
        /// </summary>
        [DataMember]
        public int? Tanka2
        {
            get { return this._tanka2; }
            set { this._tanka2 = value; this.OnPropertyChanged(nameof(Tanka2)); }
        }

        /// <summary>
        /// 単価3
        /// </summary>
        [DataMember]
        public int? Tanka3
        {
            get { return this._tanka3; }
            set { this._tanka3 = value; this.OnPropertyChanged(nameof(Tanka3)); }
        }

        /// <summary>
        /// 単価4
        /// </summary>
        [DataMember]
        public int? Tanka4
        {
            get { return this._tanka4; }
            set { this._tanka4 = value; this.OnPropertyChanged(nameof(Tanka4)); }
        }
    }
}
