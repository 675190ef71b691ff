using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 梁トリ情報
    /// </summary>
    [DataContract]
    public class UdtHariToriInfo
    {
    }
}
