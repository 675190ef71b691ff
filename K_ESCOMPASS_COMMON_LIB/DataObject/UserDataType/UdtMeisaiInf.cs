using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 明細Inf
    /// </summary>
    [DataContract]
    public partial class UdtMeisaiInf : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// SAIYOGYOSHA区分
        /// </summary>
        [DataMember]
        public string SAIYOGYOSHA_KBN { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// ユーザー表示No
        /// </summary>
        [DataMember]
        public int? USER_DISP_NO { get; set; }

        /// <summary>
        /// HASINSERTRANGE: 個別の範囲に部材を挿入した明細に付ける値
        /// </summary>
        public const string _HAS_INSERT_RANGE = "1";

        /// <summary>
        /// 個別の範囲に部材を挿入したか（挿入した時 _HAS_INSERT_RANGE）
        /// </summary>
        [DataMember]
        public string InsertFlg_STR { get; set; }
    }
}
