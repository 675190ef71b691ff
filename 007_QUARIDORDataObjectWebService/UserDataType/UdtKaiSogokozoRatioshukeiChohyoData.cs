using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 階構造重量率集計表帳票用
    /// </summary>
    [DataContract]
    public class UdtKaiSogokozoRatioshukeiChohyoData
    {
    }
}
