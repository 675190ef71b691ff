using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 名称摘要Tree
    /// </summary>
    [DataContract]
    public partial class UdtMeishoTekiyoTree : KUserDataTypeBase
    {
        /// <summary>
        /// KAISONo
        /// </summary>
        [DataMember]
        public int? KAISO_NO { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public string KOMOKU_NM { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }
    }
}
