using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 汎用名称 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsHanyoMeisho
    {
        /// <summary>
        /// 汎用名称一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNamePrm> HanyoMeishoList { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int? OptionCd { get; set; }

        /// <summary>
        /// fieNendo
        /// </summary>
        [DataMember]
        public string fieNendo { get; set; }

        /// <summary>
        /// 汎用名称Prm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNamePrm> hanyoNamePrm { get; set; }
    }
}
