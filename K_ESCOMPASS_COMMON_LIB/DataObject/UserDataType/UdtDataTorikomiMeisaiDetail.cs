using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DataTorikomi明細Detail
    /// </summary>
    [DataContract]
    public partial class UdtDataTorikomiMeisaiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public long? OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
