using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SearchCondition
    /// </summary>
    [DataContract]
    public partial class UdtSearchCondition : KUserDataTypeBase
    {
        /// <summary>
        /// Condition1
        /// </summary>
        [DataMember]
        public string Condition1 { get; set; }

        /// <summary>
        /// Owner区分
        /// </summary>
        [DataMember]
        public string OwnerKbn { get; set; }

        /// <summary>
        /// Property名称
        /// </summary>
        [DataMember]
        public string PropertyName { get; set; }

        /// <summary>
        /// Value1
        /// </summary>
        [DataMember]
        public int Value1 { get; set; }

        /// <summary>
        /// Value2
        /// </summary>
        [DataMember]
        public int Value2 { get; set; }
    }
}
