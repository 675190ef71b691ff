using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SortIkatsu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSortIkatsu
    {
        /// <summary>
        /// 物件内訳明細キー一覧
        /// </summary>
        [DataMember]
        public IList<UdtKeyBukenUchiwakeMeisaiPrm> BukenUchiwakeMeisaiKeyList { get; set; }

        /// <summary>
        /// ChangeAllSort一覧
        /// </summary>
        [DataMember]
        public List<UdtChangeAllSortPrm> ChangeAllSortList { get; set; }
    }
}
