using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 壁建具配筋同期取得結果数
    /// </summary>
    [DataContract]
    public class UdtKabeTateguNum
    {
    }
}
