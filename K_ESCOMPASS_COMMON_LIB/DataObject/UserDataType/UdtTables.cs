using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Tables
    /// </summary>
    [DataContract]
    public partial class UdtTables<T1, T2, T3, T4, T5> : KUserDataTypeBase
    {

    }
}
