using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 原価Hikaku一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtGenkaHikakuListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal MEISAI_KG { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal MEISAI_SU { get; set; }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public object MEISAI_TN { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public object TANI_NM { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }
    }
}
