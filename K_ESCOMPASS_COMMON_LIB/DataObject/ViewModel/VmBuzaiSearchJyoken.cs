using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 部材SearchJyoken (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmBuzaiSearchJyoken : KViewModelBase
    {

    }
}
