using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳Param (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUchiwakeParam
    {

    }
}
