using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Create物件コード集計 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCreateBukenCodeShukei
    {
        /// <summary>
        /// 物件コード
        /// </summary>
        [DataMember]
        public string BukenCode { get; set; }

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public string BukenName1 { get; set; }

        /// <summary>
        /// 物件名称2
        /// </summary>
        [DataMember]
        public string BukenName2 { get; set; }

        /// <summary>
        /// DataCopyモード
        /// </summary>
        [DataMember]
        public int DataCopyMode { get; set; }

        /// <summary>
        /// FromPjBkNo
        /// </summary>
        [DataMember]
        public int? FromPjBkNo { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCd { get; set; }

        /// <summary>
        /// Rirekiモード
        /// </summary>
        [DataMember]
        public int RirekiMode { get; set; }

        /// <summary>
        /// SelectInf
        /// </summary>
        [DataMember]
        public string SelectInf { get; set; }

        /// <summary>
        /// SelectユーザーコードNo
        /// </summary>
        [DataMember]
        public int SelectUserCdNo { get; set; }

        /// <summary>
        /// ToプロジェクトNo
        /// </summary>
        [DataMember]
        public int? ToProjectNo { get; set; }
    }
}
