using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write物件設定Ret (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteBukenSeteiRet
    {

    }
}
