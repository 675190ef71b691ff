using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// コードSearchParam (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCodeSearchParam
    {
        /// <summary>
        /// 品名コード
        /// </summary>
        [DataMember]
        public int HinmeiCode { get; set; }

        /// <summary>
        /// OrderNo
        /// </summary>
        [DataMember]
        public int OrderNo { get; set; }

        /// <summary>
        /// Tenpoコード
        /// </summary>
        [DataMember]
        public int TenpoCode { get; set; }
    }
}
