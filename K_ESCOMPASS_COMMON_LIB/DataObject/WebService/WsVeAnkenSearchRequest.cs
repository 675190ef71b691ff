using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeAnkenSearchRequest (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeAnkenSearchRequest
    {
        /// <summary>
        /// InBARTER
        /// </summary>
        [DataMember]
        public string InBARTER { get; set; }

        /// <summary>
        /// InEIGYONO
        /// </summary>
        [DataMember]
        public string InEIGYONO { get; set; }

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
        /// InSAIHI
        /// </summary>
        [DataMember]
        public string InSAIHI { get; set; }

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
        /// InZUSETUCD
        /// </summary>
        [DataMember]
        public string InZUSETUCD { get; set; }
    }
}
