using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 物件設定Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBukenSeteiPrm
    {
        /// <summary>
        /// ChinrekiHyouji区分1
        /// </summary>
        [DataMember]
        public bool ChinrekiHyoujiKbn1 { get; set; }

        /// <summary>
        /// ChinrekiHyouji区分2
        /// </summary>
        [DataMember]
        public bool ChinrekiHyoujiKbn2 { get; set; }

        /// <summary>
        /// Get汎用
        /// </summary>
        [DataMember]
        public bool GetHanyo { get; set; }

        /// <summary>
        /// Get端数区分
        /// </summary>
        [DataMember]
        public bool GetHasuKbn { get; set; }

        /// <summary>
        /// Get端数区分Detail
        /// </summary>
        [DataMember]
        public bool GetHasuKbnDetail { get; set; }

        /// <summary>
        /// 汎用Prm
        /// </summary>
        [DataMember]
        public List<UdtHanyoNamePrm> HanyoPrm { get; set; }

        /// <summary>
        /// 端数区分
        /// </summary>
        [DataMember]
        public UdtHasuKbn HasuKbn { get; set; }

        /// <summary>
        /// 端数区分Detail
        /// </summary>
        [DataMember]
        public UdtHasuKbnDetail HasuKbnDetail { get; set; }
    }
}
