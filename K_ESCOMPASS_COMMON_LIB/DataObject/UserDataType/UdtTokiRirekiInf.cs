using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// TokiRirekiInf
    /// </summary>
    [DataContract]
    public class UdtTokiRirekiInf : KUserDataTypeBase
    {

    }
}
