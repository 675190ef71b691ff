using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstGaibu単価分類
    /// </summary>
    [DataContract]
    public partial class UdtMstGaibuTankaBunrui : KUserDataTypeBase
    {
        /// <summary>
        /// 分類名称
        /// </summary>
        [DataMember]
        public string BUNRUI_NM { get; set; }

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
        public int GAIBU_TANKA_KBN { get; set; }

        /// <summary>
        /// KAISONo
        /// </summary>
        [DataMember]
        public int KAISO_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
