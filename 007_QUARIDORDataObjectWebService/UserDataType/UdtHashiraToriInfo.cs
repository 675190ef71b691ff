using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 柱トリ情報
    /// </summary>
    [DataContract]
    public class UdtHashiraToriInfo
    {
    }
}
