using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳経費Prm
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeKeihiPrm : KUserDataTypeBase
    {
        /// <summary>
        /// ENTRY区分
        /// </summary>
        [DataMember]
        public string ENTRY_KBN { get; set; }

        /// <summary>
        /// ISHIKIMONO区分
        /// </summary>
        [DataMember]
        public string ISHIKIMONO_KBN { get; set; }

        /// <summary>
        /// TANTOAGE
        /// </summary>
        [DataMember]
        public string TANTO_AGE { get; set; }

        /// <summary>
        /// TANTO区分
        /// </summary>
        [DataMember]
        public int TANTO_KBN { get; set; }

        /// <summary>
        /// TANTOSEX
        /// </summary>
        [DataMember]
        public string TANTO_SEX { get; set; }

        /// <summary>
        /// TANTOSIZE
        /// </summary>
        [DataMember]
        public string TANTO_SIZE { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int UCHIWAKE_NO { get; set; }
    }
}
