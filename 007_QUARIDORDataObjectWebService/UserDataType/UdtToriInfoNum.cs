using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// トリ情報配筋同期結果数
    /// </summary>
    [DataContract]
    public class UdtToriInfoNum
    {
    }
}
