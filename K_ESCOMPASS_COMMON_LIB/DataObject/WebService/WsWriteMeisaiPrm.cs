using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write明細Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteMeisaiPrm
    {
        /// <summary>
        /// 明細Detail一覧
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail[] MeisaiDetailList { get; set; }

        /// <summary>
        /// 明細Inf
        /// </summary>
        [DataMember]
        public UdtIOMeisaiInf MeisaiInf { get; set; }
    }
}
