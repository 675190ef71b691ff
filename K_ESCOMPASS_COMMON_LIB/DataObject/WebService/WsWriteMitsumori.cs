using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write見積 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsWriteMitsumori
    {

    }
}
