using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadKoutei一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadKouteiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// Kouteiコード
        /// </summary>
        [DataMember]
        public string KouteiCode { get; set; }

        /// <summary>
        /// Rgnコード
        /// </summary>
        [DataMember]
        public string RgnCode { get; set; }

        /// <summary>
        /// Yoto変更フラグ
        /// </summary>
        [DataMember]
        public string YotoHenkoFlg { get; set; }

        /// <summary>
        /// YoutoHinmokuコード
        /// </summary>
        [DataMember]
        public string YoutoHinmokuCode { get; set; }
    }
}
