using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 地下壁リスト情報
    /// </summary>
    [DataContract]
    public class UdtChikakabeList
    {
    }
}
