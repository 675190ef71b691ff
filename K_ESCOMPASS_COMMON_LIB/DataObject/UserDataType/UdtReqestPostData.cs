using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReqestPostData
    /// </summary>
    [DataContract]
    public partial class UdtReqestPostData : KUserDataTypeBase
    {
        /// <summary>
        /// PassInfo
        /// </summary>
        [DataMember]
        public string PassInfo { get; set; }

        /// <summary>
        /// TCs
        /// </summary>
        [DataMember]
        public string TCs { get; set; }
    }
}
