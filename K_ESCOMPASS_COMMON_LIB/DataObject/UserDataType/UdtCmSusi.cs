using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// CmSusi
    /// </summary>
    [DataContract]
    public partial class UdtCmSusi : KUserDataTypeBase
    {
        /// <summary>
        /// SUSI
        /// </summary>
        [DataMember]
        public decimal? SUSI { get; set; }
    }
}
