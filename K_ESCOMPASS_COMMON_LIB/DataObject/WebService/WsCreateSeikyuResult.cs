using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// CreateSeikyuResult (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCreateSeikyuResult
    {

    }
}
