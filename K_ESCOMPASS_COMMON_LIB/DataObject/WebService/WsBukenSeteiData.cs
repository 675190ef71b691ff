using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 物件設定Data (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBukenSeteiData
    {
        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSetei> BukenSetei { get; set; }

        /// <summary>
        /// 物件設定Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetail { get; set; }

        /// <summary>
        /// 物件設定Info
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSeteiInfo { get; set; }

        /// <summary>
        /// 汎用
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> Hanyo { get; set; }

        /// <summary>
        /// 端数区分
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbn> HasuKbn { get; set; }

        /// <summary>
        /// 端数区分Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnDetail { get; set; }
    }
}
