using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 世代管理Ret
    /// </summary>
    [DataContract]
    public partial class UdtSedaiKanriRet : KUserDataTypeBase
    {
        /// <summary>
        /// RENNUM
        /// </summary>
        [DataMember]
        public int? RENNUM { get; set; }

        /// <summary>
        /// 世代管理名称
        /// </summary>
        [DataMember]
        public string SEDAI_KANRI_NM { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get; set; }

        /// <summary>
        /// 世代名称
        /// </summary>
        [DataMember]
        public string SEDAI_NM { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// TOKUISAKIコード
        /// </summary>
        [DataMember]
        public string TOKUISAKI_CD { get; set; }

        /// <summary>
        /// 見積Kijun
        /// </summary>
        [DataMember]
        public string mitsumoriKijun { get; set; }

        /// <summary>
        /// 世代
        /// </summary>
        [DataMember]
        public string sedai { get; set; }

        /// <summary>
        /// sekkeiコード
        /// </summary>
        [DataMember]
        public string sekkeiCd { get; set; }

        /// <summary>
        /// shisetsuコード
        /// </summary>
        [DataMember]
        public string shisetsuCd { get; set; }
    }
}
