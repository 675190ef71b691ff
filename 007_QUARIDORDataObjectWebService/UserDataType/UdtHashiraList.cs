using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 柱リスト情報
    /// </summary>
    [DataContract]
    public class UdtHashiraList
    {
    }
}
