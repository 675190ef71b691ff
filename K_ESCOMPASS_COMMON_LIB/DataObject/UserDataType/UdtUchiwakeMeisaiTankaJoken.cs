using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細単価Joken
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiTankaJoken : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// JOKENKOMOKU1
        /// </summary>
        [DataMember]
        public int JOKENKOMOKU_1 { get; set; }

        /// <summary>
        /// JOKENKOMOKU2
        /// </summary>
        [DataMember]
        public int JOKENKOMOKU_2 { get; set; }

        /// <summary>
        /// JOKENKOMOKU3
        /// </summary>
        [DataMember]
        public bool JOKENKOMOKU_3 { get; set; }

        /// <summary>
        /// JOKENKOMOKU4
        /// </summary>
        [DataMember]
        public bool JOKENKOMOKU_4 { get; set; }

        /// <summary>
        /// JOKEN1
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiSearchJoken JOKEN_1 { get; set; }

        /// <summary>
        /// JOKEN2
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiSearchJoken JOKEN_2 { get; set; }

        /// <summary>
        /// JOKEN3
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiSearchJoken JOKEN_3 { get; set; }

        /// <summary>
        /// JOKEN4
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiSearchJoken JOKEN_4 { get; set; }

        /// <summary>
        /// JOKEN5
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiSearchJoken JOKEN_5 { get; set; }

        /// <summary>
        /// JOKEN区分
        /// </summary>
        [DataMember]
        public int JOKEN_KBN { get; set; }

        /// <summary>
        /// TAISHORECORDNo
        /// </summary>
        [DataMember]
        public long? TAISHO_RECORD_NO { get; set; }
    }
}
