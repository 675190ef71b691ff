using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Get鑑金額Query
    /// </summary>
    [DataContract]
    public partial class UdtGetKagamiKingakuQuery : KUserDataTypeBase
    {
        /// <summary>
        /// ECompassForestPfコード
        /// </summary>
        [DataMember]
        public string ECompassForestPfCd { get; set; }

        /// <summary>
        /// 科目BETUFLAG
        /// </summary>
        [DataMember]
        public int? KAMOKU_BETU_FLAG { get; set; }
    }
}
