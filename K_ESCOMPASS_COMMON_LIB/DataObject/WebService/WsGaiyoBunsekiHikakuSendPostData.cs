using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// GaiyoBunsekiHikakuSendPostData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGaiyoBunsekiHikakuSendPostData
    {
        /// <summary>
        /// KenchikuGaiyohyoShiyoToUpdInfo
        /// </summary>
        [DataMember]
        public string KenchikuGaiyohyoShiyoToUpdInfo { get; set; }

        /// <summary>
        /// SearchConditions
        /// </summary>
        [DataMember]
        public UdtSearchBukenPrm SearchConditions { get; set; }
    }
}
