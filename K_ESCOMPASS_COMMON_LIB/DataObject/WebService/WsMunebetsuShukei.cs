using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Munebetsu集計 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMunebetsuShukei
    {
        /// <summary>
        /// KensakuKeka列
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadToubetsuShukeiListRet> KensakuKekaCol { get; set; }

        /// <summary>
        /// 工事Komoku列
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMunebetsuShukeiKojiKomokuRet> KojiKomokuCol { get; set; }
    }
}
