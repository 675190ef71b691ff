using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write明細Gakushu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteMeisaiGakushu
    {
        /// <summary>
        /// 明細Prm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> meisaiPrm { get; set; }

        /// <summary>
        /// 登録KaishaNo
        /// </summary>
        [DataMember]
        public int? torokuKaishaNo { get; set; }

        /// <summary>
        /// torokusuruMotoTei区分
        /// </summary>
        [DataMember]
        public int? torokusuruMotoTeiKbn { get; set; }
    }
}
