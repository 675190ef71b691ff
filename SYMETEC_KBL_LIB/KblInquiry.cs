using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL サーバーへの問い合わせ
    /// </summary>
    [DataContract]
    internal class KblInquiry
    {
        /// <summary>問い合わせ種別 (START / CHECK / END)</summary>
        [DataMember]
        public string Mode { get; set; }

        /// <summary>認証対象 (USER / MASTERKEY / AUTH_USER)</summary>
        [DataMember]
        public string Target { get; set; }

        /// <summary>アプリケーションコード</summary>
        [DataMember]
        public List<string> AppCodes { get; set; }

        /// <summary>KBL ID (顧客ID)</summary>
        [DataMember]
        public string ClientId { get; set; }

        /// <summary>ログインID (ユーザー認証の時)</summary>
        [DataMember]
        public string LoginId { get; set; }

        /// <summary>パスワード</summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>端末 (このマシンの名前)</summary>
        [DataMember]
        public string Terminal { get; set; }
    }
}
