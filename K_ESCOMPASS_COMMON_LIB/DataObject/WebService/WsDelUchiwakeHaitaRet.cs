using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Del内訳HaitaRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsDelUchiwakeHaitaRet
    {

    }
}
