using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 壁式拡幅情報
    /// </summary>
    [DataContract]
    public class UdtKbshikiHiroi
    {
    }
}
