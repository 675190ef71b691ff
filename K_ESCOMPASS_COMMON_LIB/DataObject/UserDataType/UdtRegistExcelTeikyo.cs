using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// RegistExcelTeikyo
    /// </summary>
    [DataContract]
    public partial class UdtRegistExcelTeikyo : KUserDataTypeBase
    {
        /// <summary>
        /// KUNIISAIKBN
        /// </summary>
        [DataMember]
        public int KUNIISAIKBN { get; set; }

        /// <summary>
        /// OUTPUTFILEOUTPUT
        /// </summary>
        [DataMember]
        public string OUTPUTFILE_OUTPUT { get; set; }

        /// <summary>
        /// OUTPUTFILEREF
        /// </summary>
        [DataMember]
        public string OUTPUTFILE_REF { get; set; }

        /// <summary>
        /// PRESETSEIRINo
        /// </summary>
        [DataMember]
        public string PRESET_SEIRI_NO { get; set; }
    }
}
