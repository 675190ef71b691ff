using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOプロジェクトSubject
    /// </summary>
    [DataContract]
    public partial class UdtIOProjectSubject : KUserDataTypeBase
    {
        /// <summary>
        /// BUKENBRANCHCODE
        /// </summary>
        [DataMember]
        public int BUKENBRANCHCODE { get; set; }

        /// <summary>
        /// BUKENCODE
        /// </summary>
        [DataMember]
        public int BUKENCODE { get; set; }

        /// <summary>
        /// PROJECTCODE
        /// </summary>
        [DataMember]
        public int PROJECTCODE { get; set; }

        /// <summary>
        /// ユーザーID
        /// </summary>
        [DataMember]
        public string USER_ID { get; set; }
    }
}
