using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_BH_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// サーバーの建物情報リスト（利用者ごと）
    /// </summary>
    [DataContract]
    public class WsUserInfList
    {
        /// <summary>
        /// 建物情報
        /// </summary>
        [DataMember]
        public List<object> UserInfList { get; set; } = new List<object>();
    }
}
