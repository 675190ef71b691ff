using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 拡幅,配筋同期取得結果
    /// </summary>
    [DataContract]
    public class UdtHiroiNum
    {
    }
}
