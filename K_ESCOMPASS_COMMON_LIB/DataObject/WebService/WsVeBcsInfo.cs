using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeBcsInfo (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeBcsInfo
    {
        /// <summary>
        /// InBIKO1G
        /// </summary>
        [DataMember]
        public string InBIKO1_G { get; set; }

        /// <summary>
        /// InBIKO1T
        /// </summary>
        [DataMember]
        public string InBIKO1_T { get; set; }

        /// <summary>
        /// InBIKO2G
        /// </summary>
        [DataMember]
        public string InBIKO2_G { get; set; }

        /// <summary>
        /// InBIKO2T
        /// </summary>
        [DataMember]
        public string InBIKO2_T { get; set; }

        /// <summary>
        /// InCURLAYER
        /// </summary>
        [DataMember]
        public int? InCURLAYER { get; set; }

        /// <summary>
        /// InGYOSHU
        /// </summary>
        [DataMember]
        public string InGYOSHU { get; set; }

        /// <summary>
        /// InLAYER1
        /// </summary>
        [DataMember]
        public int? InLAYER1 { get; set; }

        /// <summary>
        /// InLAYER2
        /// </summary>
        [DataMember]
        public int? InLAYER2 { get; set; }

        /// <summary>
        /// InLAYER3
        /// </summary>
        [DataMember]
        public int? InLAYER3 { get; set; }

        /// <summary>
        /// InLAYER4
        /// </summary>
        [DataMember]
        public int? InLAYER4 { get; set; }

        /// <summary>
        /// InLAYER5
        /// </summary>
        [DataMember]
        public int? InLAYER5 { get; set; }

        /// <summary>
        /// InLAYER6
        /// </summary>
        [DataMember]
        public int? InLAYER6 { get; set; }

        /// <summary>
        /// InLAYER7
        /// </summary>
        [DataMember]
        public int? InLAYER7 { get; set; }

        /// <summary>
        /// In名称1
        /// </summary>
        [DataMember]
        public string InMEISHO1 { get; set; }

        /// <summary>
        /// In名称2
        /// </summary>
        [DataMember]
        public string InMEISHO2 { get; set; }

        /// <summary>
        /// InSEQNO
        /// </summary>
        [DataMember]
        public int? InSEQNO { get; set; }

        /// <summary>
        /// InSHIYO1
        /// </summary>
        [DataMember]
        public string InSHIYO1 { get; set; }

        /// <summary>
        /// InSHIYO2
        /// </summary>
        [DataMember]
        public string InSHIYO2 { get; set; }

        /// <summary>
        /// InSURYOG
        /// </summary>
        [DataMember]
        public decimal? InSURYO_G { get; set; }

        /// <summary>
        /// InSURYOT
        /// </summary>
        [DataMember]
        public decimal? InSURYO_T { get; set; }

        /// <summary>
        /// InTANKAG
        /// </summary>
        [DataMember]
        public long? InTANKA_G { get; set; }

        /// <summary>
        /// InTANKAT
        /// </summary>
        [DataMember]
        public long? InTANKA_T { get; set; }

        /// <summary>
        /// InTANNIG
        /// </summary>
        [DataMember]
        public string InTANNI_G { get; set; }

        /// <summary>
        /// InTANNIT
        /// </summary>
        [DataMember]
        public string InTANNI_T { get; set; }
    }
}
