using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstLca部材Category (部材とカテゴリの組)
    /// </summary>
    [DataContract]
    public partial class UdtMstLcaBuzaiCategory : KUserDataTypeBase
    {
        /// <summary>
        /// CATEGORYID
        /// </summary>
        [DataMember]
        public string CATEGORY_ID { get; set; }

        /// <summary>
        /// 部材CD
        /// </summary>
        [DataMember]
        public string BUZAI_CD { get; set; }
    }
}
