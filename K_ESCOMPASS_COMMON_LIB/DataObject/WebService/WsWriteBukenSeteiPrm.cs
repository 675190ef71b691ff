using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write物件設定Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteBukenSeteiPrm
    {
        /// <summary>
        /// 物件設定Detail一覧
        /// </summary>
        [DataMember]
        public UdtIOBukenSeteiDetail[] BukenSeteiDetailList { get; set; }

        /// <summary>
        /// Bukken設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukkenSetei { get; set; }
    }
}
