using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// TableOutputRequest (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsTableOutputRequest
    {
        /// <summary>
        /// trnRirekiInfo
        /// </summary>
        [DataMember]
        public string _trnRirekiInfo { get; set; }

        /// <summary>
        /// indJouKens
        /// </summary>
        [DataMember]
        public string indJouKens { get; set; }

        /// <summary>
        /// permissionフラグ
        /// </summary>
        [DataMember]
        public bool permissionFlg { get; set; }

        /// <summary>
        /// telNo
        /// </summary>
        [DataMember]
        public string telNo { get; set; }

        /// <summary>
        /// usrInfo
        /// </summary>
        [DataMember]
        public string usrInfo { get; set; }
    }
}
