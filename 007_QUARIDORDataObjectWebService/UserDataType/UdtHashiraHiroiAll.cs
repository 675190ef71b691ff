using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 柱拡幅情報(全拡幅情報)
    /// </summary>
    [DataContract]
    public class UdtHashiraHiroiAll
    {
    }
}
