using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 梁拡幅情報
    /// </summary>
    [DataContract]
    public class UdtHariHiroi
    {
    }
}
