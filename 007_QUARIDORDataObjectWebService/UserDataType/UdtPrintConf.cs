using System.Runtime.Serialization;

namespace QUARIDOR.DataObject.UserDataType
{
    /// <summary>
    /// 印刷設定情報
    /// </summary>
    [DataContract]
    public class UdtPrintConf
    {
    }
}
