using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 物件単位マスタ更新 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsTani
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// MSTDATA一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstTani> MST_DATA_LIST { get; set; }
    }
}
