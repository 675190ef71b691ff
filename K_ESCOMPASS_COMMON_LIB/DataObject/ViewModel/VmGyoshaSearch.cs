using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 業者Search (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGyoshaSearch : KViewModelBase
    {

    }
}
