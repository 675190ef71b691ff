using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 配筋処理ステータス更新対象情報
    /// </summary>
    [DataContract]
    public class UdtBukenHaita
    {
    }
}
