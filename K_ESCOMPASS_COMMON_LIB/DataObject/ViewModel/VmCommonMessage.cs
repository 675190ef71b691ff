using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CommonMessage (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCommonMessage : KViewModelBase
    {

    }
}
