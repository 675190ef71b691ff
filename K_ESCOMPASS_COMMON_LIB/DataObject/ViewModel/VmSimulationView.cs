/*
 * Wraps a single UdtSimulationIOCount in a serializable, bindable view model; setting UDT_IO_COUNT
 * stores the reference and raises OnPropertyChanged, while changes inside that object are not
 * reported here.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SimulationView (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSimulationView : KViewModelBase
    {
        private UdtSimulationIOCount _udt_io_count;

        /// <summary>
        /// UDTIOCOUNT
        /// </summary>
        [DataMember]
        public UdtSimulationIOCount UDT_IO_COUNT
        {
            get { return this._udt_io_count; }
            set { this._udt_io_count = value; this.OnPropertyChanged(nameof(UDT_IO_COUNT)); }
        }
    }
}
