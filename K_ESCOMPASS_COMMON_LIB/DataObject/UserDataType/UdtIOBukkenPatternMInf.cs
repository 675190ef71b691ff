using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOBukkenPatternMInf
    /// </summary>
    [DataContract]
    public partial class UdtIOBukkenPatternMInf : KUserDataTypeBase
    {
        /// <summary>
        /// BUHINFUM区分
        /// </summary>
        [DataMember]
        public int? BUHIN_F_UM_KBN { get; set; }

        /// <summary>
        /// BUKKENKINGAKU2
        /// </summary>
        [DataMember]
        public int BUKKEN_KINGAKU2 { get; set; }

        /// <summary>
        /// BUKKENNo
        /// </summary>
        [DataMember]
        public int? BUKKEN_NO { get; set; }

        /// <summary>
        /// WPIRISU区分
        /// </summary>
        [DataMember]
        public string WP_IRISU_KBN { get; set; }

        /// <summary>
        /// WPUPDOWN区分
        /// </summary>
        [DataMember]
        public string WP_UPDOWN_KBN { get; set; }

        /// <summary>
        /// WPVALUE
        /// </summary>
        [DataMember]
        public string WP_VALUE { get; set; }

        /// <summary>
        /// WPVALUE区分
        /// </summary>
        [DataMember]
        public string WP_VALUE_KBN { get; set; }

        /// <summary>
        /// WSZEI区分
        /// </summary>
        [DataMember]
        public int W_SZEI_KBN { get; set; }
    }
}
