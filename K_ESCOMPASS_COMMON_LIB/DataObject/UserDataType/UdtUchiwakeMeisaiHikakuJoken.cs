using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細HikakuJoken
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiHikakuJoken : KUserDataTypeBase
    {
        /// <summary>
        /// MOTOTEI区分1
        /// </summary>
        [DataMember]
        public int MOTOTEI_KBN_1 { get; set; }

        /// <summary>
        /// MOTOTEI区分2
        /// </summary>
        [DataMember]
        public int MOTOTEI_KBN_2 { get; set; }
    }
}
