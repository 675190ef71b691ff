using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write明細Ret (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteMeisaiRet
    {

    }
}
