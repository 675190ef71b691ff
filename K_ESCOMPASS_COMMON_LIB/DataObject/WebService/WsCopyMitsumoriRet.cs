using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Copy見積Ret (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCopyMitsumoriRet
    {

    }
}
