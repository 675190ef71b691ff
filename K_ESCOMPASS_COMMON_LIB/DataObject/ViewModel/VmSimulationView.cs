using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SimulationView (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmSimulationView : KViewModelBase
    {
        private UdtSimulationIOCount _uDT_IO_COUNT;

        /// <summary>
        /// UDTIOCOUNT
        /// </summary>
        [DataMember]
        public UdtSimulationIOCount UDT_IO_COUNT
        {
            get { return this._uDT_IO_COUNT; }
            set { this._uDT_IO_COUNT = value; this.OnPropertyChanged(nameof(UDT_IO_COUNT)); }
        }
    }
}
