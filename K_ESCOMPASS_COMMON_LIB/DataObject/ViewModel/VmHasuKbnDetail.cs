/*
 * Describes one 端数区分 entry: an int MarumeKbn with its display name and unit, plus lower and upper
 * range bounds held as strings. Each property is a data member whose setter stores the value and
 * then calls OnPropertyChanged with the property's name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 端数区分Detail (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHasuKbnDetail : KViewModelBase
    {
        /// <summary>
        /// HaniMax and HaniMin are strings, so comparing them directly orders them by character,
        /// not by number: "10" sorts before "9". Any numeric range check needs them parsed first.
        /// Nothing here requires HaniMin to be at most HaniMax.
        /// </summary>
        private string _haniMax;
        private string _haniMin;
        /// <summary>
        /// Non-nullable, so an unset instance carries 0.
        /// </summary>
        private int _marumeKbn;
        private string _marumeName;
        private string _marumeTani;

        /// <summary>
        /// 範囲Max
        /// </summary>
        [DataMember]
        public string HaniMax
        {
            get { return this._haniMax; }
            set { this._haniMax = value; this.OnPropertyChanged(nameof(HaniMax)); }
        }

        /// <summary>
        /// 範囲Min
        /// </summary>
        [DataMember]
        public string HaniMin
        {
            get { return this._haniMin; }
            set { this._haniMin = value; this.OnPropertyChanged(nameof(HaniMin)); }
        }

        /// <summary>
        /// Marume区分
        /// </summary>
        [DataMember]
        public int MarumeKbn
        {
            get { return this._marumeKbn; }
            set { this._marumeKbn = value; this.OnPropertyChanged(nameof(MarumeKbn)); }
        }

        /// <summary>
        /// Marume名称
        /// </summary>
        [DataMember]
        public string MarumeName
        {
            get { return this._marumeName; }
            set { this._marumeName = value; this.OnPropertyChanged(nameof(MarumeName)); }
        }

        /// <summary>
        /// Marume単位
        /// </summary>
        [DataMember]
        public string MarumeTani
        {
            get { return this._marumeTani; }
            set { this._marumeTani = value; this.OnPropertyChanged(nameof(MarumeTani)); }
        }
    }
}
