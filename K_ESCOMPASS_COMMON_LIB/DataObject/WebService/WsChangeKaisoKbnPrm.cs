using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ChangeKaiso区分Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsChangeKaisoKbnPrm
    {
        /// <summary>
        /// 物件Inf
        /// </summary>
        [DataMember]
        public UdtBukenInf BukenInf { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// Kaiso区分
        /// </summary>
        [DataMember]
        public int? KaisoKbn { get; set; }

        /// <summary>
        /// OptionCd
        /// </summary>
        [DataMember]
        public int Option_Cd { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UchiwakeNo { get; set; }
    }
}
