using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 連続基礎リスト情報
    /// </summary>
    [DataContract]
    public class UdtRenzokuKisoList
    {
    }
}
