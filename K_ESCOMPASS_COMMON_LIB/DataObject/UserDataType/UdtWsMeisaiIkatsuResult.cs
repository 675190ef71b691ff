using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Ws明細IkatsuResult
    /// </summary>
    [DataContract]
    public partial class UdtWsMeisaiIkatsuResult : KUserDataTypeBase
    {
        /// <summary>
        /// CHIKANC
        /// </summary>
        [DataMember]
        public int CHIKAN_C { get; set; }

        /// <summary>
        /// CHIKAN表示
        /// </summary>
        [DataMember]
        public int CHIKAN_DISP { get; set; }

        /// <summary>
        /// KINNUKUBATCH
        /// </summary>
        [DataMember]
        public int KINNUKU_BATCH { get; set; }

        /// <summary>
        /// 単位GOURYU
        /// </summary>
        [DataMember]
        public int TANI_GOURYU { get; set; }
    }
}
