using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// WebServiceResult
    /// </summary>
    [DataContract]
    public partial class UdtWebServiceResult : KUserDataTypeBase
    {
        /// <summary>
        /// コードタイプ
        /// </summary>
        [DataMember]
        public string CodeType { get; set; }

        /// <summary>
        /// コード
        /// </summary>
        [DataMember]
        public string code { get; set; }
    }
}
