using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 構造・名称一覧
    /// </summary>
    [DataContract]
    public class UdtKozoNm
    {
    }
}
