using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 梁スリーブ情報
    /// </summary>
    [DataContract]
    public class UdtHariSleeve
    {
    }
}
