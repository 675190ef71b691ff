using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// MototeiString (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMototeiString : KViewModelBase
    {

    }
}
