using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BukkenInf
    /// </summary>
    [DataContract]
    public partial class UdtBukkenInf : KUserDataTypeBase
    {
        /// <summary>
        /// ESTIMATIONCHIKUコード
        /// </summary>
        [DataMember]
        public string ESTIMATION_CHIKU_CD { get; set; }

        /// <summary>
        /// ESTIMATIONDATAVERSION
        /// </summary>
        [DataMember]
        public string ESTIMATION_DATA_VERSION { get; set; }

        /// <summary>
        /// KENMEI
        /// </summary>
        [DataMember]
        public string KENMEI { get; set; }
    }
}
