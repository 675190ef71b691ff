using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainteGaiyoBunseki (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMainteGaiyoBunseki
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// GaiyoBunsekiJoho一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstGaiyoBunsekiJoho> GaiyoBunsekiJohoList { get; set; }

        /// <summary>
        /// Tei掛率世代No
        /// </summary>
        [DataMember]
        public int? TeiKakeritsuSedaiNo { get; set; }

        /// <summary>
        /// bitTorravioFlg
        /// </summary>
        [DataMember]
        public int bit_TorravioFlg { get; set; }
    }
}
