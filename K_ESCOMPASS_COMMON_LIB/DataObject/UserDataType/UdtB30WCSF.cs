using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// B30WCSF
    /// </summary>
    [DataContract]
    public partial class UdtB30WCSF : KUserDataTypeBase
    {
        /// <summary>
        /// CINETAPPPATH
        /// </summary>
        [DataMember]
        public string CINETAPPPATH { get; set; }

        /// <summary>
        /// OUTFILE区分
        /// </summary>
        [DataMember]
        public int? OUT_FILE_KBN { get; set; }

        /// <summary>
        /// OUTモード区分
        /// </summary>
        [DataMember]
        public int OUT_MODE_KBN { get; set; }
    }
}
