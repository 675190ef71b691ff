using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// HaitaInfoDetail
    /// </summary>
    [DataContract]
    public partial class UdtHaitaInfoDetail : KUserDataTypeBase
    {
        /// <summary>
        /// EDIT区分
        /// </summary>
        [DataMember]
        public int EDIT_KBN { get; set; }

        /// <summary>
        /// EDIT名称
        /// </summary>
        [DataMember]
        public string EDIT_NM { get; set; }

        /// <summary>
        /// KAISO名称
        /// </summary>
        [DataMember]
        public string KAISO_NM { get; set; }

        /// <summary>
        /// USER名称
        /// </summary>
        [DataMember]
        public string USER_NM { get; set; }

        /// <summary>
        /// PROJECT名称
        /// </summary>
        [DataMember]
        public string PROJECT_NM { get; set; }

        /// <summary>
        /// BUKEN名称
        /// </summary>
        [DataMember]
        public string BUKEN_NM { get; set; }
    }
}
