using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// TotalShokeihiAndRT
    /// </summary>
    [DataContract]
    public partial class UdtTotalShokeihiAndRT : KUserDataTypeBase
    {
        /// <summary>
        /// SHOKENKEIKAKUSHO
        /// </summary>
        [DataMember]
        public int SHOKEN_KEIKAKUSHO { get; set; }
    }
}
