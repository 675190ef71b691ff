using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 壁トリ情報
    /// </summary>
    [DataContract]
    public class UdtKabeToriInfo
    {
    }
}
