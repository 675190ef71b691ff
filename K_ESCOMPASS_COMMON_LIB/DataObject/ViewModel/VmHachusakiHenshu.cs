/*
 * Pairs a UdtHachusaki record with a SekoJisekiBuken string as serializable data members. Each
 * setter writes its field and then calls OnPropertyChanged with the property name, even when the
 * value is unchanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// HachusakiHenshu (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHachusakiHenshu : KViewModelBase
    {
        private UdtHachusaki _hachusaki;
        private string _sekoJisekiBuken;

        /// <summary>
        /// Hachusaki
        /// </summary>
        [DataMember]
        public UdtHachusaki Hachusaki
        {
            get { return this._hachusaki; }
            // Changing members inside the record object does not run this setter.
            set { this._hachusaki = value; this.OnPropertyChanged(nameof(Hachusaki)); }
        }

        /// <summary>
        /// SekoJiseki物件
        /// </summary>
        [DataMember]
        public string SekoJisekiBuken
        {
            get { return this._sekoJisekiBuken; }
            set { this._sekoJisekiBuken = value; this.OnPropertyChanged(nameof(SekoJisekiBuken)); }
        }
    }
}
