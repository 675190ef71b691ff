using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Bukken内訳明細Info1 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBukkenUchiwakeMeisaiInfo1
    {
        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public string UchiwakeDetailList { get; set; }

        /// <summary>
        /// 内訳Inf一覧
        /// </summary>
        [DataMember]
        public string UchiwakeInfList { get; set; }
    }
}
