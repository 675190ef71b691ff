using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// GenkaisoIkatsu値引Keisan (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGenkaisoIkatsuNebikiKeisan
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HasuChoseiCd { get; set; }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UchiwakeNo { get; set; }
    }
}
