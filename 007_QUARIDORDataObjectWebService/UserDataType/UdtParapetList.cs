using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// パラペットリスト情報
    /// </summary>
    [DataContract]
    public class UdtParapetList
    {
    }
}
