using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainte端数区分 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMainteHasuKbn
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// Mst端数区分Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> MstHasuKbnDetailList { get; set; }

        /// <summary>
        /// Mst端数区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbn> MstHasuKbnList { get; set; }

        /// <summary>
        /// 親Mst端数区分
        /// </summary>
        [DataMember]
        public UdtMstHasuKbn OyaMstHasuKbn { get; set; }
    }
}
