using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 表示行数情報
    /// </summary>
    [DataContract]
    public class UdtListDispNum
    {
    }
}
