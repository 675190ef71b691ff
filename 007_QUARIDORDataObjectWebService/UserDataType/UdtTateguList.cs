using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 建具リスト情報
    /// </summary>
    [DataContract]
    public class UdtTateguList
    {
    }
}
