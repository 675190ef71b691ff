using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Get世代管理 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsGetSedaiKanri
    {

    }
}
