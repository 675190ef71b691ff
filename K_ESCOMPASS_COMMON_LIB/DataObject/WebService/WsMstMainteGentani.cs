using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainteGentani (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMainteGentani
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// GentaniJoho一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstGentani> GentaniJohoList { get; set; }

        /// <summary>
        /// Gentani一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstGentani> GentaniList { get; set; }

        /// <summary>
        /// Tei掛率世代No
        /// </summary>
        [DataMember]
        public int? TeiKakeritsuSedaiNo { get; set; }
    }
}
