using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// KaisoNoFuru
    /// </summary>
    [DataContract]
    public partial class UdtKaisoNoFuru : KUserDataTypeBase
    {
        /// <summary>
        /// DELETE
        /// </summary>
        [DataMember]
        public bool DELETE { get; set; }

        /// <summary>
        /// ITEMINDEX
        /// </summary>
        [DataMember]
        public int ITEM_INDEX { get; set; }

        /// <summary>
        /// KAISONo
        /// </summary>
        [DataMember]
        public decimal? KAISO_NO { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string MEISHO { get; set; }

        /// <summary>
        /// RENBAN
        /// </summary>
        [DataMember]
        public int RENBAN { get; set; }
    }
}
