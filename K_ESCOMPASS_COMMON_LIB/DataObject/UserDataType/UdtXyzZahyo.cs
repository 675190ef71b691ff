using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// XyzZahyo
    /// </summary>
    [DataContract]
    public class UdtXyzZahyo : KUserDataTypeBase
    {
        /// <summary>
        /// XAxis
        /// </summary>
        [DataMember]
        public string XAxis { get; set; }

        /// <summary>
        /// YAxis
        /// </summary>
        [DataMember]
        public string YAxis { get; set; }

        /// <summary>
        /// ZAxis
        /// </summary>
        [DataMember]
        public string ZAxis { get; set; }
    }
}
