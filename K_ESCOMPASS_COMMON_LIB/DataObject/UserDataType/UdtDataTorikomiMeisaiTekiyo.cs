using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DataTorikomi明細摘要
    /// </summary>
    [DataContract]
    public partial class UdtDataTorikomiMeisaiTekiyo : KUserDataTypeBase
    {

    }
}
