using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOTeikakeritsuRtInf
    /// </summary>
    [DataContract]
    public partial class UdtIOTeikakeritsuRtInf : KUserDataTypeBase
    {
        /// <summary>
        /// HJRT
        /// </summary>
        [DataMember]
        public int? HJ_RT { get; set; }

        /// <summary>
        /// LRT
        /// </summary>
        [DataMember]
        public int L_RT { get; set; }

        /// <summary>
        /// MRT
        /// </summary>
        [DataMember]
        public int M_RT { get; set; }

        /// <summary>
        /// SRT
        /// </summary>
        [DataMember]
        public int S_RT { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get; set; }
    }
}
