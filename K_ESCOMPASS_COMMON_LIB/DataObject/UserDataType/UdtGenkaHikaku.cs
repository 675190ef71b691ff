using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 原価Hikaku
    /// </summary>
    [DataContract]
    public partial class UdtGenkaHikaku : KUserDataTypeBase
    {
        /// <summary>
        /// 物件INF
        /// </summary>
        [DataMember]
        public UdtBukenInf BUKEN_INF { get; set; }

        /// <summary>
        /// 原価一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtGenkaHikakuListRet> GENKA_LIST { get; set; }

        /// <summary>
        /// HACHUSAKI
        /// </summary>
        [DataMember]
        public UdtHachusaki HACHUSAKI { get; set; }

        /// <summary>
        /// HACHUSAKIHYOKA一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadHachusakiHyokaListRet> HACHUSAKI_HYOKA_LIST { get; set; }

        /// <summary>
        /// SEKOJISEKI物件
        /// </summary>
        [DataMember]
        public string SEKO_JISEKI_BUKEN { get; set; }
    }
}
