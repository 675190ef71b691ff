using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 見積InitializePrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMitsumoriInitializePrm
    {
        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO { get; set; }

        /// <summary>
        /// GamenID
        /// </summary>
        [DataMember]
        public string GamenId { get; set; }

        /// <summary>
        /// 汎用名称Prm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNamePrm> HanyoNamePrm { get; set; }

        /// <summary>
        /// 汎用SuchiPrm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoSuchiPrm> HanyoSuchiPrm { get; set; }

        /// <summary>
        /// LoginID
        /// </summary>
        [DataMember]
        public string LoginId { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCd { get; set; }

        /// <summary>
        /// REVISIONNo
        /// </summary>
        [DataMember]
        public int? REVISION_NO { get; set; }

        /// <summary>
        /// SYOKUCHIコード
        /// </summary>
        [DataMember]
        public string SYOKUCHI_CD { get; set; }

        /// <summary>
        /// Select区分
        /// </summary>
        [DataMember]
        public bool SelectKbn { get; set; }
    }
}
