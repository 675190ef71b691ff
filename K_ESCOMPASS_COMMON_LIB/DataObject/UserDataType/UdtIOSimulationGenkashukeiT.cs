using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOSimulationGenkashukeiT
    /// </summary>
    [DataContract]
    public partial class UdtIOSimulationGenkashukeiT : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// SIMCOMMENT
        /// </summary>
        [DataMember]
        public string SIM_COMMENT { get; set; }

        /// <summary>
        /// SIMFROMMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? SIM_FROM_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SIMGENKASHUKEINo
        /// </summary>
        [DataMember]
        public int SIM_GENKASHUKEI_NO { get; set; }

        /// <summary>
        /// SIMグループ区分
        /// </summary>
        [DataMember]
        public int SIM_GROUP_KBN { get; set; }

        /// <summary>
        /// SIM端数調整コード
        /// </summary>
        [DataMember]
        public string SIM_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// SIMTOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? SIM_TO_MOTO_TEI_KBN { get; set; }
    }
}
