using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// MototeiBool (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMototeiBool : KViewModelBase
    {

    }
}
