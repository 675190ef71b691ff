using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Saiyo単価区分Prm
    /// </summary>
    [DataContract]
    public partial class UdtSaiyoTankaKbnPrm : KUserDataTypeBase
    {
        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SAIYO単価区分
        /// </summary>
        [DataMember]
        public int? SAIYO_TANKA_KBN { get; set; }
    }
}
