using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳Ret (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUchiwakeRet
    {
        /// <summary>
        /// Eステータス
        /// </summary>
        [DataMember]
        public string E_STATUS { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public string UchiwakeDetailList { get; set; }
    }
}
