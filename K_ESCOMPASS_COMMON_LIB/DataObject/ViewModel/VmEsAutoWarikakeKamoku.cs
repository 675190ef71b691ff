using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// EsAutoWarikake科目 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmEsAutoWarikakeKamoku : KViewModelBase
    {

    }
}
