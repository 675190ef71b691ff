using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mstユーザーコード
    /// </summary>
    [DataContract]
    public partial class UdtMstUserCd : KUserDataTypeBase
    {
        /// <summary>
        /// ユーザーコード
        /// </summary>
        [DataMember]
        public string USER_CD { get; set; }

        /// <summary>
        /// ユーザーコード名称
        /// </summary>
        [DataMember]
        public string USER_CD_NM { get; set; }

        /// <summary>
        /// ユーザーコードNo
        /// </summary>
        [DataMember]
        public int? USER_CD_NO { get; set; }
    }
}
