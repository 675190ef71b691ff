using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細InitReplacePrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiInitReplacePrm
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// ExistDataフラグ
        /// </summary>
        [DataMember]
        public bool ExistDataFlg { get; set; }

        /// <summary>
        /// 明細Inf一覧
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiInf> MeisaiInfList { get; set; }

        /// <summary>
        /// 親内訳Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf OyaUchiwakeInf { get; set; }
    }
}
