using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Login (ビューモデル): 呼び出し側が読み書きする項目
    /// </summary>
    public partial class VmLogin
    {
        /// <summary>
        /// Kyotenコード
        /// </summary>
        [DataMember]
        public string KyotenCD { get; set; }

        /// <summary>
        /// PjID
        /// </summary>
        [DataMember]
        public string PjId { get; set; }

        /// <summary>
        /// ユーザーBushoID
        /// </summary>
        [DataMember]
        public string UserBushoID { get; set; }

        /// <summary>
        /// ユーザー管理Kengen
        /// </summary>
        [DataMember]
        public string UserKanriKengen { get; set; }

        /// <summary>
        /// ユーザーProperty
        /// </summary>
        [DataMember]
        public string UserProperty { get; set; }

        /// <summary>
        /// kengen区分
        /// </summary>
        [DataMember]
        public int kengenKbn { get; set; }

        /// <summary>
        /// newPassword1
        /// </summary>
        [DataMember]
        public string newPassword1 { get; set; }

        /// <summary>
        /// newPassword2
        /// </summary>
        [DataMember]
        public string newPassword2 { get; set; }

        /// <summary>
        /// oldPassword
        /// </summary>
        [DataMember]
        public string oldPassword { get; set; }

        /// <summary>
        /// ユーザーAuthority
        /// </summary>
        [DataMember]
        public int userAuthority { get; set; }
    }
}
