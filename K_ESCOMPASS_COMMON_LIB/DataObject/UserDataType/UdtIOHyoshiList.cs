using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO表紙一覧
    /// </summary>
    [DataContract]
    public partial class UdtIOHyoshiList : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// EDIT日付
        /// </summary>
        [DataMember]
        public string EDIT_DATE { get; set; }

        /// <summary>
        /// 表紙名称
        /// </summary>
        [DataMember]
        public string HYOSHI_NM { get; set; }

        /// <summary>
        /// 表紙No
        /// </summary>
        [DataMember]
        public int? HYOSHI_NO { get; set; }

        /// <summary>
        /// 表紙RETNo
        /// </summary>
        [DataMember]
        public int? HYOSHI_RET_NO { get; set; }

        /// <summary>
        /// 表紙SHORI区分
        /// </summary>
        [DataMember]
        public int HYOSHI_SHORI_KBN { get; set; }

        /// <summary>
        /// KAIHANTEIフラグ
        /// </summary>
        [DataMember]
        public object KAIHANTEI_FLG { get; set; }
    }
}
