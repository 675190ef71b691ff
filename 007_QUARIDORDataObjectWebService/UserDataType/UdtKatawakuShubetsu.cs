using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 型枠種別
    /// </summary>
    [DataContract]
    public class UdtKatawakuShubetsu
    {
    }
}
