using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO物件Haita
    /// </summary>
    [DataContract]
    public partial class UdtIOBukenHaita : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// FUZOKUBU区分
        /// </summary>
        [DataMember]
        public int FUZOKUBU_KBN { get; set; }

        /// <summary>
        /// HAITANo
        /// </summary>
        [DataMember]
        public int? HAITA_NO { get; set; }

        /// <summary>
        /// HANTEIID
        /// </summary>
        [DataMember]
        public string HANTEI_ID { get; set; }

        /// <summary>
        /// IMAGE区分
        /// </summary>
        [DataMember]
        public int IMAGE_KBN { get; set; }

        /// <summary>
        /// IMAGENo
        /// </summary>
        [DataMember]
        public int IMAGE_NO { get; set; }
    }
}
