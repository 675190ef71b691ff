using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細SearchMoji
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiSearchMoji : KUserDataTypeBase
    {
        /// <summary>
        /// ANDOR
        /// </summary>
        [DataMember]
        public string AND_OR { get; set; }

        /// <summary>
        /// CHIKANモード
        /// </summary>
        [DataMember]
        public int CHIKAN_MODE { get; set; }

        /// <summary>
        /// DAISHOKUBETSU
        /// </summary>
        [DataMember]
        public int? DAI_SHO_KUBETSU { get; set; }

        /// <summary>
        /// HANZENKUBETSU
        /// </summary>
        [DataMember]
        public int? HAN_ZEN_KUBETSU { get; set; }

        /// <summary>
        /// INPUTMOJI
        /// </summary>
        [DataMember]
        public string INPUT_MOJI { get; set; }

        /// <summary>
        /// JOKENモード
        /// </summary>
        [DataMember]
        public string JOKEN_MODE { get; set; }

        /// <summary>
        /// TAISHOEIJI
        /// </summary>
        [DataMember]
        public int TAISHO_EIJI { get; set; }

        /// <summary>
        /// UCHIWAKEMEISAIKENSAKU区分
        /// </summary>
        [DataMember]
        public int UCHIWAKEMEISAI_KENSAKU_KBN { get; set; }
    }
}
