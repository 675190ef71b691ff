using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// HoyoKeisanData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsHoyoKeisanData
    {

    }
}
