using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 階段トリ情報
    /// </summary>
    [DataContract]
    public class UdtKaidanToriInfo
    {
    }
}
