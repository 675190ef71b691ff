using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO部材Henkan
    /// </summary>
    [DataContract]
    public partial class UdtIOBuzaiHenkan : KUserDataTypeBase
    {
        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 名称コードAFTER
        /// </summary>
        [DataMember]
        public string MEISHO_CD_AFTER { get; set; }

        /// <summary>
        /// 名称コードBEFORE
        /// </summary>
        [DataMember]
        public string MEISHO_CD_BEFORE { get; set; }

        /// <summary>
        /// SEKOコードAFTER
        /// </summary>
        [DataMember]
        public string SEKO_CD_AFTER { get; set; }

        /// <summary>
        /// SEKOコードBEFORE
        /// </summary>
        [DataMember]
        public string SEKO_CD_BEFORE { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 内訳名称PATH
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM_PATH { get; set; }

        /// <summary>
        /// YOTOコードAFTER
        /// </summary>
        [DataMember]
        public string YOTO_CD_AFTER { get; set; }

        /// <summary>
        /// YOTOコードBEFORE
        /// </summary>
        [DataMember]
        public string YOTO_CD_BEFORE { get; set; }
    }
}
