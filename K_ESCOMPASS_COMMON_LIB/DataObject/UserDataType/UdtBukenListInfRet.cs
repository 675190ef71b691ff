using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件一覧InfRet
    /// </summary>
    [DataContract]
    public partial class UdtBukenListInfRet : KUserDataTypeBase
    {

    }
}
