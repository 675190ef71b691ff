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
        /// Eステータス（Status の値）
        /// </summary>
        public static class E_STATUS
        {
            /// <summary>異常</summary>
            public const string ERROR = "ERROR";
            /// <summary>警告</summary>
            public const string WARNING = "WARNING";
        }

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
        public System.Collections.Generic.IEnumerable<UserDataType.UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }
    }
}
