using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 溶接資材
    /// </summary>
    [DataContract]
    public class UdtYosetsuZaishu
    {
    }
}
