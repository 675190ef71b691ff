using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// WarikakeJoken設定 (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmWarikakeJokenSetei : KViewModelBase
    {

    }
}
