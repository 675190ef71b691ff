using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstBubun
    /// </summary>
    [DataContract]
    public partial class UdtMstBubun : KUserDataTypeBase
    {
        /// <summary>
        /// BUBUN名称
        /// </summary>
        [DataMember]
        public string BUBUN_NM { get; set; }
    }
}
