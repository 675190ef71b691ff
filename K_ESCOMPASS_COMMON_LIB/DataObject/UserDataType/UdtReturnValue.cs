using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReturnValue
    /// </summary>
    [DataContract]
    public partial class UdtReturnValue : KUserDataTypeBase
    {
        /// <summary>
        /// FncReturnコード
        /// </summary>
        [DataMember]
        public int FncReturnCode { get; set; }

        /// <summary>
        /// FncReturnコードステータス
        /// </summary>
        [DataMember]
        public string FncReturnCodeStatus { get; set; }

        /// <summary>
        /// PutHistoryMst
        /// </summary>
        [DataMember]
        public string PutHistoryMst { get; set; }

        /// <summary>
        /// rMessage
        /// </summary>
        [DataMember]
        public string rMessage { get; set; }
    }
}
