using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// CanMove内訳Ret (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCanMoveUchiwakeRet
    {
        /// <summary>
        /// KaiJudge
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> KaiJudge { get; set; }

        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }

        /// <summary>
        /// 内訳Inf一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }
    }
}
