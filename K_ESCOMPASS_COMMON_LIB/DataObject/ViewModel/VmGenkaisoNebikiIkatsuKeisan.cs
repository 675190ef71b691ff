using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Genkaiso値引IkatsuKeisan (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmGenkaisoNebikiIkatsuKeisan : KViewModelBase
    {

    }
}
