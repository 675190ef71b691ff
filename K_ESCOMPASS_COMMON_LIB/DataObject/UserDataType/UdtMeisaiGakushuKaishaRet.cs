using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 明細GakushuKaishaRet
    /// </summary>
    [DataContract]
    public partial class UdtMeisaiGakushuKaishaRet : KUserDataTypeBase
    {
        /// <summary>
        /// 登録KAISHA名称
        /// </summary>
        [DataMember]
        public string TOROKU_KAISHA_NM { get; set; }

        /// <summary>
        /// 登録KAISHANo
        /// </summary>
        [DataMember]
        public int? TOROKU_KAISHA_NO { get; set; }
    }
}
