using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Yakan区分B
    /// </summary>
    [DataContract]
    public partial class UdtYakanKbnB : KUserDataTypeBase
    {
        /// <summary>
        /// 区分コード
        /// </summary>
        [DataMember]
        public string KBN_CD { get; set; }

        /// <summary>
        /// YAKANコード
        /// </summary>
        [DataMember]
        public string YAKAN_CD { get; set; }

        /// <summary>
        /// YAKAN区分RYAK
        /// </summary>
        [DataMember]
        public string YAKAN_KBN_RYAK { get; set; }

        /// <summary>
        /// YAKAN名称
        /// </summary>
        [DataMember]
        public string YAKAN_NM { get; set; }

        /// <summary>
        /// YAKANWARIMASHIRT
        /// </summary>
        [DataMember]
        public decimal? YAKAN_WARIMASHI_RT { get; set; }
    }
}
