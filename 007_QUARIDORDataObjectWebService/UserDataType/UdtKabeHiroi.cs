using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 壁拡幅情報
    /// </summary>
    [DataContract]
    public class UdtKabeHiroi
    {
    }
}
