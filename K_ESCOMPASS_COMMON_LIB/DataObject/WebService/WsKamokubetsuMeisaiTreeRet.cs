using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Kamokubetsu明細TreeRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokubetsuMeisaiTreeRet
    {
        /// <summary>
        /// Kamokubetsu明細Tree一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKamokubetsuMeisaiTreeRet> KamokubetsuMeisaiTreeList { get; set; }

        /// <summary>
        /// Kamokubetsu集計一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKamokubetsuShukeiListRet> KamokubetsuShukeiList { get; set; }

        /// <summary>
        /// Sogokei
        /// </summary>
        [DataMember]
        public Dictionary<int?, decimal?> Sogokei { get; set; }
    }
}
