using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// WriteKamokubetsu見積Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteKamokubetsuMitsumoriPrm
    {

    }
}
