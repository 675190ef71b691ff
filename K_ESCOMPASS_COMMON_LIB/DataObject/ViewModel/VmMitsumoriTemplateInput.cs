using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積TemplateInput (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMitsumoriTemplateInput : KViewModelBase
    {

    }
}
