using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SimulationIOCount
    /// </summary>
    [DataContract]
    public partial class UdtSimulationIOCount : KUserDataTypeBase
    {
        /// <summary>
        /// CNT
        /// </summary>
        [DataMember]
        public string CNT { get; set; }

        /// <summary>
        /// ISEXECUTED
        /// </summary>
        [DataMember]
        public string ISEXECUTED { get; set; }
    }
}
