using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadKamokubetsu明細TreeDetail一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadKamokubetsuMeisaiTreeDetailListRet : KUserDataTypeBase
    {
        /// <summary>
        /// ExceptionKind
        /// </summary>
        [DataMember]
        public string ExceptionKind { get; set; }
    }
}
