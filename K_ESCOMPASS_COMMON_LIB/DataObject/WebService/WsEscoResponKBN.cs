using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// EscoRespon区分 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsEscoResponKBN
    {
        /// <summary>
        /// respon区分
        /// </summary>
        [DataMember]
        public object responKBN { get; set; }
    }
}
