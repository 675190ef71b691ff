using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細DataCheck
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiDataCheck : KUserDataTypeBase
    {
        /// <summary>
        /// DATACHECK区分
        /// </summary>
        [DataMember]
        public int? DATACHECK_KBN { get; set; }

        /// <summary>
        /// checkContent
        /// </summary>
        [DataMember]
        public string checkContent { get; set; }
    }
}
