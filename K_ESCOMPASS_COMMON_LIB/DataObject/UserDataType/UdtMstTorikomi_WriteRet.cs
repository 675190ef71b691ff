using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstTorikomiWriteRet
    /// </summary>
    [DataContract]
    public partial class UdtMstTorikomi_WriteRet : KUserDataTypeBase
    {
        /// <summary>
        /// WRITEERR
        /// </summary>
        [DataMember]
        public string WRITE_ERR { get; set; }

        /// <summary>
        /// WRITERESULT
        /// </summary>
        [DataMember]
        public bool WRITE_RESULT { get; set; }
    }
}
