using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細Gakushu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiGakushu
    {
        /// <summary>
        /// 明細Gakushu一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstMeisaiGakushu> MeisaiGakushuList { get; set; }

        /// <summary>
        /// 明細Gakushu摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstMeisaiGakushuTekiyo> MeisaiGakushuTekiyoList { get; set; }
    }
}
