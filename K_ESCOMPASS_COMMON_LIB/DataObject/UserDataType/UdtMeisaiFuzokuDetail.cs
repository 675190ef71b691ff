using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 明細FuzokuDetail
    /// </summary>
    [DataContract]
    public partial class UdtMeisaiFuzokuDetail : KUserDataTypeBase
    {

    }
}
