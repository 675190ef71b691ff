using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 科目HaitaLockRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokuHaitaLockRet
    {
        /// <summary>
        /// DATA
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKamokubetsuShukeiListRet> DATA { get; set; }
    }
}
