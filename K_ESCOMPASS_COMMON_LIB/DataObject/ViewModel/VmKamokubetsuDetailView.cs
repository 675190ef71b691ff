/*
 * Pairs a KaisoName with an int-keyed dictionary of UdtReadKamokubetsuMeisaiDetailListRet entries.
 * Each is exposed as a property that stores its value and then calls OnPropertyChanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// KamokubetsuDetailView (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKamokubetsuDetailView : KViewModelBase
    {
        private string _kaisoName;
        /// <summary>
        /// A notification fires only when the whole dictionary is replaced. Adding, removing or
        /// changing entries inside it raises nothing, because Dictionary has no change events.
        /// </summary>
        private Dictionary<int, UdtReadKamokubetsuMeisaiDetailListRet> _kamokubetsuDetail;

        /// <summary>
        /// Kaiso名称
        /// </summary>
        [DataMember]
        public string KaisoName
        {
            get { return this._kaisoName; }
            set { this._kaisoName = value; this.OnPropertyChanged(nameof(KaisoName)); }
        }

        /// <summary>
        /// KamokubetsuDetail
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtReadKamokubetsuMeisaiDetailListRet> KamokubetsuDetail
        {
            get { return this._kamokubetsuDetail; }
            set { this._kamokubetsuDetail = value; this.OnPropertyChanged(nameof(KamokubetsuDetail)); }
        }
    }
}
