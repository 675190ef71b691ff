using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst端数区分Prm
    /// </summary>
    [DataContract]
    public partial class UdtMstHasuKbnPrm : KUserDataTypeBase
    {

    }
}
