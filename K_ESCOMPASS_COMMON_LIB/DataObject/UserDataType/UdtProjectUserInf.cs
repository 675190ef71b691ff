using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// プロジェクトユーザーInf
    /// </summary>
    [DataContract]
    public partial class UdtProjectUserInf : KUserDataTypeBase
    {
        /// <summary>
        /// BUKENBRANCHCODE
        /// </summary>
        [DataMember]
        public string BUKENBRANCHCODE { get; set; }

        /// <summary>
        /// BUKENCODE
        /// </summary>
        [DataMember]
        public string BUKENCODE { get; set; }

        /// <summary>
        /// PROJECTCODE
        /// </summary>
        [DataMember]
        public string PROJECTCODE { get; set; }

        /// <summary>
        /// SUBJECTCODE
        /// </summary>
        [DataMember]
        public int SUBJECTCODE { get; set; }

        /// <summary>
        /// USERID
        /// </summary>
        [DataMember]
        public string USERID { get; set; }
    }
}
