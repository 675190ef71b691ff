using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 端数InfoRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsHasuInfoRet
    {
        /// <summary>
        /// 端数区分Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnDetailList { get; set; }

        /// <summary>
        /// 端数区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbn> HasuKbnList { get; set; }
    }
}
