using System.Collections.Generic;
using System.Runtime.Serialization;
using K_BH_COMMON_LIB.DataObject.UserDataType;

namespace K_BH_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 建物情報の利用者リスト
    /// </summary>
    [DataContract]
    public class WsUserInfList
    {
        /// <summary>
        /// 利用者マスタ
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUserListRet_DALRIVO> MstUserInf { get; set; }
    }
}
