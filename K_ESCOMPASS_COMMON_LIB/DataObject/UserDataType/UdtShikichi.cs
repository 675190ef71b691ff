using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Shikichi
    /// </summary>
    [DataContract]
    public partial class UdtShikichi : KUserDataTypeBase
    {
        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// SHIKICHI下
        /// </summary>
        [DataMember]
        public double? SHIKICHI_SHITA { get; set; }

        /// <summary>
        /// SHIKICHIUE
        /// </summary>
        [DataMember]
        public double? SHIKICHI_UE { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }
    }
}
