using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 壁リスト情報
    /// </summary>
    [DataContract]
    public class UdtKabeList
    {
    }
}
