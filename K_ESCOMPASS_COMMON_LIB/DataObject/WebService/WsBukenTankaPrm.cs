using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 物件単価Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBukenTankaPrm
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// 物件単価Prm
        /// </summary>
        [DataMember]
        public UdtBukenTankaPrm BukenTankaPrm { get; set; }

        /// <summary>
        /// 内訳Tree
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeTree { get; set; }

        /// <summary>
        /// Uwagaki設定Prm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUwagakiSeteiPrm> UwagakiSeteiPrm { get; set; }
    }
}
