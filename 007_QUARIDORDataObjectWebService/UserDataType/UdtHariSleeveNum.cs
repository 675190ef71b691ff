using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 梁スリーブ取合数
    /// </summary>
    [DataContract]
    public class UdtHariSleeveNum
    {
    }
}
