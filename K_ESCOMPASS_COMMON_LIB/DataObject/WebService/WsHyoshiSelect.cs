using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 表紙Select (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsHyoshiSelect
    {
        /// <summary>
        /// 物件EDANo
        /// </summary>
        [DataMember]
        public int BUKEN_EDA_NO { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// 表紙No
        /// </summary>
        [DataMember]
        public int HYOSHI_NO { get; set; }

        /// <summary>
        /// 表紙No
        /// </summary>
        [DataMember]
        public int HyoshiNo { get; set; }
    }
}
