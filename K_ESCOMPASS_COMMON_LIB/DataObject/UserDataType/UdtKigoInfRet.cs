using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// KigoInfRet
    /// </summary>
    [DataContract]
    public class UdtKigoInfRet : KUserDataTypeBase
    {

    }
}
