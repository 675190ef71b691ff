using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 見積Tree (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMitsumoriTree
    {
        /// <summary>
        /// 内訳Tree一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeTreeList { get; set; }
    }
}
