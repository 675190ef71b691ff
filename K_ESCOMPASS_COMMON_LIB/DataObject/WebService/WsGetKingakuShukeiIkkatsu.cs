using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Get金額集計Ikkatsu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGetKingakuShukeiIkkatsu
    {
        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get; set; }
    }
}
