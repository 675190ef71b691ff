using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SepenKatamuki
    /// </summary>
    [DataContract]
    public partial class UdtSepenKatamuki : KUserDataTypeBase
    {
        /// <summary>
        /// KATAMUKI
        /// </summary>
        [DataMember]
        public double? KATAMUKI { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SEPEN
        /// </summary>
        [DataMember]
        public double? SEPEN { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }
    }
}
