using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu明細Tree
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuMeisaiTree : KUserDataTypeBase
    {
        /// <summary>
        /// 分類コード
        /// </summary>
        [DataMember]
        public string BUNRUI_CD { get; set; }

        /// <summary>
        /// CLIENTコード
        /// </summary>
        [DataMember]
        public string CLIENT_CD { get; set; }

        /// <summary>
        /// EXTENDFUNCTIONコード
        /// </summary>
        [DataMember]
        public string EXTEND_FUNCTION_CD { get; set; }

        /// <summary>
        /// GEKIBURUIKOSHOID
        /// </summary>
        [DataMember]
        public string GEKI_BURUI_KOSHO_ID { get; set; }

        /// <summary>
        /// HEADERKOSHOID
        /// </summary>
        [DataMember]
        public string HEADER_KOSHO_ID { get; set; }

        /// <summary>
        /// HEADERZUMENKOSHOID
        /// </summary>
        [DataMember]
        public string HEADER_ZUMEN_KOSHO_ID { get; set; }

        /// <summary>
        /// 工事ID
        /// </summary>
        [DataMember]
        public string KOJI_ID { get; set; }

        /// <summary>
        /// 工事KAISHA名称
        /// </summary>
        [DataMember]
        public string KOJI_KAISHA_NM { get; set; }

        /// <summary>
        /// 工事名称
        /// </summary>
        [DataMember]
        public string KOJI_NM { get; set; }

        /// <summary>
        /// 工事SYOZAIコード
        /// </summary>
        [DataMember]
        public string KOJI_SYOZAI_CD { get; set; }

        /// <summary>
        /// KYOTENID
        /// </summary>
        [DataMember]
        public string KYOTEN_ID { get; set; }

        /// <summary>
        /// KYOTEN名称
        /// </summary>
        [DataMember]
        public string KYOTEN_NM { get; set; }

        /// <summary>
        /// PARTSKOSHOID
        /// </summary>
        [DataMember]
        public string PARTS_KOSHO_ID { get; set; }

        /// <summary>
        /// SINGENKB
        /// </summary>
        [DataMember]
        public int SINGEN_KB { get; set; }

        /// <summary>
        /// SSKB
        /// </summary>
        [DataMember]
        public string SSKB { get; set; }
    }
}
