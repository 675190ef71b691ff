using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 明細SearchRet
    /// </summary>
    [DataContract]
    public partial class UdtMeisaiSearchRet : KUserDataTypeBase
    {
        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// DISPLAY区分
        /// </summary>
        [DataMember]
        public bool DISPLAY_KBN { get; set; }

        /// <summary>
        /// HAIJOフラグ
        /// </summary>
        [DataMember]
        public bool HAIJO_FLG { get; set; }

        /// <summary>
        /// IsExist
        /// </summary>
        [DataMember]
        public bool IsExist { get; set; }

        /// <summary>
        /// KIGO名称
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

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
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int MEISAI_KIN_UCHI_KBN { get; set; }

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
        /// 明細SHIWAKE1
        /// </summary>
        [DataMember]
        public string MEISAI_SHIWAKE_1 { get; set; }

        /// <summary>
        /// 明細SHIWAKE2
        /// </summary>
        [DataMember]
        public string MEISAI_SHIWAKE_2 { get; set; }

        /// <summary>
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int MEISAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public string MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public string MeisaiNo { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public long? OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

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
