using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Mst種目科目細目キー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstShumokuKamokuSaimokuKey
    {
        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// 種目科目細目Prm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtShumokuKamokuSaimokuPrm> ShumokuKamokuSaimokuPrm { get; set; }
    }
}
