using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;
using System.Windows;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MsgRet
    /// </summary>
    [DataContract]
    public partial class UdtMsgRet : KUserDataTypeBase
    {
        /// <summary>
        /// Msg
        /// </summary>
        [DataMember]
        public Window Msg { get; set; }

        /// <summary>
        /// Result
        /// </summary>
        [DataMember]
        public string Result { get; set; }

        /// <summary>
        /// WarnMsg
        /// </summary>
        [DataMember]
        public Window WarnMsg { get; set; }
    }
}
