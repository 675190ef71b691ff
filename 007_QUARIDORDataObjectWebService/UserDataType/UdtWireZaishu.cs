using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// ワイヤー資材
    /// </summary>
    [DataContract]
    public class UdtWireZaishu
    {
    }
}
