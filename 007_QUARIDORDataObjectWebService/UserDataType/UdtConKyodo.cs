using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 鉄筋・継手協同組合
    /// </summary>
    [DataContract]
    public class UdtConKyodo
    {
    }
}
