using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// BbsSearchShojiキーData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBbsSearchShojiKeyData
    {
        /// <summary>
        /// DATA区分
        /// </summary>
        [DataMember]
        public string DATA_KBN { get; set; }

        /// <summary>
        /// HAKKOTIMING区分
        /// </summary>
        [DataMember]
        public string HAKKO_TIMING_KBN { get; set; }

        /// <summary>
        /// KENGEN区分
        /// </summary>
        [DataMember]
        public string KENGEN_KBN { get; set; }

        /// <summary>
        /// KOKYAKUNo
        /// </summary>
        [DataMember]
        public int? KOKYAKU_NO { get; set; }

        /// <summary>
        /// PRIMARYKEYS
        /// </summary>
        [DataMember]
        public string PRIMARY_KEYS { get; set; }

        /// <summary>
        /// SCREEN
        /// </summary>
        [DataMember]
        public string SCREEN { get; set; }

        /// <summary>
        /// SEIKSAKIコード
        /// </summary>
        [DataMember]
        public string SEIK_SAKI_CODE { get; set; }

        /// <summary>
        /// SYUBETSUコード
        /// </summary>
        [DataMember]
        public string SYUBETSU_CODE { get; set; }

        /// <summary>
        /// scrOpe区分
        /// </summary>
        [DataMember]
        public string scrOpeKBN { get; set; }
    }
}
