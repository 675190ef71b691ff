using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 汎用BunshoRet
    /// </summary>
    [DataContract]
    public partial class UdtHanyoBunshoRet : KUserDataTypeBase
    {
        /// <summary>
        /// BUNSHODETAIL
        /// </summary>
        [DataMember]
        public string BUNSHO_DETAIL { get; set; }

        /// <summary>
        /// BUNSHOKETA
        /// </summary>
        [DataMember]
        public int? BUNSHO_KETA { get; set; }

        /// <summary>
        /// BUNSHOPATTERN区分
        /// </summary>
        [DataMember]
        public int? BUNSHO_PATTERN_KBN { get; set; }

        /// <summary>
        /// BUNSHO種別区分
        /// </summary>
        [DataMember]
        public int? BUNSHO_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int LINE_NO { get; set; }
    }
}
