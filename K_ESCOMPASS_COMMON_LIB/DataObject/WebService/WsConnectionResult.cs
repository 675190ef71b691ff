using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ConnectionResult (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsConnectionResult
    {
        /// <summary>
        /// 明細Data
        /// </summary>
        [DataMember]
        public string MeisaiData { get; set; }
    }
}
