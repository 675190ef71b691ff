using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細Search日付
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiSearchDate : KUserDataTypeBase
    {
        /// <summary>
        /// FROMTO
        /// </summary>
        [DataMember]
        public string FROM_TO { get; set; }

        /// <summary>
        /// INPUT日付
        /// </summary>
        [DataMember]
        public System.DateTime? INPUT_DATE { get; set; }
    }
}
