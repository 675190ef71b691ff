using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 見積Sekai子Koku
    /// </summary>
    [DataContract]
    public partial class UdtMitsumoriSekaiKoKoku : KUserDataTypeBase
    {

    }
}
