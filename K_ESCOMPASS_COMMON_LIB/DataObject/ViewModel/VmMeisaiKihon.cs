using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細Kihon (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMeisaiKihon : KViewModelBase
    {

    }
}
