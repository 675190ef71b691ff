/*
 * Holds two UdtIOBukkenPatternMInf references, BPM and PatternSelect, each behind a setter that
 * stores the reference and then calls OnPropertyChanged with the property's name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// BukkenPatternM (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmBukkenPatternM : KViewModelBase
    {
        /// <summary>
        /// The two fields are independent: assigning PatternSelect neither copies into nor replaces
        /// BPM, and both may point at the same object.
        /// </summary>
        private UdtIOBukkenPatternMInf _bpm;
        private UdtIOBukkenPatternMInf _patternSelect;

        /// <summary>
        /// BPM
        /// </summary>
        [DataMember]
        public UdtIOBukkenPatternMInf BPM
        {
            get { return this._bpm; }
            set { this._bpm = value; this.OnPropertyChanged(nameof(BPM)); }
        }

        /// <summary>
        /// PatternSelect
        /// </summary>
        [DataMember]
        public UdtIOBukkenPatternMInf PatternSelect
        {
            get { return this._patternSelect; }
            set { this._patternSelect = value; this.OnPropertyChanged(nameof(PatternSelect)); }
        }
    }
}
