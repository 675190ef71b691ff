using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 階段リスト情報
    /// </summary>
    [DataContract]
    public class UdtKaidanList
    {
    }
}
