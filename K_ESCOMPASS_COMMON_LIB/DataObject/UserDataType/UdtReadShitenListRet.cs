using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read支店一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadShitenListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CODE { get; set; }

        /// <summary>
        /// 支店名称TXT
        /// </summary>
        [DataMember]
        public string SHITEN_NAME_TXT { get; set; }

        /// <summary>
        /// 支店名称
        /// </summary>
        [DataMember]
        public string SHITEN_NM { get; set; }

        /// <summary>
        /// kampani名称
        /// </summary>
        [DataMember]
        public string kampaniName { get; set; }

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
        /// setting支店Nmfix
        /// </summary>
        [DataMember]
        public string settingShitenNmfix { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string shitenCd { get; set; }
    }
}
