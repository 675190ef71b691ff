using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 壁式トリ情報
    /// </summary>
    [DataContract]
    public class UdtKbshikiToriInfo
    {
    }
}
