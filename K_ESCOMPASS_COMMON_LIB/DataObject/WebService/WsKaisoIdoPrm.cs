using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// KaisoIdoPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKaisoIdoPrm
    {
        /// <summary>
        /// Idosaki物件No
        /// </summary>
        [DataMember]
        public int? IdosakiBukenNo { get; set; }

        /// <summary>
        /// Idosaki仮内訳No
        /// </summary>
        [DataMember]
        public long? IdosakiKariUchiwakeNo { get; set; }

        /// <summary>
        /// Idosaki内訳No
        /// </summary>
        [DataMember]
        public long? IdosakiUchiwakeNo { get; set; }

        /// <summary>
        /// OptionCd
        /// </summary>
        [DataMember]
        public int Option_Cd { get; set; }

        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail[] UchiwakeDetailList { get; set; }

        /// <summary>
        /// 内訳表示No一覧
        /// </summary>
        [DataMember]
        public List<UdtUchiwakeDispNo> UchiwakeDispNoList { get; set; }

        /// <summary>
        /// 内訳Inf一覧
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }
    }
}
