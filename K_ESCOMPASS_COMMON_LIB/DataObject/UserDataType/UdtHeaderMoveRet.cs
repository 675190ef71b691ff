using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;
using System.Windows;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// HeaderMoveRet
    /// </summary>
    [DataContract]
    public partial class UdtHeaderMoveRet : KUserDataTypeBase
    {
        /// <summary>
        /// ERRMSG
        /// </summary>
        [DataMember]
        public string ERR_MSG { get; set; }
    }
}
