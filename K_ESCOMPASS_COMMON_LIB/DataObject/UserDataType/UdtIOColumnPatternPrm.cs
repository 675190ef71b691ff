using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOColumnPatternPrm
    /// </summary>
    [DataContract]
    public partial class UdtIOColumnPatternPrm : KUserDataTypeBase
    {
        /// <summary>
        /// UDTIOCOLUMNPATTERN
        /// </summary>
        [DataMember]
        public string UDT_IO_COLUMN_PATTERN { get; set; }

        /// <summary>
        /// UDTIOCOLUMNPATTERNDETAIL
        /// </summary>
        [DataMember]
        public string UDT_IO_COLUMN_PATTERN_DETAIL { get; set; }
    }
}
