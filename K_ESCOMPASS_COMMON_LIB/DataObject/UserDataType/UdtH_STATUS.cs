using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Hステータス
    /// </summary>
    [DataContract]
    public partial class UdtH_STATUS : KUserDataTypeBase
    {
        /// <summary>
        /// p物件No
        /// </summary>
        [DataMember]
        public int? pBukenNo { get; set; }

        /// <summary>
        /// p管理No
        /// </summary>
        [DataMember]
        public int? pKanriNo { get; set; }

        /// <summary>
        /// pKoshitsu
        /// </summary>
        [DataMember]
        public string pKoshitsu { get; set; }

        /// <summary>
        /// pNendo
        /// </summary>
        [DataMember]
        public string pNendo { get; set; }

        /// <summary>
        /// pUpdateフラグ
        /// </summary>
        [DataMember]
        public string pUpdateFlg { get; set; }

        /// <summary>
        /// pUriageNo
        /// </summary>
        [DataMember]
        public string pUriageNo { get; set; }
    }
}
