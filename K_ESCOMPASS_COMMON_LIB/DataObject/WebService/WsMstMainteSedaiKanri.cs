using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainte世代管理 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMainteSedaiKanri
    {
        /// <summary>
        /// Mst世代管理Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstSedaiKanriDetail> MstSedaiKanriDetailList { get; set; }

        /// <summary>
        /// Mst世代管理一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstSedaiKanri> MstSedaiKanriList { get; set; }
    }
}
