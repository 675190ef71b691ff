using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Get世代一覧 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGetSedaiList
    {
        /// <summary>
        /// MST区分
        /// </summary>
        [DataMember]
        public int MST_KBN { get; set; }
    }
}
