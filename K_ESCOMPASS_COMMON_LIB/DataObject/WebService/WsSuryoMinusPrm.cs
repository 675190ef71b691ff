using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 数量MinusPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSuryoMinusPrm
    {
        /// <summary>
        /// 物件内訳明細Prm
        /// </summary>
        [DataMember]
        public List<UdtKeyBukenUchiwakeMeisaiPrm> BukenUchiwakeMeisaiPrm { get; set; }

        /// <summary>
        /// 汎用名称一覧
        /// </summary>
        [DataMember]
        public List<UdtHanyoNameRet> HanyoNameList { get; set; }
    }
}
