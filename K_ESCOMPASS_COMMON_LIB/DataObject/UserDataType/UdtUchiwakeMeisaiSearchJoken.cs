using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細SearchJoken
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiSearchJoken : KUserDataTypeBase
    {
        /// <summary>
        /// JOKENCOLUMN
        /// </summary>
        [DataMember]
        public string JOKEN_COLUMN { get; set; }

        /// <summary>
        /// JOKENKOMOKU
        /// </summary>
        [DataMember]
        public byte[] JOKEN_KOMOKU { get; set; }

        /// <summary>
        /// JOKENSHITEIINPUT
        /// </summary>
        [DataMember]
        public string JOKEN_SHITEI_INPUT { get; set; }

        /// <summary>
        /// TAISHOKAISO
        /// </summary>
        [DataMember]
        public int TAISHO_KAISO { get; set; }
    }
}
