using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtReadMeisaiAll
    {
        /// <summary>
        /// 子SU
        /// </summary>
        [DataMember]
        public decimal? KO_SU { get; set; }

        /// <summary>
        /// 明細SU90
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU_90 { get; set; }

        /// <summary>
        /// TORIKOMIJITEIKA
        /// </summary>
        [DataMember]
        public decimal? TORIKOMIJI_TEIKA { get; set; }
    }
}
