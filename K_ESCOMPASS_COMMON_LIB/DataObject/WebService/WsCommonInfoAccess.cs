using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// CommonInfoAccess (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsCommonInfoAccess
    {

    }
}
