using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MyJoken
    /// </summary>
    [DataContract]
    public partial class UdtMyJoken : KUserDataTypeBase
    {
        /// <summary>
        /// HACHUNoHISUフラグ
        /// </summary>
        [DataMember]
        public bool HACHU_NO_HISU_FLG { get; set; }

        /// <summary>
        /// KENSAKUモード区分
        /// </summary>
        [DataMember]
        public int? KENSAKU_MODE_KBN { get; set; }

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// MEISHOKIKAKUANDOR区分
        /// </summary>
        [DataMember]
        public int MEISHOKIKAKU_ANDOR_KBN { get; set; }

        /// <summary>
        /// MYJOKEN名称
        /// </summary>
        [DataMember]
        public string MY_JOKEN_NM { get; set; }

        /// <summary>
        /// NETKAKEFROMRT
        /// </summary>
        [DataMember]
        public decimal? NET_KAKE_FROM_RT { get; set; }

        /// <summary>
        /// NETKAKETORT
        /// </summary>
        [DataMember]
        public decimal? NET_KAKE_TO_RT { get; set; }

        /// <summary>
        /// TEIKAKEFROMRT
        /// </summary>
        [DataMember]
        public decimal? TEI_KAKE_FROM_RT { get; set; }

        /// <summary>
        /// TEIKAKETORT
        /// </summary>
        [DataMember]
        public decimal? TEI_KAKE_TO_RT { get; set; }

        /// <summary>
        /// WARIMODOSHIKAKEFROMRT
        /// </summary>
        [DataMember]
        public decimal? WARIMODOSHI_KAKE_FROM_RT { get; set; }

        /// <summary>
        /// WARIMODOSHIKAKETORT
        /// </summary>
        [DataMember]
        public decimal? WARIMODOSHI_KAKE_TO_RT { get; set; }
    }
}
