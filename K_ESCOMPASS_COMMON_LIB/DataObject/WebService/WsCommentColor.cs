using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// CommentColor (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCommentColor
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BukenNo { get; set; }

        /// <summary>
        /// Comment1フラグ
        /// </summary>
        [DataMember]
        public bool Comment1Flg { get; set; }

        /// <summary>
        /// Comment2フラグ
        /// </summary>
        [DataMember]
        public bool Comment2Flg { get; set; }
    }
}
