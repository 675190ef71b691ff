using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件金額（元提区分ごとの総合計）
    /// </summary>
    [DataContract]
    public partial class UdtBukenKingaku : KUserDataTypeBase
    {
        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SOGOKEIKG
        /// </summary>
        [DataMember]
        public decimal? SOGOKEI_KG { get; set; }
    }
}
