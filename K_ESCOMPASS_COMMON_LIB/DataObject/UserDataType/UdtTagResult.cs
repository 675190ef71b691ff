using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// TagResult
    /// </summary>
    [DataContract]
    public partial class UdtTagResult : KUserDataTypeBase
    {

    }
}
