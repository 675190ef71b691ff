using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 計2InfAndDetailRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKei2InfAndDetailRet
    {
        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf UchiwakeInf { get; set; }
    }
}
