using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MiptInf
    /// </summary>
    [DataContract]
    public partial class UdtMiptInf : KUserDataTypeBase
    {

    }
}
