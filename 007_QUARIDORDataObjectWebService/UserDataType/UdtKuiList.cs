using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 杭リスト情報
    /// </summary>
    [DataContract]
    public class UdtKuiList
    {
    }
}
