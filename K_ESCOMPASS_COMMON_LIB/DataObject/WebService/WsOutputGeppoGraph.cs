using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// OutputGeppoGraph (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsOutputGeppoGraph
    {
        /// <summary>
        /// KijunNendo
        /// </summary>
        [DataMember]
        public int KijunNendo { get; set; }

        /// <summary>
        /// Udt支店Conditions
        /// </summary>
        [DataMember]
        public List<UdtMstShiten> UdtShitenConditions { get; set; }
    }
}
