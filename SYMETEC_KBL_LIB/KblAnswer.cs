using System.Runtime.Serialization;

namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL サーバーの回答
    /// </summary>
    [DataContract]
    internal class KblAnswer
    {
        /// <summary>認証されたか</summary>
        [DataMember]
        public bool Authorized { get; set; }

        /// <summary>メッセージ</summary>
        [DataMember]
        public string Message { get; set; }
    }
}
