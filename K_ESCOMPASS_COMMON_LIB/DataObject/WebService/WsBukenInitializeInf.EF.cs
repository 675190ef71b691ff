using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public partial class WsBukenInitializeInf
    {
        /// <summary>
        /// 科目一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadKamokuListRet> KamokuList { get; set; }

        /// <summary>
        /// 細目一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadSaimokuListRet> SaimokuList { get; set; }
    }
}
