using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 掛率HenshuPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKakeritsuHenshuPrm
    {
        /// <summary>
        /// 掛率Henshu内訳一覧
        /// </summary>
        [DataMember]
        public List<UdtKakeritsuHenshu> KakeritsuHenshuUchiwakeList { get; set; }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public int MotoTeiKbn { get; set; }
    }
}
