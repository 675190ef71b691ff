using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeAddInfo (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeAddInfo
    {
        /// <summary>
        /// BcsInfo
        /// </summary>
        [DataMember]
        public List<WsVeBcsInfo> BcsInfo { get; set; }

        /// <summary>
        /// InHSCD
        /// </summary>
        [DataMember]
        public string InHSCD { get; set; }

        /// <summary>
        /// InKJCD9
        /// </summary>
        [DataMember]
        public string InKJCD9 { get; set; }

        /// <summary>
        /// InSMCD
        /// </summary>
        [DataMember]
        public string InSMCD { get; set; }

        /// <summary>
        /// InVEFLG
        /// </summary>
        [DataMember]
        public string InVEFLG { get; set; }

        /// <summary>
        /// InVEID
        /// </summary>
        [DataMember]
        public string InVEID { get; set; }
    }
}
