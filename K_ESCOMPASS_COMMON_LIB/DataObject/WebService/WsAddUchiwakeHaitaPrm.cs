using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Add内訳HaitaPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsAddUchiwakeHaitaPrm
    {
        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public string MeisaiNo { get; set; }

        /// <summary>
        /// new内訳Data
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKeyBukenUchiwakePrm> newUchiwakeData { get; set; }
    }
}
