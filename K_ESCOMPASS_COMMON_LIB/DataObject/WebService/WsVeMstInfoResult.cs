using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeMstInfoResult (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeMstInfoResult
    {
        /// <summary>
        /// MstInfo
        /// </summary>
        [DataMember]
        public string MstInfo { get; set; }

        /// <summary>
        /// message
        /// </summary>
        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public int status { get; set; }
    }
}
