using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 杭拡幅情報
    /// </summary>
    [DataContract]
    public class UdtKuiHiroi
    {
    }
}
