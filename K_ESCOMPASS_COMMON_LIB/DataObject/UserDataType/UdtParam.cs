using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Param
    /// </summary>
    [DataContract]
    public partial class UdtParam : KUserDataTypeBase
    {
        /// <summary>
        /// KG
        /// </summary>
        [DataMember]
        public object KG { get; set; }

        /// <summary>
        /// RT
        /// </summary>
        [DataMember]
        public object RT { get; set; }
    }
}
