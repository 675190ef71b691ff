using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstTou (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstTou
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// TOU一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstTou> TOU_LIST { get; set; }
    }
}
