using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SimulationTreeRet
    /// </summary>
    [DataContract]
    public partial class UdtSimulationTreeRet : KUserDataTypeBase
    {
        /// <summary>
        /// KAISOKEY1コード
        /// </summary>
        [DataMember]
        public string KAISO_KEY1_CD { get; set; }

        /// <summary>
        /// KAISOKEY1表示No
        /// </summary>
        [DataMember]
        public int? KAISO_KEY1_DISP_NO { get; set; }

        /// <summary>
        /// KAISOKEY1名称
        /// </summary>
        [DataMember]
        public string KAISO_KEY1_NM { get; set; }

        /// <summary>
        /// KAISOKEY2コード
        /// </summary>
        [DataMember]
        public string KAISO_KEY2_CD { get; set; }

        /// <summary>
        /// KAISOKEY2表示No
        /// </summary>
        [DataMember]
        public int? KAISO_KEY2_DISP_NO { get; set; }

        /// <summary>
        /// KAISOKEY2名称
        /// </summary>
        [DataMember]
        public string KAISO_KEY2_NM { get; set; }
    }
}
