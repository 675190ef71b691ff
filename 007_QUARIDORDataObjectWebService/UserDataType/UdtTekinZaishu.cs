using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 適用資材
    /// </summary>
    [DataContract]
    public class UdtTekinZaishu
    {
    }
}
