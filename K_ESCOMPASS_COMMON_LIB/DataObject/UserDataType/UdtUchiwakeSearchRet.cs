using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳SearchRet
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeSearchRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool HAIJO_FLG { get; set; }

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public string MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get; set; }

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
        /// 内訳COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 内訳COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// 内訳KINUCHI区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳SHIWAKE1
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHIWAKE_1 { get; set; }

        /// <summary>
        /// 内訳SHIWAKE2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SHIWAKE_2 { get; set; }

        /// <summary>
        /// 内訳WEBNo
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_WEB_NO { get; set; }

        /// <summary>
        /// ユーザーCODE1TXT
        /// </summary>
        [DataMember]
        public string USER_CODE1_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE2TXT
        /// </summary>
        [DataMember]
        public string USER_CODE2_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE3TXT
        /// </summary>
        [DataMember]
        public string USER_CODE3_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE4TXT
        /// </summary>
        [DataMember]
        public string USER_CODE4_TXT { get; set; }

        /// <summary>
        /// ユーザーCODE5TXT
        /// </summary>
        [DataMember]
        public string USER_CODE5_TXT { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public string UchiwakeNo { get; set; }
    }
}
