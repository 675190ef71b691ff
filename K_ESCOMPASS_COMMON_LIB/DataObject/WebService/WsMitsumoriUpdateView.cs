using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 見積UpdateView (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMitsumoriUpdateView
    {

    }
}
