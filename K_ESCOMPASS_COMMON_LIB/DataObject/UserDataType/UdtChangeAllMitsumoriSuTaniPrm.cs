using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ChangeAll見積Su単位Prm
    /// </summary>
    [DataContract]
    public partial class UdtChangeAllMitsumoriSuTaniPrm : KUserDataTypeBase
    {

    }
}
