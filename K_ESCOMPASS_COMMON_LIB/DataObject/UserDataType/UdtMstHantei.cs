using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstHantei
    /// </summary>
    [DataContract]
    public partial class UdtMstHantei : KUserDataTypeBase
    {
        /// <summary>
        /// HANTEIID
        /// </summary>
        [DataMember]
        public string HANTEI_ID { get; set; }

        /// <summary>
        /// HANTEIMEI
        /// </summary>
        [DataMember]
        public string HANTEI_MEI { get; set; }

        /// <summary>
        /// NENDO
        /// </summary>
        [DataMember]
        public string NENDO { get; set; }
    }
}
