using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// CheckDataSize
    /// </summary>
    [DataContract]
    public partial class UdtCheckDataSize : KUserDataTypeBase
    {
        /// <summary>
        /// COMMENTフラグ
        /// </summary>
        [DataMember]
        public bool COMMENT_FLG { get; set; }

        /// <summary>
        /// MESSAGE
        /// </summary>
        [DataMember]
        public string MESSAGE { get; set; }
    }
}
