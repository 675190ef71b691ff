using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstLcaCategory
    /// </summary>
    [DataContract]
    public partial class UdtMstLcaCategory : KUserDataTypeBase
    {
        /// <summary>
        /// CATEGORYID
        /// </summary>
        [DataMember]
        public string CATEGORY_ID { get; set; }
    }
}
