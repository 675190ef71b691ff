using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// GaiyoBunsekiHikaku (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGaiyoBunsekiHikaku
    {
        /// <summary>
        /// ColumnPatternDetail
        /// </summary>
        [DataMember]
        public List<UdtIOColumnPatternDetail> ColumnPatternDetail { get; set; }

        /// <summary>
        /// 汎用名称一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> HanyoNameList { get; set; }

        /// <summary>
        /// 世代管理一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstSedaiKanri> SedaiKanriList { get; set; }

        /// <summary>
        /// 支店一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadShitenListRet> ShitenList { get; set; }

        /// <summary>
        /// Tei掛率一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> TeiKakeritsuList { get; set; }

        /// <summary>
        /// ユーザー一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUserListRet> UserList { get; set; }
    }
}
