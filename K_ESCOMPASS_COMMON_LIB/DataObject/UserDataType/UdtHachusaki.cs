using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Hachusaki
    /// </summary>
    [DataContract]
    public partial class UdtHachusaki : KUserDataTypeBase
    {
        /// <summary>
        /// GYOSHU名称
        /// </summary>
        [DataMember]
        public string GYOSHU_NM { get; set; }

        /// <summary>
        /// HACHUSAKIコード
        /// </summary>
        [DataMember]
        public string HACHUSAKI_CD { get; set; }

        /// <summary>
        /// HACHUSAKI名称
        /// </summary>
        [DataMember]
        public string HACHUSAKI_NM { get; set; }

        /// <summary>
        /// JIGYOCHIIKI名称
        /// </summary>
        [DataMember]
        public string JIGYOCHIIKI_NM { get; set; }

        /// <summary>
        /// KENSAKUキー
        /// </summary>
        [DataMember]
        public string KENSAKU_KEY { get; set; }
    }
}
