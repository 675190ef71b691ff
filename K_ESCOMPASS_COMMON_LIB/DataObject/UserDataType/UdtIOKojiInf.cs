using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO工事Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOKojiInf : KUserDataTypeBase
    {

    }
}
