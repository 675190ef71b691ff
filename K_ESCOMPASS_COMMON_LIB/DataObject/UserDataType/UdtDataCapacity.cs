using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DataCapacity
    /// </summary>
    [DataContract]
    public partial class UdtDataCapacity : KUserDataTypeBase
    {
        /// <summary>
        /// AVAILABLEFREESPACE
        /// </summary>
        [DataMember]
        public decimal? AVAILABLE_FREE_SPACE { get; set; }

        /// <summary>
        /// TOTALSIZE
        /// </summary>
        [DataMember]
        public decimal? TOTAL_SIZE { get; set; }
    }
}
