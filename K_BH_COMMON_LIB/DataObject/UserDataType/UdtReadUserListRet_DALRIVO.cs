using System.Runtime.Serialization;

namespace K_BH_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 利用者マスタ（建物情報リストの利用者）
    /// </summary>
    [DataContract]
    public class UdtReadUserListRet_DALRIVO
    {
        /// <summary>
        /// ログインID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// 利用者名
        /// </summary>
        [DataMember]
        public string USER_NM { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        [DataMember]
        public string USER_PASS { get; set; }
    }
}
