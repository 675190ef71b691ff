using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// KyouryokuGyousha (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKyouryokuGyousha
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
        public IEnumerable<UdtMstKyouryokuGyousha> MST_DATA_LIST { get; set; }
    }
}
