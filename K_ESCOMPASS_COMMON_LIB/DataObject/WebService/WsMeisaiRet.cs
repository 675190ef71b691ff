using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細Ret (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiRet
    {
        /// <summary>
        /// 明細Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetail { get; set; }

        /// <summary>
        /// 明細Info
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiInf> MeisaiInfo { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public string Status { get; set; }
    }
}
