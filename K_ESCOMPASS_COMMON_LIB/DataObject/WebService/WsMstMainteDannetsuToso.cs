using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainteDannetsuToso (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMainteDannetsuToso
    {
        /// <summary>
        /// DannetsuTosoPrm
        /// </summary>
        [DataMember]
        public List<UdtMstDannetsuToso> DannetsuTosoPrm { get; set; }

        /// <summary>
        /// 名称摘要Prm
        /// </summary>
        [DataMember]
        public List<UdtMeishoTekiyoPrm> MeishoTekiyoPrm { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int SEDAI_NO { get; set; }
    }
}
