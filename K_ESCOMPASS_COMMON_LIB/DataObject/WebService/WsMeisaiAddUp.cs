using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細AddUp (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiAddUp
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UchiwakeNo { get; set; }
    }
}
