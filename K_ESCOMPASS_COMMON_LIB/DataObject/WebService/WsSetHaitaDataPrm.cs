using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SetHaitaDataPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSetHaitaDataPrm
    {
        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public string MeisaiNo { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UchiwakeNo { get; set; }

        /// <summary>
        /// 内訳NoOld
        /// </summary>
        [DataMember]
        public long? UchiwakeNoOld { get; set; }
    }
}
