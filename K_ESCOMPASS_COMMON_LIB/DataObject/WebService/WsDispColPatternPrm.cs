using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 表示列PatternPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsDispColPatternPrm
    {
        /// <summary>
        /// 列PtnNo
        /// </summary>
        [DataMember]
        public long? ColPtnNo { get; set; }

        /// <summary>
        /// GamenID
        /// </summary>
        [DataMember]
        public string GamenId { get; set; }

        /// <summary>
        /// Gamenモード区分
        /// </summary>
        [DataMember]
        public int? GamenModeKbn { get; set; }

        /// <summary>
        /// LoginID
        /// </summary>
        [DataMember]
        public string LoginId { get; set; }

        /// <summary>
        /// OptionCd
        /// </summary>
        [DataMember]
        public int Option_Cd { get; set; }

        /// <summary>
        /// 表示列Ptn
        /// </summary>
        [DataMember]
        public string dispColPtn { get; set; }
    }
}
