using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 独立基礎リスト情報
    /// </summary>
    [DataContract]
    public class UdtDokuritsuKisoList
    {
    }
}
