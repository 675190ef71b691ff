using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadMyJoken一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadMyJokenListRet : KUserDataTypeBase
    {
        /// <summary>
        /// MYJOKENNo
        /// </summary>
        [DataMember]
        public int? MY_JOKEN_NO { get; set; }
    }
}
