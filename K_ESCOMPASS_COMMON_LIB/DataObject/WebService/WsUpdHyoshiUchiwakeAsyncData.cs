using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Upd表紙内訳AsyncData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsUpdHyoshiUchiwakeAsyncData
    {

    }
}
