using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstHenkanExtRet
    /// </summary>
    [DataContract]
    public partial class UdtMstHenkanExtRet : KUserDataTypeBase
    {
        /// <summary>
        /// TORIDASHIコードID
        /// </summary>
        [DataMember]
        public string TORIDASHI_CD_ID { get; set; }
    }
}
