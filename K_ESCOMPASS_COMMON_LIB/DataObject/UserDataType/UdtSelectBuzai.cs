using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Select部材
    /// </summary>
    [DataContract]
    public partial class UdtSelectBuzai : KUserDataTypeBase
    {
        /// <summary>
        /// Select部材Inf
        /// </summary>
        [DataMember]
        public string SelectBuzaiInf { get; set; }
    }
}
