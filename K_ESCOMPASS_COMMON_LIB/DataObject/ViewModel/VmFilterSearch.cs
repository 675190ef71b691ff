/*
 * Holds one free-text value for a filter search. Each set raises a change notification through the
 * base class, so bound views refresh, and the value is serialized as a data contract member.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// FilterSearch (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmFilterSearch : KViewModelBase
    {
        private string _myTextValue;

        /// <summary>
        /// MyTextValue
        /// </summary>
        [DataMember]
        public string MyTextValue
        {
            get { return this._myTextValue; }
            set { this._myTextValue = value; this.OnPropertyChanged(nameof(MyTextValue)); }
        }
    }
}
