using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 明細単価金額
    /// </summary>
    [DataContract]
    public partial class UdtMeisaiTankaKingaku : KUserDataTypeBase
    {
        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public decimal? MEISAI_KG { get; set; }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public decimal? MEISAI_TN { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTOTEI_KBN { get; set; }
    }
}
