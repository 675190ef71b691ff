using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 鑑金額Ret
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtKagamiKingakuRet : KUserDataTypeBase
    {
        /// <summary>
        /// 金額TOTALKB
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_TOTAL_KB { get; set; }

        /// <summary>
        /// 工事KG
        /// </summary>
        [DataMember]
        public decimal? KOJI_KG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SOGOKEIKG
        /// </summary>
        [DataMember]
        public decimal? SOGOKEI_KG { get; set; }

        /// <summary>
        /// ZEIGAKUKG
        /// </summary>
        [DataMember]
        public decimal? ZEIGAKU_KG { get; set; }

        /// <summary>
        /// レコード区分 (0: 合計行)
        /// </summary>
        [DataMember]
        public int? RECODE_KBN { get; set; }

        /// <summary>
        /// 金額種別 (0: 見積金額)
        /// </summary>
        [DataMember]
        public int? KINGAKU_SHUBETSU { get; set; }
    }
}
