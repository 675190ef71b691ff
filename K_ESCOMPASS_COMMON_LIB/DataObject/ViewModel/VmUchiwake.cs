using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUchiwake : KViewModelBase
    {

    }
}
