using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// キー物件内訳Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKeyBukenUchiwakePrm
    {
        /// <summary>
        /// Info
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKeyBukenUchiwakePrm> Info { get; set; }

        /// <summary>
        /// old内訳No
        /// </summary>
        [DataMember]
        public long? oldUchiwakeNo { get; set; }

        /// <summary>
        /// panelCount
        /// </summary>
        [DataMember]
        public int? panelCount { get; set; }
    }
}
