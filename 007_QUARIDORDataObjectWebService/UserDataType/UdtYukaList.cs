using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 床リスト情報
    /// </summary>
    [DataContract]
    public class UdtYukaList
    {
    }
}
