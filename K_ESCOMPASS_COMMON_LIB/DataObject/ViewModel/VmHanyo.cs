using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 汎用 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHanyo : KViewModelBase
    {

    }
}
