using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MakerKakeRtB
    /// </summary>
    [DataContract]
    public partial class UdtMakerKakeRtB : KUserDataTypeBase
    {

    }
}
