using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SetJsp
    /// </summary>
    [DataContract]
    public partial class UdtSetJsp : KUserDataTypeBase
    {
        /// <summary>
        /// 管理Sha
        /// </summary>
        [DataMember]
        public string KanriSha { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public string bukenNo { get; set; }

        /// <summary>
        /// filecd
        /// </summary>
        [DataMember]
        public string file_cd { get; set; }

        /// <summary>
        /// filesectioncd
        /// </summary>
        [DataMember]
        public string file_section_cd { get; set; }

        /// <summary>
        /// logininfo
        /// </summary>
        [DataMember]
        public string logininfo { get; set; }

        /// <summary>
        /// partssectioncd
        /// </summary>
        [DataMember]
        public string parts_section_cd { get; set; }
    }
}
