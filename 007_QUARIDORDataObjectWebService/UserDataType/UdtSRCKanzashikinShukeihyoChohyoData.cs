using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 印刷用データ
    /// </summary>
    [DataContract]
    public class UdtSRCKanzashikinShukeihyoChohyoData
    {
    }
}
