using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 階段拡幅情報(全拡幅)
    /// </summary>
    [DataContract]
    public class UdtKaidanHiroiAll
    {
    }
}
