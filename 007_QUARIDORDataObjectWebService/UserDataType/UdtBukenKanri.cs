using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 建物概要
    /// </summary>
    [DataContract]
    public class UdtBukenKanri
    {
    }
}
