using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo鑑Ret
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoKagamiRet : KUserDataTypeBase
    {

    }
}
