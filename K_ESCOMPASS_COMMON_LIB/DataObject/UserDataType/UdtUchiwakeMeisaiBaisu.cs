using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細Baisu
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiBaisu : KUserDataTypeBase
    {
        /// <summary>
        /// 明細BAISU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_BAISU { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTOTEI_KBN { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 内訳BAISU
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_BAISU { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
