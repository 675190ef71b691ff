using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// BunsekiHyoキー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBunsekiHyoKey
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// bunsekiHyoNo
        /// </summary>
        [DataMember]
        public int? bunsekiHyoNo { get; set; }

        /// <summary>
        /// keydata
        /// </summary>
        [DataMember]
        public string keydata { get; set; }
    }
}
