using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 用途名称一覧
    /// </summary>
    [DataContract]
    public class UdtYoutoNm
    {
    }
}
