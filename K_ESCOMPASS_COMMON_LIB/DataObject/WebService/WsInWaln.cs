using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// InWaln (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsInWaln
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public string BukenNo { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public string OptionCode { get; set; }
    }
}
