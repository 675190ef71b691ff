using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細InitPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiInitPrm
    {
        /// <summary>
        /// 明細InfInit一覧
        /// </summary>
        [DataMember]
        public List<UdtMeisaiInfInitialPrm> MeisaiInfInitList { get; set; }

        /// <summary>
        /// 親内訳Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf OyaUchiwakeInf { get; set; }

        /// <summary>
        /// gaibu
        /// </summary>
        [DataMember]
        public int gaibu { get; set; }
    }
}
