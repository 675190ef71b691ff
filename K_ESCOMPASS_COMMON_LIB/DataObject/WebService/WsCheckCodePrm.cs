using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// CheckコードPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCheckCodePrm
    {
        /// <summary>
        /// CcmContext
        /// </summary>
        [DataMember]
        public string Ccm_Context { get; set; }

        /// <summary>
        /// CcmDataParams
        /// </summary>
        [DataMember]
        public string Ccm_DataParams { get; set; }

        /// <summary>
        /// 内訳範囲
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeHani { get; set; }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf uchiwakeInf { get; set; }
    }
}
