using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MotoTei区分Prm
    /// </summary>
    [DataContract]
    public class UdtMotoTeiKbnPrm : KUserDataTypeBase
    {

    }
}
