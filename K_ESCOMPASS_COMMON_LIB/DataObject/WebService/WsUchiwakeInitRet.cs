using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳InitRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUchiwakeInitRet
    {
        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }

        /// <summary>
        /// 内訳Inf一覧
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }

        /// <summary>
        /// 内訳経費一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeKeihiInf> UchiwakeKeihiList { get; set; }

        /// <summary>
        /// 内訳労務一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeRomuInf> UchiwakeRomuList { get; set; }
    }
}
