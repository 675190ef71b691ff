using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read明細Hikaku
    /// </summary>
    [DataContract]
    public partial class UdtReadMeisaiHikaku : KUserDataTypeBase
    {
        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public object BUI_NM { get; set; }

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public string MEISAI_BIKO { get; set; }

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get; set; }

        /// <summary>
        /// 明細COMMENT2
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_2 { get; set; }

        /// <summary>
        /// 明細KG
        /// </summary>
        [DataMember]
        public object MEISAI_KG { get; set; }

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public object MEISAI_SU { get; set; }

        /// <summary>
        /// 明細TN
        /// </summary>
        [DataMember]
        public object MEISAI_TN { get; set; }

        /// <summary>
        /// 明細ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public object TANI_NM { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// 内訳COMMENT
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT { get; set; }

        /// <summary>
        /// 内訳COMMENT2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_COMMENT_2 { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_ZOKUSEI_KBN { get; set; }
    }
}
