using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// KensakuW
    /// </summary>
    [DataContract]
    public partial class UdtKensakuW : KUserDataTypeBase
    {
        /// <summary>
        /// Field
        /// </summary>
        [DataMember]
        public string Field { get; set; }

        /// <summary>
        /// Joken
        /// </summary>
        [DataMember]
        public string Joken { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string Value { get; set; }
    }
}
