using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳明細Searchキー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsUchiwakeMeisaiSearchKey
    {

    }
}
