using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 外部床区分
    /// </summary>
    [DataContract]
    public class UdtKaiKijun
    {
    }
}
