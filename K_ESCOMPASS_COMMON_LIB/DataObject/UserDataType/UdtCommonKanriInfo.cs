using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Common管理Info
    /// </summary>
    [DataContract]
    public partial class UdtCommonKanriInfo : KUserDataTypeBase
    {
        /// <summary>
        /// JOKENKYOTUコード
        /// </summary>
        [DataMember]
        public string JOKEN_KYOTU_CD { get; set; }

        /// <summary>
        /// KAISONENDO
        /// </summary>
        [DataMember]
        public int KAISO_NEN_DO { get; set; }
    }
}
