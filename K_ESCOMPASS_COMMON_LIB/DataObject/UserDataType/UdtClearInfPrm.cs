using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ClearInfPrm
    /// </summary>
    [DataContract]
    public partial class UdtClearInfPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 備考UPDATEフラグ
        /// </summary>
        [DataMember]
        public bool BIKO_UPDATE_FLG { get; set; }

        /// <summary>
        /// MAKER名称UPDATEフラグ
        /// </summary>
        [DataMember]
        public bool MAKER_NM_UPDATE_FLG { get; set; }

        /// <summary>
        /// 明細COMMENTUPDATEフラグ
        /// </summary>
        [DataMember]
        public bool MEISAI_COMMENT_UPDATE_FLG { get; set; }

        /// <summary>
        /// 明細SHIWAKEUPDATEフラグ
        /// </summary>
        [DataMember]
        public bool MEISAI_SHIWAKE_UPDATE_FLG { get; set; }

        /// <summary>
        /// SUUPDATEフラグ
        /// </summary>
        [DataMember]
        public bool SU_UPDATE_FLG { get; set; }

        /// <summary>
        /// TEIKARTUPDATEフラグ
        /// </summary>
        [DataMember]
        public bool TEIKA_RT_UPDATE_FLG { get; set; }

        /// <summary>
        /// TEIKAUPDATEフラグ
        /// </summary>
        [DataMember]
        public bool TEIKA_UPDATE_FLG { get; set; }

        /// <summary>
        /// TNUPDATEフラグ
        /// </summary>
        [DataMember]
        public bool TN_UPDATE_FLG { get; set; }

        /// <summary>
        /// 内訳COMMENTUPDATEフラグ
        /// </summary>
        [DataMember]
        public bool UCHIWAKE_COMMENT_UPDATE_FLG { get; set; }

        /// <summary>
        /// 内訳SHIWAKEUPDATEフラグ
        /// </summary>
        [DataMember]
        public bool UCHIWAKE_SHIWAKE_UPDATE_FLG { get; set; }
    }
}
