using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Point
    /// </summary>
    [DataContract]
    public partial class UdtPoint : KUserDataTypeBase
    {
        /// <summary>
        /// X
        /// </summary>
        [DataMember]
        public string X { get; set; }
    }
}
