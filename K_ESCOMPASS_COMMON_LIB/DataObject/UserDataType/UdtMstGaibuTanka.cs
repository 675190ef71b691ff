using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstGaibu単価
    /// </summary>
    [DataContract]
    public partial class UdtMstGaibuTanka : KUserDataTypeBase
    {
        /// <summary>
        /// 備考下
        /// </summary>
        [DataMember]
        public string BIKO_SHITA { get; set; }

        /// <summary>
        /// 備考UE
        /// </summary>
        [DataMember]
        public string BIKO_UE { get; set; }

        /// <summary>
        /// CHUKIコードTXT
        /// </summary>
        [DataMember]
        public string CHUKI_CODE_TXT { get; set; }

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
        /// GAIBUHINMOKUコードTXT
        /// </summary>
        [DataMember]
        public string GAIBU_HINMOKU_CODE_TXT { get; set; }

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
        /// GAIBU単位コードTXT
        /// </summary>
        [DataMember]
        public string GAIBU_TANI_CODE_TXT { get; set; }

        /// <summary>
        /// GAIBU単位名称
        /// </summary>
        [DataMember]
        public string GAIBU_TANI_NM { get; set; }

        /// <summary>
        /// GAIBU単価区分
        /// </summary>
        [DataMember]
        public int GAIBU_TANKA_KBN { get; set; }

        /// <summary>
        /// 品名下
        /// </summary>
        [DataMember]
        public string HINMEI_SHITA { get; set; }

        /// <summary>
        /// 品名UE
        /// </summary>
        [DataMember]
        public string HINMEI_UE { get; set; }

        /// <summary>
        /// KEISAIPAGENo
        /// </summary>
        [DataMember]
        public int KEISAI_PAGE_NO { get; set; }

        /// <summary>
        /// 規格下
        /// </summary>
        [DataMember]
        public string KIKAKU_SHITA { get; set; }

        /// <summary>
        /// 規格UE
        /// </summary>
        [DataMember]
        public string KIKAKU_UE { get; set; }

        /// <summary>
        /// NIWATASHIコードTXT
        /// </summary>
        [DataMember]
        public string NIWATASHI_CODE_TXT { get; set; }

        /// <summary>
        /// RYUTSUDANKAIコードTXT
        /// </summary>
        [DataMember]
        public string RYUTSU_DANKAI_CODE_TXT { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public decimal? TANKA { get; set; }

        /// <summary>
        /// 単価SHURUIコードTXT
        /// </summary>
        [DataMember]
        public string TANKA_SHURUI_CODE_TXT { get; set; }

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
        /// TORIHIKIコードTXT
        /// </summary>
        [DataMember]
        public string TORIHIKI_CODE_TXT { get; set; }

        /// <summary>
        /// TOSHIコードTXT
        /// </summary>
        [DataMember]
        public string TOSHI_CODE_TXT { get; set; }

        /// <summary>
        /// TOSHI名称
        /// </summary>
        [DataMember]
        public string TOSHI_NM { get; set; }

        /// <summary>
        /// UNYOYM
        /// </summary>
        [DataMember]
        public string UNYO_YM { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
