using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainte科目Seko (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMainteKamokuSeko
    {
        /// <summary>
        /// 科目SekoPrm
        /// </summary>
        [DataMember]
        public List<UdtMstKamokuSeko> KamokuSekoPrm { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int SEDAI_NO { get; set; }

        /// <summary>
        /// 種目科目細目Prm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtShumokuKamokuSaimokuPrm> ShumokuKamokuSaimokuPrm { get; set; }
    }
}
