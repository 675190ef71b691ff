using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// スリーブリスト情報
    /// </summary>
    [DataContract]
    public class UdtSleeveList
    {
    }
}
