using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MessageResult (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMessageResult
    {
        /// <summary>
        /// HasError
        /// </summary>
        [DataMember]
        public bool HasError { get; set; }
    }
}
