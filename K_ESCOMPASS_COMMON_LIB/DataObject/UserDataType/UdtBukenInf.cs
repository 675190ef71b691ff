using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 選択中の物件情報
    /// </summary>
    [DataContract]
    public partial class UdtBukenInf
    {
    }
}
