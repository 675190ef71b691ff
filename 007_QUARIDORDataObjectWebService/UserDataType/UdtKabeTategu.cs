using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 壁建具取得結果
    /// </summary>
    [DataContract]
    public class UdtKabeTategu
    {
    }
}
