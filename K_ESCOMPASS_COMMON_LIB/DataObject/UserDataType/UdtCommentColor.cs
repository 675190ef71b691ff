using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// CommentColor
    /// </summary>
    [DataContract]
    public partial class UdtCommentColor : KUserDataTypeBase
    {
        /// <summary>
        /// COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? COMMENT_COLOR { get; set; }

        /// <summary>
        /// FUSEN3工事日付
        /// </summary>
        [DataMember]
        public string FUSEN_3_KOJI_DATE { get; set; }

        /// <summary>
        /// FUSEN4工事日付
        /// </summary>
        [DataMember]
        public string FUSEN_4_KOJI_DATE { get; set; }
    }
}
