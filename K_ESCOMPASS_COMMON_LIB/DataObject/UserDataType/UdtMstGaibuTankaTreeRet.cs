using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstGaibu単価TreeRet
    /// </summary>
    [DataContract]
    public partial class UdtMstGaibuTankaTreeRet : KUserDataTypeBase
    {
        /// <summary>
        /// CHUBUNRUI名称
        /// </summary>
        [DataMember]
        public string CHUBUNRUI_NM { get; set; }

        /// <summary>
        /// DAIBUNRUI名称
        /// </summary>
        [DataMember]
        public string DAIBUNRUI_NM { get; set; }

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
        /// GAIBU単価区分名称
        /// </summary>
        [DataMember]
        public string GAIBU_TANKA_KBN_NM { get; set; }

        /// <summary>
        /// SAIBUNRUI名称
        /// </summary>
        [DataMember]
        public string SAIBUNRUI_NM { get; set; }

        /// <summary>
        /// SHOBUNRUI名称
        /// </summary>
        [DataMember]
        public string SHOBUNRUI_NM { get; set; }

        /// <summary>
        /// TEIKYOTOSHIコードTXT
        /// </summary>
        [DataMember]
        public string TEIKYO_TOSHI_CODE_TXT { get; set; }

        /// <summary>
        /// TEIKYOTOSHI名称
        /// </summary>
        [DataMember]
        public string TEIKYO_TOSHI_NM { get; set; }

        /// <summary>
        /// TREE表示名称
        /// </summary>
        [DataMember]
        public string TREE_DISP_NM { get; set; }

        /// <summary>
        /// UNYOYM
        /// </summary>
        [DataMember]
        public string UNYO_YM { get; set; }
    }
}
