using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 梁リスト情報
    /// </summary>
    [DataContract]
    public class UdtHariList
    {
    }
}
