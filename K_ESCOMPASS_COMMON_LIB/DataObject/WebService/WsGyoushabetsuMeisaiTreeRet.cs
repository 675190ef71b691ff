using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Gyoushabetsu明細TreeRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGyoushabetsuMeisaiTreeRet
    {
        /// <summary>
        /// Gyoushabetsu明細Tree一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtGyoushabetsuMeisaiTreeRet> GyoushabetsuMeisaiTreeList { get; set; }

        /// <summary>
        /// Gyoushabetsu集計一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtGyoushabetsuShukeiListRet> GyoushabetsuShukeiList { get; set; }

        /// <summary>
        /// Sogokei
        /// </summary>
        [DataMember]
        public Dictionary<int?, decimal?> Sogokei { get; set; }
    }
}
