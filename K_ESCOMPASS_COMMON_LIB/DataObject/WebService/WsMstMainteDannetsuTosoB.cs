using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainteDannetsuTosoB (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMainteDannetsuTosoB
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get; set; }

        /// <summary>
        /// DannetsuTosoBPrm
        /// </summary>
        [DataMember]
        public List<UdtMstDannetsuTosoB> DannetsuTosoBPrm { get; set; }

        /// <summary>
        /// 名称摘要Prm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMeishoTekiyoPrm> MeishoTekiyoPrm { get; set; }
    }
}
