using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ログイン情報
    /// Sent to the A001_Login service and held by the client as the signed-in user.
    /// </summary>
    [DataContract]
    public partial class VmLogin
    {
        /// <summary>ユーザーID</summary>
        [DataMember]
        public string userId { get; set; }

        /// <summary>パスワード</summary>
        [DataMember]
        public string password { get; set; }

        /// <summary>ユーザー名</summary>
        [DataMember]
        public string userName { get; set; }

        /// <summary>支店コード</summary>
        [DataMember]
        public string shitenCode { get; set; }

        /// <summary>支店名</summary>
        [DataMember]
        public string shitenName { get; set; }
    }
}
