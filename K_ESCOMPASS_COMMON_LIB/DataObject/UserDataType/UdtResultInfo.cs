using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ResultInfo
    /// </summary>
    [DataContract]
    public partial class UdtResultInfo : KUserDataTypeBase
    {
        /// <summary>
        /// Resultコード
        /// </summary>
        [DataMember]
        public int ResultCode { get; set; }
    }
}
