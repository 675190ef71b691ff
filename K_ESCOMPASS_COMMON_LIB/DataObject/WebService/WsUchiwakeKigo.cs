using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳Kigo (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUchiwakeKigo
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// mst内訳Kigo
        /// </summary>
        [DataMember]
        public List<UdtMstUchiwakeKigo> mstUchiwakeKigo { get; set; }
    }
}
