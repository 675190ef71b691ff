using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;
using System.Windows;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MsgRet
    /// </summary>
    [DataContract]
    public class UdtMsgRet : KUserDataTypeBase
    {
        /// <summary>
        /// Errフラグ
        /// </summary>
        [DataMember]
        public int ErrFlg { get; set; }

        /// <summary>
        /// ErrMsg
        /// </summary>
        [DataMember]
        public string ErrMsg { get; set; }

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
        /// Warnフラグ
        /// </summary>
        [DataMember]
        public int WarnFlg { get; set; }

        /// <summary>
        /// WarnMsg
        /// </summary>
        [DataMember]
        public Window WarnMsg { get; set; }

        /// <summary>
        /// WarnRet物件No
        /// </summary>
        [DataMember]
        public string WarnRetBukenNo { get; set; }
    }
}
