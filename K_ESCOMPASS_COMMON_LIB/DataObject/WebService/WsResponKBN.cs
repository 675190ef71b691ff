using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Respon区分 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsResponKBN
    {
        /// <summary>
        /// Denpyo管理No
        /// </summary>
        [DataMember]
        public string DenpyoKanriNo { get; set; }
    }
}
