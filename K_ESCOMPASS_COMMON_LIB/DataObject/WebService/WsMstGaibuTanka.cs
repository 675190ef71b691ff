using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstGaibu単価 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstGaibuTanka
    {
        /// <summary>
        /// GAIBUCHUBUNRUIコードTXT
        /// </summary>
        [DataMember]
        public string GAIBU_CHUBUNRUI_CODE_TXT { get; set; }

        /// <summary>
        /// GAIBUDAIBUNRUIコードTXT
        /// </summary>
        [DataMember]
        public string GAIBU_DAIBUNRUI_CODE_TXT { get; set; }

        /// <summary>
        /// GAIBUSAIBUNRUIコードTXT
        /// </summary>
        [DataMember]
        public string GAIBU_SAIBUNRUI_CODE_TXT { get; set; }

        /// <summary>
        /// GAIBUSHOBUNRUIコードTXT
        /// </summary>
        [DataMember]
        public string GAIBU_SHOBUNRUI_CODE_TXT { get; set; }

        /// <summary>
        /// GAIBU単価区分
        /// </summary>
        [DataMember]
        public int? GAIBU_TANKA_KBN { get; set; }

        /// <summary>
        /// TEIKYOTOSHIコードTXT
        /// </summary>
        [DataMember]
        public string TEIKYO_TOSHI_CODE_TXT { get; set; }

        /// <summary>
        /// UNYOYM
        /// </summary>
        [DataMember]
        public string UNYO_YM { get; set; }
    }
}
